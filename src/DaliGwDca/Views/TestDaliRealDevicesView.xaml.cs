/*
 * Code-behind for a WPF test view listing real DALI devices. Construction validates the logger,
 * gateway functions and real device manager, creates a TestDaliRealDevicesViewModel from them and
 * the DALI system, and binds it by assigning the DataContext. Dispose pulls the view model back
 * out through GetViewModel, disposes it, sets the Disposed flag and suppresses finalization; any
 * later call returns at once.
 */
using System;
using System.Diagnostics;
using System.Windows.Controls;
using Dratalix.CS.Common;
using Dratalix.CS.DaliGwDca.ViewModels;



namespace Dratalix.CS.DaliGwDca.Views
{
    /// <summary>
    /// Interaktionslogik für TestDaliRealDevicesView.xaml
    /// </summary>
    public partial class TestDaliRealDevicesView : TestViewBase
    {
        public const string sEXCEPTION_MESSAGE_NO_DATA_CONTEXT = "No data context";


        public TestDaliRealDevicesView() : this(null, null, EnumDaliSystem.Dali1, null)
        {
        }
        public TestDaliRealDevicesView(ILogger _log, IGatewayFunctions _gatewayFunctions, EnumDaliSystem _eDaliSystem, IDaliRealDeviceManager _daliRealDeviceManager) : base(_log, _gatewayFunctions, _eDaliSystem)
        {
            // Validate the parameter.
            if (_log == null)
            {
                throw new ArgumentNullException(String.Format("Argument is not valid. ['{0}' must not be 'null']", nameof(_log)));
            }
            if (_gatewayFunctions == null)
            {
                throw new ArgumentNullException(String.Format("Argument is not valid. ['{0}' must not be 'null']", nameof(_gatewayFunctions)));
            }
            // Only the view model uses the real device manager; it is checked here because the
            // base constructor is never given it.
            if (_daliRealDeviceManager == null)
            {
                throw new ArgumentNullException(String.Format("Argument is not valid. ['{0}' must not be 'null']", nameof(_daliRealDeviceManager)));
            }
            // Logging starts after validation, so a rejected argument throws without any Start
            // entry being written.
            _log.Debug("Function '{0}.{1}(...)' Start", this.GetType().Name, new System.Diagnostics.StackTrace().GetFrame(0).GetMethod().Name);

            InitializeComponent();
  
            ITestDaliRealDevicesViewModel viewModel = new TestDaliRealDevicesViewModel(_log, _gatewayFunctions, _eDaliSystem, _daliRealDeviceManager);

            this.DataContext = viewModel;

            _log.Debug("Function '{0}.{1}(...)' End", this.GetType().Name, new System.Diagnostics.StackTrace().GetFrame(0).GetMethod().Name);
        }



        public override void Dispose()
        {
            if (Disposed)
            {
                return;
            }


            // If this throws, the flag is not set and finalization is not suppressed, so a later
            // call tries again.
            GetViewModel().Dispose();

            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool _fDisposing)
        {
            if (Disposed)
            {
                return;
            }

            Disposed = true;
        }

        private Object GetDataContext()
        {            return this.DataContext;
        }
        /// <summary>
        /// A null DataContext and one of another type both fail the as cast and produce the same
        /// exception.
        /// </summary>
        private ITestDaliRealDevicesViewModel GetViewModel()
        {            ITestDaliRealDevicesViewModel viewModel = GetDataContext() as ITestDaliRealDevicesViewModel;

            if (viewModel == null)
            {                throw new InvalidOperationException(sEXCEPTION_MESSAGE_NO_DATA_CONTEXT);
            }

            return viewModel;
        }
    }
}
