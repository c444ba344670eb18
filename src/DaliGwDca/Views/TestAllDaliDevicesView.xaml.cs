/*
 * Code-behind for a WPF test view that takes a logger, gateway functions and a DALI system value,
 * builds a TestAllDaliDevicesViewModel from them and makes it the DataContext that the XAML binds
 * to. Dispose reads that view model back from the DataContext, disposes it and then marks the view
 * as disposed, so it relies on the DataContext still holding the object the constructor set.
 */
using System;
using System.Diagnostics;
using System.Windows.Controls;
using Dratalix.CS.Common;
using Dratalix.CS.DaliGwDca.ViewModels;

namespace Dratalix.CS.DaliGwDca.Views
{
    /// <summary>
    /// Interaktionslogik für TestAllDaliDevicesView.xaml
    /// </summary>
    public partial class TestAllDaliDevicesView : TestViewBase
    {
        /// <summary>
        /// Message of the InvalidOperationException that GetViewModel raises when the DataContext
        /// holds no usable view model.
        /// </summary>
        public const string sEXCEPTION_MESSAGE_NO_DATA_CONTEXT = "No data context";


        public TestAllDaliDevicesView() : this(null, null, EnumDaliSystem.Dali1)
        {            
        }
        /// <summary>
        /// The DALI system value is passed to the base class and to the view model as given; unlike
        /// the logger and gateway it is not checked.
        /// </summary>
        public TestAllDaliDevicesView(ILogger _log, IGatewayFunctions _gatewayFunctions, EnumDaliSystem _eDaliSystem) : base(_log, _gatewayFunctions, _eDaliSystem)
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
            // Logs the runtime type name and the reflected name of the running method, which
            // inside a constructor is .ctor.
            _log.Debug("Function '{0}.{1}(...)' Start", this.GetType().Name, new System.Diagnostics.StackTrace().GetFrame(0).GetMethod().Name);

            InitializeComponent();

            // The view model is built only after both checks pass, and it gets the same logger,
            // gateway and DALI system as the base class.
            ITestAllDaliDevicesViewModel viewModel = new TestAllDaliDevicesViewModel(_log, _gatewayFunctions, _eDaliSystem);

            this.DataContext = viewModel;

            _log.Debug("Function '{0}.{1}(...)' End", this.GetType().Name, new System.Diagnostics.StackTrace().GetFrame(0).GetMethod().Name);
        }


        public override void Dispose()
        {
            if (Disposed)
            {
                return;
            }


            // The view model is disposed first; if the DataContext no longer holds it, this throws
            // before the flag is set, so Disposed stays false.
            GetViewModel().Dispose();

            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Sets the flag whatever the argument; the repeated check makes a second call do nothing.
        /// </summary>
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
        /// Uses an as cast, so a null DataContext and an object of another type both end in the
        /// same InvalidOperationException.
        /// </summary>
        private ITestAllDaliDevicesViewModel GetViewModel()
        {            ITestAllDaliDevicesViewModel viewModel = GetDataContext() as ITestAllDaliDevicesViewModel;

            if (viewModel == null)
            {                throw new InvalidOperationException(sEXCEPTION_MESSAGE_NO_DATA_CONTEXT);
            }

            return viewModel;
        }

        private void EnableUiControls(bool _fIsEnabled)
        {
        }
    }
}
