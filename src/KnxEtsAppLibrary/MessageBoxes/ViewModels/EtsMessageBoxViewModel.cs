using System.Windows;
using System.Windows.Input;
using Dratalix.CS.KnxEtsAppLibrary.Framework;

namespace Dratalix.CS.KnxEtsAppLibrary.MessageBoxes.ViewModels
{
    /// <summary>
    /// Backing model for the message box. It shows the buttons asked for, and its result is the
    /// button clicked, None when the window was closed otherwise.
    /// </summary>
    public class EtsMessageBoxViewModel : EtsBoxViewModelBase
    {
        public EtsMessageBoxViewModel(string _sTitle, string _sTitleExt, string _sMessage, MessageBoxButton _eButton)
            : base(_sTitle, _sTitleExt)
        {
            Message = _sMessage;
            OkVisible = _eButton == MessageBoxButton.OK || _eButton == MessageBoxButton.OKCancel;
            YesNoVisible = _eButton == MessageBoxButton.YesNo || _eButton == MessageBoxButton.YesNoCancel;
            CancelVisible = _eButton == MessageBoxButton.OKCancel || _eButton == MessageBoxButton.YesNoCancel;
            Result = MessageBoxResult.None;
            CommandButton = new RelayCommand(param => Select((MessageBoxResult)param));
        }

        public string Message { get; private set; }

        public bool OkVisible { get; private set; }

        public bool YesNoVisible { get; private set; }

        public bool CancelVisible { get; private set; }

        public MessageBoxResult Result { get; private set; }

        /// <summary>
        /// Its parameter is the result of the button clicked.
        /// </summary>
        public ICommand CommandButton { get; private set; }

        public override void Cancel() => Select(MessageBoxResult.Cancel);

        private void Select(MessageBoxResult _eResult)
        {
            Result = _eResult;
            CloseBox();
        }
    }
}
