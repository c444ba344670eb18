/*
 * Gives a view two commands that switch every device of one DALI system on or off in a single
 * call, by sending the broadcast address instead of a device address. The interface adds nothing
 * but IDisposable.
 */
using System;
using System.Windows.Input;
using Dratalix.CS.Common;
using Dratalix.CS.KnxEtsAppLibrary.Framework;

namespace Dratalix.CS.DaliGwDca.ViewModels
{
    public interface ITestAllDaliDevicesViewModel : IDisposable
    {
    }

    /// <summary>
    /// Switches all devices of the DALI system on or off (broadcast).
    /// </summary>
    public class TestAllDaliDevicesViewModel : TestViewModelBase, ITestAllDaliDevicesViewModel
    {
        /// <summary>
        /// This is used in place of a short or group address, so one command reaches all devices.
        /// </summary>
        private const byte bBROADCAST_ADDRESS = 0xFE;

        public TestAllDaliDevicesViewModel(ILogger _log, IGatewayFunctions _gatewayFunctions, EnumDaliSystem _eDaliSystem)
            : base(_log, _gatewayFunctions, _eDaliSystem)
        {
            // The command parameter is ignored.
            CommandSwitchAllOn = new RelayCommand(param => GatewayFunctions.SwitchOn(DaliSystem, bBROADCAST_ADDRESS));
            CommandSwitchAllOff = new RelayCommand(param => GatewayFunctions.SwitchOff(DaliSystem, bBROADCAST_ADDRESS));
        }

        public ICommand CommandSwitchAllOn { get; private set; }

        public ICommand CommandSwitchAllOff { get; private set; }
    }
}
