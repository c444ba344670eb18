using System;
using System.Windows.Controls;
using Dratalix.CS.Common;
using Dratalix.CS.DaliGwDca.Controls.StateControls;

namespace Dratalix.CS.DaliGwDca.Views
{
    /// <summary>
    /// The start of the plug-in: the test views of the DALI system in tabs, below a header whose
    /// tooltip tells the gateway's state.
    /// </summary>
    public partial class DaliGwDcaView : UserControl, IDisposable
    {
        private const EnumDaliSystem eDALI_SYSTEM = EnumDaliSystem.Dali1;

        private readonly TestViewBase[] m_aTestViews;

        /// <summary>
        /// Created by the host with the gateway functions, the managers and how the gateway is
        /// connected.
        /// </summary>
        public DaliGwDcaView(IGatewayFunctions _gatewayFunctions, IDaliRealDeviceManager _daliRealDeviceManager,
            IDaliVirtualDeviceManager _daliVirtualDeviceManager, IDaliSceneManager _daliSceneManager, string _sConnection)
        {
            InitializeComponent();

            ILogger log = new Logger();

            m_aTestViews = new TestViewBase[]
            {
                new TestAllDaliDevicesView(log, _gatewayFunctions, eDALI_SYSTEM),
                new TestDaliGroupsView(log, _gatewayFunctions, eDALI_SYSTEM, _daliVirtualDeviceManager),
                new TestDaliRealDevicesView(log, _gatewayFunctions, eDALI_SYSTEM, _daliRealDeviceManager),
                new TestDaliScenesView(log, _gatewayFunctions, eDALI_SYSTEM, _daliSceneManager)
            };
            tiAllDevices.Content = m_aTestViews[0];
            tiGroups.Content = m_aTestViews[1];
            tiRealDevices.Content = m_aTestViews[2];
            tiScenes.Content = m_aTestViews[3];

            tblHeader.ToolTip = new GatewayFunctionStateComfyToolTipView
            {
                DataContext = new GatewayFunctionStateComfyToolTipViewModel(eDALI_SYSTEM.ToString(), _sConnection)
            };
        }

        public void Dispose()
        {
            foreach (TestViewBase testView in m_aTestViews)
            {
                testView.Dispose();
            }
        }
    }
}
