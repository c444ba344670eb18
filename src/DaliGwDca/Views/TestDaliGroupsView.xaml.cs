/*
 * Code-behind for a WPF test view for DALI groups. The constructor checks its logger, gateway
 * functions and virtual device manager, then builds a TestDaliGroupsViewModel from them and
 * installs it as the DataContext. Dispose later fetches the same object back out of the
 * DataContext, disposes it and only then sets the Disposed flag, so replacing the DataContext with
 * something else before disposal makes Dispose throw.
 */
using System;
using System.Diagnostics;
using System.Windows.Controls;
using Dratalix.CS.Common;
using Dratalix.CS.DaliGwDca.ViewModels;

namespace Dratalix.CS.DaliGwDca.Views
{
    /// <summary>
    /// Interaktionslogik für TestDaliGroupsView.xaml
    /// </summary>
    public partial class TestDaliGroupsView : TestViewBase
    {
        public const string sEXCEPTION_MESSAGE_NO_DATA_CONTEXT = "No data context";


        public TestDaliGroupsView() : this(null, null, EnumDaliSystem.Dali1, null)
        {
        }
        /// <summary>
        /// Three of the four arguments are checked for null; the DALI system is an enum value and
        /// goes to the base class and the view model as given.
        /// </summary>
        public TestDaliGroupsView(ILogger _log, IGatewayFunctions _gatewayFunctions, EnumDaliSystem _eDaliSystem, IDaliVirtualDeviceManager _daliVirtualDeviceManager) : base(_log, _gatewayFunctions, _eDaliSystem)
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
            // The virtual device manager is checked here rather than in the base class, which
            // never receives it; in this class only the view model uses it.
            if (_daliVirtualDeviceManager == null)
            {
                throw new ArgumentNullException(String.Format("Argument is not valid. ['{0}' must not be 'null']", nameof(_daliVirtualDeviceManager)));
            }
            _log.Debug("Function '{0}.{1}(...)' Start", this.GetType().Name, new System.Diagnostics.StackTrace().GetFrame(0).GetMethod().Name);

            InitializeComponent();

            ITestDaliGroupsViewModel viewModel = new TestDaliGroupsViewModel(_log, _gatewayFunctions, _eDaliSystem, _daliVirtualDeviceManager);

            this.DataContext = viewModel;

            _log.Debug("Function '{0}.{1}(...)' End", this.GetType().Name, new System.Diagnostics.StackTrace().GetFrame(0).GetMethod().Name);
        }


        public override void Dispose()
        {
            if (Disposed)
            {
                return;
            }


            GetViewModel().Dispose();

            Dispose(true);
            // Reached only after the view model was disposed and the flag set; a repeat call
            // returns at the first check above.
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
        private ITestDaliGroupsViewModel GetViewModel()
        {            ITestDaliGroupsViewModel viewModel = GetDataContext() as ITestDaliGroupsViewModel;

            if (viewModel == null)
            {                throw new InvalidOperationException(sEXCEPTION_MESSAGE_NO_DATA_CONTEXT);
            }

            return viewModel;
        }
    }
}
