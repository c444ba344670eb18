/*
 * Holds the input box's text and result; both commands set Result and then raise Close through
 * CloseBox, which ends the view's modal window so that EtsInputBox.Show can return Result.
 */
using System.Windows.Input;
using Dratalix.CS.KnxEtsAppLibrary.Framework;

namespace Dratalix.CS.KnxEtsAppLibrary.MessageBoxes.ViewModels
{
    /// <summary>
    /// Backing model for the input box. Until OK is clicked its result is cancelled.
    /// </summary>
    public class EtsInputBoxViewModel : EtsBoxViewModelBase
    {
        public EtsInputBoxViewModel(string _sTitle, string _sTitleExt, string _sTextBoxTitle, string _sText)
            : base(_sTitle, _sTitleExt)
        {
            TextBoxTitle = _sTextBoxTitle;
            Text = _sText;
            // Starts as cancelled with the initial text, so a window closed without either command
            // reports cancelled.
            Result = new InputBoxResult(true, _sText);
            CommandOk = new RelayCommand(param => Ok());
            CommandCancel = new RelayCommand(param => Cancel());
        }

        public string TextBoxTitle { get; private set; }

        public string Text { get; set; }

        public InputBoxResult Result { get; private set; }

        public ICommand CommandOk { get; private set; }

        public ICommand CommandCancel { get; private set; }

        public override void Cancel()
        {
            // Keeps the edited Text but marks it cancelled; the window's own cancel button also
            // reaches this through OperationOnClosing.
            Result = new InputBoxResult(true, Text);
            CloseBox();
        }

        private void Ok()
        {
            // The one-argument result is not cancelled: with Text "new" it carries Cancelled false
            // and Text "new".
            Result = new InputBoxResult(Text);
            CloseBox();
        }
    }
}
