/*
 * Lists the virtual devices of one manager and, for the selected one, creates a group test that
 * drives that device's group address. Items is the manager's own list, not a copy.
 */
using System;
using Dratalix.CS.Common;

namespace Dratalix.CS.DaliGwDca.ViewModels
{
    public interface ITestDaliGroupsViewModel : IDisposable
    {
    }

    /// <summary>
    /// Chooses a DALI group, shown by the virtual devices driven through it, and tests it.
    /// </summary>
    public class TestDaliGroupsViewModel : TestDaliListViewModelBase<DaliVirtualDevice>, ITestDaliGroupsViewModel
    {
        public TestDaliGroupsViewModel(ILogger _log, IGatewayFunctions _gatewayFunctions, EnumDaliSystem _eDaliSystem, IDaliVirtualDeviceManager _daliVirtualDeviceManager)
            : base(_log, _gatewayFunctions, _eDaliSystem)
        {
            // The base constructor has already checked the logger and the gateway functions.
            if (_daliVirtualDeviceManager == null)
            {
                throw new ArgumentNullException(String.Format("Argument is not valid. ['{0}' must not be 'null']", nameof(_daliVirtualDeviceManager)));
            }
            Items = _daliVirtualDeviceManager.VirtualDevices;
        }

        /// <summary>
        /// The base calls this for each new non-null selection, after it has disposed the previous
        /// view model. The new view model shares this one's logger, gateway functions and DALI
        /// system.
        /// </summary>
        protected override TestViewModelBase CreateViewModel(DaliVirtualDevice _item)
        {
            return new TestDaliGroupViewModel(Log, GatewayFunctions, DaliSystem, _item);
        }
    }
}
