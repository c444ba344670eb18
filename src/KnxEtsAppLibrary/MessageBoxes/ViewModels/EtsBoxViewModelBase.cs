using System;
using System.Windows;

namespace Dratalix.CS.KnxEtsAppLibrary.MessageBoxes.ViewModels
{
    /// <summary>
    /// What the message box and the input box share: the titles, and the events that let the
    /// view show and close the box's window.
    /// </summary>
    public abstract class EtsBoxViewModelBase
    {
        public event EventHandler<MessageBoxEventArgs> Show;

        public event EventHandler Close;

        protected EtsBoxViewModelBase(string _sTitle, string _sTitleExt)
        {
            Title = _sTitle;
            TitleExt = _sTitleExt;
        }

        public string Title { get; private set; }

        public string TitleExt { get; private set; }

        /// <summary>
        /// Raises Show; the view's window is modal, so this returns once the box is closed.
        /// </summary>
        public void ShowBox(MessageBoxPosition _ePosition, Window _owner, bool _fCanBeCanceled)
        {
            Show?.Invoke(this, new MessageBoxEventArgs(_ePosition, _owner, Cancel, _fCanBeCanceled));
        }

        /// <summary>
        /// Ends the box with its cancel result. The window's own cancel button calls it too.
        /// </summary>
        public abstract void Cancel();

        protected void CloseBox()
        {
            Close?.Invoke(this, EventArgs.Empty);
        }
    }
}
