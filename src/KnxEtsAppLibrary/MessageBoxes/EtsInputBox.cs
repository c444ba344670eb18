using System.Windows;
using Dratalix.CS.KnxEtsAppLibrary.MessageBoxes.ViewModels;
using Dratalix.CS.KnxEtsAppLibrary.MessageBoxes.Views;

namespace Dratalix.CS.KnxEtsAppLibrary.MessageBoxes
{
    public static class EtsInputBox
    {
        /// <summary>
        /// Shows an input box and returns, once it is closed, the text entered or that it was
        /// cancelled.
        /// </summary>
        public static InputBoxResult Show(string _sTitle, string _sTitleExt, string _sTextBoxTitle, string _sText = "",
            MessageBoxPosition _ePosition = MessageBoxPosition.CenterScreen, Window _owner = null)
        {
            EtsInputBoxViewModel viewModel = new EtsInputBoxViewModel(_sTitle, _sTitleExt, _sTextBoxTitle, _sText);

            // The view subscribes to the view model's Show and Close.
            new EtsInputBoxView(viewModel);
            viewModel.ShowBox(_ePosition, _owner, true);

            return viewModel.Result;
        }
    }
}
