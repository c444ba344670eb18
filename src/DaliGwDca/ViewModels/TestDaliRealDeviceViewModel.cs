using System;
using System.Linq;
using System.Windows.Input;
using Dratalix.CS.Common;
using Dratalix.CS.KnxEtsAppLibrary.Framework;

namespace Dratalix.CS.DaliGwDca.ViewModels
{
    public interface ITestDaliRealDeviceViewModel : IDisposable
    {
    }

    /// <summary>
    /// Tests a real DALI device, and shows its device state.
    /// </summary>
    public class TestDaliRealDeviceViewModel : TestDaliDeviceViewModelBase, ITestDaliRealDeviceViewModel
    {
        /// <summary>
        /// The names of the bits 0-7 of the DALI status byte.
        /// </summary>
        private static readonly string[] asSTATUS_BITS =
        {
            "control gear failure", "lamp failure", "lamp on", "limit error",
            "fade running", "reset state", "short address missing", "power cycle seen"
        };

        private string m_sDeviceState = String.Empty;

        public TestDaliRealDeviceViewModel(ILogger _log, IGatewayFunctions _gatewayFunctions, EnumDaliSystem _eDaliSystem, DaliRealDevice _daliRealDevice)
            : base(_log, _gatewayFunctions, _eDaliSystem, _daliRealDevice)
        {
            CommandReadDeviceState = new RelayCommand(param => Read(ReadDeviceState));
        }

        /// <summary>
        /// The names of the status bits that are set.
        /// </summary>
        public string DeviceState { get => m_sDeviceState; private set => SetProperty(ref m_sDeviceState, value); }

        public ICommand CommandReadDeviceState { get; private set; }

        private void ReadDeviceState()
        {
            byte bState = GatewayFunctions.ReadDeviceState(DaliSystem, Device.Address);

            DeviceState = String.Join(", ", asSTATUS_BITS.Where((sName, iBit) => (bState & 1 << iBit) != 0));
        }
    }
}
