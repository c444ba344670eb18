using System;
using System.Windows;

namespace Dratalix.CS.KnxEtsAppLibrary.MessageBoxes
{
    /// <summary>
    /// Tells a box view how to show its window.
    /// </summary>
    public class MessageBoxEventArgs : EventArgs
    {
        public MessageBoxEventArgs(MessageBoxPosition _ePosition, Window _owner, Action _operationOnClosing, bool _fCanBeCanceled)
        {
            Position = _ePosition;
            Owner = _owner;
            OperationOnClosing = _operationOnClosing;
            CanBeCanceled = _fCanBeCanceled;
        }

        public MessageBoxPosition Position { get; private set; }

        /// <summary>
        /// May be null; the window is then not centred on an owner.
        /// </summary>
        public Window Owner { get; private set; }

        /// <summary>
        /// Runs when the window's own cancel button is clicked.
        /// </summary>
        public Action OperationOnClosing { get; private set; }

        public bool CanBeCanceled { get; private set; }
    }
}
