using System.Windows;
using System.Windows.Controls;

using Dratalix.CS.KnxEtsAppLibrary.CustomWindows;
using Dratalix.CS.KnxEtsAppLibrary.MessageBoxes.ViewModels;


namespace Dratalix.CS.KnxEtsAppLibrary.MessageBoxes.Views
{
    public partial class EtsInputBoxView : UserControl
    {
        private CustomWindow m_window;

        public EtsInputBoxView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the given view model and opens and closes the window when it says so.
        /// </summary>
        public EtsInputBoxView(EtsInputBoxViewModel _viewModel) : this()
        {
            if (_viewModel == null)
            {
                throw new System.ArgumentNullException(string.Format("Argument is not valid. ['{0}' must not be 'null']", nameof(_viewModel)));
            }
            this.DataContext = _viewModel;
            _viewModel.Show += OnShow;
            _viewModel.Close += OnClose;
        }
        /// <summary>
        /// Builds a new modal window on every call and hosts this view as its content. ShowDialog
        /// blocks until that window closes; the view then leaves it, so a next window can host it.
        /// </summary>
        private void OnShow(object sender, MessageBoxEventArgs e)
        {
            m_window = new CustomWindow();
            m_window.Title = string.Empty;

            // Assign view to the Content of the window instead of doing another dependency
            m_window.Content = this;

            switch (e.Position)
            {
                case MessageBoxPosition.CenterScreen:
                    m_window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    break;

                case MessageBoxPosition.CenterOwner:
                    // Without an owner, CenterOwner keeps the window's default placement, the same
                    // as NoCenter.
                    if (null != e.Owner)
                    {
                        m_window.Owner = e.Owner;
                        m_window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    }
                    break;

                case MessageBoxPosition.NoCenter:
                    // Nothing to do
                    break;
            }

            m_window.OperationOnClosing = e.OperationOnClosing;
            m_window.BtnCancelVisibility = e.CanBeCanceled;

            m_window.ShowDialog();
            m_window.Content = null;
        }

        /// <summary>
        /// m_window is set only by OnShow, so OnShow must have run first.
        /// </summary>
        private void OnClose(object sender, System.EventArgs e)
        {
            m_window.Close();
        }
    }
}
