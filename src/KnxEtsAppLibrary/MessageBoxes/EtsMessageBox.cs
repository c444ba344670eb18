using System.Windows;
using Dratalix.CS.KnxEtsAppLibrary.MessageBoxes.ViewModels;
using Dratalix.CS.KnxEtsAppLibrary.MessageBoxes.Views;

namespace Dratalix.CS.KnxEtsAppLibrary.MessageBoxes
{
    public static class EtsMessageBox
    {
        /// <summary>
        /// Shows a message box with the buttons asked for and returns, once it is closed, the
        /// button clicked.
        /// </summary>
        public static MessageBoxResult Show(string _sTitle, string _sTitleExt, string _sMessage, MessageBoxButton _eButton = MessageBoxButton.OK,
            MessageBoxPosition _ePosition = MessageBoxPosition.CenterScreen, Window _owner = null)
        {
            EtsMessageBoxViewModel viewModel = new EtsMessageBoxViewModel(_sTitle, _sTitleExt, _sMessage, _eButton);

            // The view subscribes to the view model's Show and Close.
            new EtsMessageBoxView(viewModel);
            viewModel.ShowBox(_ePosition, _owner, false);

            return viewModel.Result;
        }
    }
}
