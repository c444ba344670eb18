/*
 * Code-behind for a WPF test view for DALI scenes. The constructor rejects a null logger, gateway
 * functions or scene manager, then creates a TestDaliScenesViewModel from those and the DALI
 * system and assigns it as the DataContext that the XAML binds to. Disposal reverses this: the
 * view model is read back from the DataContext and disposed, and only then is the Disposed flag
 * raised, so a repeated call does nothing.
 */
using System;
using System.Diagnostics;
using System.Windows.Controls;
using Dratalix.CS.Common;
using Dratalix.CS.DaliGwDca.ViewModels;


namespace Dratalix.CS.DaliGwDca.Views
{
    /// <summary>
    /// Interaktionslogik für TestDaliScenesView.xaml
    /// </summary>
    public partial class TestDaliScenesView : TestViewBase
    {
        public const string sEXCEPTION_MESSAGE_NO_DATA_CONTEXT = "No data context";


        public TestDaliScenesView() : this(null, null, EnumDaliSystem.Dali1, null)
        {
        }
        /// <summary>
        /// The scene manager is checked here and handed only to the view model; the base class
        /// receives the logger, gateway and DALI system.
        /// </summary>
        public TestDaliScenesView(ILogger _log, IGatewayFunctions _gatewayFunctions, EnumDaliSystem _eDaliSystem, IDaliSceneManager _daliSceneManager) : base(_log, _gatewayFunctions, _eDaliSystem)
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
            if (_daliSceneManager == null)
            {
                throw new ArgumentNullException(String.Format("Argument is not valid. ['{0}' must not be 'null']", nameof(_daliSceneManager)));
            }
            // The method name comes from the current stack frame, which inside a constructor
            // reflects as .ctor.
            _log.Debug("Function '{0}.{1}(...)' Start", this.GetType().Name, new System.Diagnostics.StackTrace().GetFrame(0).GetMethod().Name);

            InitializeComponent();

            ITestDaliScenesViewModel viewModel = new TestDaliScenesViewModel(_log, _gatewayFunctions, _eDaliSystem, _daliSceneManager);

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
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The argument is not read; the method only raises the Disposed flag, and only once.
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
        private ITestDaliScenesViewModel GetViewModel()
        {            ITestDaliScenesViewModel viewModel = GetDataContext() as ITestDaliScenesViewModel;

            if (viewModel == null)
            {                throw new InvalidOperationException(sEXCEPTION_MESSAGE_NO_DATA_CONTEXT);
            }

            return viewModel;
        }
    }
}
