/*
 * The base of every test view model. It checks and keeps the logger and the gateway functions that
 * derived commands use, records disposal, and raises PropertyChanged for WPF bindings. Derived
 * setters go through SetProperty, which takes the property name from its caller.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Dratalix.CS.Common;

namespace Dratalix.CS.DaliGwDca.ViewModels
{
    /// <summary>
    /// What every test view model shares: the logger, the gateway functions, the DALI system and
    /// the change notification.
    /// </summary>
    public abstract class TestViewModelBase : INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The DALI system is an enum and is stored without a check.
        /// </summary>
        protected TestViewModelBase(ILogger _log, IGatewayFunctions _gatewayFunctions, EnumDaliSystem _eDaliSystem)
        {
            // Validate the parameter.
            if (_log == null)
            {
                throw new ArgumentNullException(String.Format("Argument is not valid. ['{0}' must not be 'null']", nameof(_log)));
            }
            if (_gatewayFunctions == null)
            {
                throw new ArgumentNullException(String.Format("Argument is not valid. ['{0}' must not be 'null']", nameof(_gatewayFunctions)));
            }
            Log = _log;
            GatewayFunctions = _gatewayFunctions;
            DaliSystem = _eDaliSystem;
        }

        protected ILogger Log { get; private set; }

        protected IGatewayFunctions GatewayFunctions { get; private set; }

        protected EnumDaliSystem DaliSystem { get; private set; }

        public bool Disposed { get; private set; }

        public virtual void Dispose()
        {
            // This only sets the flag. Derived classes that hold a child view model dispose it
            // before calling this method.
            Disposed = true;
        }

        /// <summary>
        /// SetProperty notifies even when the new value equals the old one, so reading brightness
        /// 50 twice raises two events.
        /// </summary>
        protected void SetProperty<T>(ref T _field, T _value, [CallerMemberName] string _sPropertyName = null)
        {
            _field = _value;
            // Called from the Brightness setter, CallerMemberName fills in "Brightness" here.
            OnPropertyChanged(_sPropertyName);
        }

        protected void OnPropertyChanged(string _sPropertyName)
        {
            // With no subscriber, no event is raised.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(_sPropertyName));
        }
    }
}
