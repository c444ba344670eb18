/*
 * Lists the real devices of one manager and, for the selected one, creates a device test that
 * addresses it by its short address. Items is the manager's own list, not a copy.
 */
using System;
using Dratalix.CS.Common;

namespace Dratalix.CS.DaliGwDca.ViewModels
{
    public interface ITestDaliRealDevicesViewModel : IDisposable
    {
    }

    /// <summary>
    /// Chooses a real DALI device and tests it.
    /// </summary>
    public class TestDaliRealDevicesViewModel : TestDaliListViewModelBase<DaliRealDevice>, ITestDaliRealDevicesViewModel
    {
        public TestDaliRealDevicesViewModel(ILogger _log, IGatewayFunctions _gatewayFunctions, EnumDaliSystem _eDaliSystem, IDaliRealDeviceManager _daliRealDeviceManager)
            : base(_log, _gatewayFunctions, _eDaliSystem)
        {
            if (_daliRealDeviceManager == null)
            {
                throw new ArgumentNullException(String.Format("Argument is not valid. ['{0}' must not be 'null']", nameof(_daliRealDeviceManager)));
            }
            Items = _daliRealDeviceManager.RealDevices;
        }

        /// <summary>
        /// The base calls this on each new non-null selection, after it has disposed the previous
        /// view model.
        /// </summary>
        protected override TestViewModelBase CreateViewModel(DaliRealDevice _item)
        {
            return new TestDaliRealDeviceViewModel(Log, GatewayFunctions, DaliSystem, _item);
        }
    }
}
