/*
 * Shows a DALI scene test whose view model the view's owner puts into DataContext. Dispose
 * disposes that view model, then marks the view disposed, so later calls return at once.
 */
using System;
using Dratalix.CS.Common;
using Dratalix.CS.DaliGwDca.ViewModels;


namespace Dratalix.CS.DaliGwDca.Views
{
    /// <summary>
    /// Interaktionslogik für TestDaliSceneView.xaml
    /// </summary>
    public partial class TestDaliSceneView : TestViewBase
    {
        public const string sEXCEPTION_MESSAGE_NO_DATA_CONTEXT = "No data context";


        public TestDaliSceneView()
        {
            InitializeComponent();

            // Starts without a view model; the owner assigns one later, and Dispose needs it
            // there.
            this.DataContext = null;
        }



        public override void Dispose()
        {
            if (Disposed)
            {
                return;
            }


            // Throws InvalidOperationException when DataContext holds no ITestDaliSceneViewModel;
            // Disposed then stays false, so a later Dispose tries again.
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
        /// Any object that is not an ITestDaliSceneViewModel counts as having no data context.
        /// </summary>
        private ITestDaliSceneViewModel GetViewModel()
        {            ITestDaliSceneViewModel viewModel = GetDataContext() as ITestDaliSceneViewModel;

            if (viewModel == null)
            {                throw new InvalidOperationException(sEXCEPTION_MESSAGE_NO_DATA_CONTEXT);
            }

            return viewModel;
        }
    }
}
