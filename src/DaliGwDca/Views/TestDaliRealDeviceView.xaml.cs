/*
 * Code-behind for a WPF test view of a single real DALI device. Its only constructor creates the
 * XAML content and sets DataContext to null, leaving the ITestDaliRealDeviceViewModel to be
 * supplied by whoever hosts the view. On Dispose that view model is disposed and the Disposed flag
 * set, in that order.
 */
using System;
using Dratalix.CS.Common;
using Dratalix.CS.DaliGwDca.ViewModels;


namespace Dratalix.CS.DaliGwDca.Views
{
    /// <summary>
    /// Interaktionslogik für TestDaliRealDeviceView.xaml
    /// </summary>
    public partial class TestDaliRealDeviceView : TestViewBase
    {
        public const string sEXCEPTION_MESSAGE_NO_DATA_CONTEXT = "No data context";


        public TestDaliRealDeviceView()
        {
            InitializeComponent();

            this.DataContext = null;
        }



        public override void Dispose()
        {
            if (Disposed)
            {
                return;
            }


            // With no view model assigned this throws InvalidOperationException and the view stays
            // marked as not disposed.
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
        private ITestDaliRealDeviceViewModel GetViewModel()
        {            ITestDaliRealDeviceViewModel viewModel = GetDataContext() as ITestDaliRealDeviceViewModel;

            if (viewModel == null)
            {                throw new InvalidOperationException(sEXCEPTION_MESSAGE_NO_DATA_CONTEXT);
            }

            return viewModel;
        }
    }
}
