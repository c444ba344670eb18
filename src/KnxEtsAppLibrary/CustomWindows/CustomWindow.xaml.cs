/*
 * Shows a window whose title, content, cancel button visibility and closing action are kept in a
 * private CustomWindowViewModel set as its DataContext, so the XAML binds to that model; each
 * property here only forwards to it.
 */
using System;
using System.Windows;
using Dratalix.CS.KnxEtsAppLibrary.CustomWindows.ViewModels;

namespace Dratalix.CS.KnxEtsAppLibrary.CustomWindows
{
    /// <summary>
    /// A window that shows the title and the content of its <see cref="CustomWindowViewModel"/>,
    /// with a cancel button below them.
    /// </summary>
    public partial class CustomWindow : Window
    {
        private readonly CustomWindowViewModel m_viewModel = new CustomWindowViewModel();

        public CustomWindow()
        {
            InitializeComponent();

            this.DataContext = m_viewModel;
        }

        /// <summary>
        /// Title and Content are declared with new, so they reach the bound model only when called
        /// through a CustomWindow reference; through a Window reference the base properties are
        /// used.
        /// </summary>
        public new string Title
        {
            get => m_viewModel.Title;
            set => m_viewModel.Title = value;
        }

        public new object Content
        {
            get => m_viewModel.Content;
            set => m_viewModel.Content = value;
        }

        public bool BtnCancelVisibility
        {
            get => m_viewModel.BtnCancelVisibility;
            set => m_viewModel.BtnCancelVisibility = value;
        }

        public Action OperationOnClosing
        {
            get => m_viewModel.OperationOnClosing;
            set => m_viewModel.OperationOnClosing = value;
        }
    }
}
