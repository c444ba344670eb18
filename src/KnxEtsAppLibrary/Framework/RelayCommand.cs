/*
 * Wraps a delegate as an ICommand for button bindings: Execute hands the command parameter
 * straight to it, and the box view models build their commands from it.
 */
using System;
using System.Windows.Input;

namespace Dratalix.CS.KnxEtsAppLibrary.Framework
{
    /// <summary>
    /// A command that runs the given action. It can always be executed.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> m_execute;

        public RelayCommand(Action<object> _execute)
        {
            if (_execute == null)
            {
                throw new ArgumentNullException(String.Format("Argument is not valid. ['{0}' must not be 'null']", nameof(_execute)));
            }
            m_execute = _execute;
        }

        /// <summary>
        /// CanExecute is always true, so there is no change to report; handlers added here are
        /// dropped and never raised.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object _parameter) => true;

        public void Execute(object _parameter) => m_execute(_parameter);
    }
}
