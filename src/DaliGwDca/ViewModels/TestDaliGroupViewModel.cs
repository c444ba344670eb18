using System;
using Dratalix.CS.Common;

namespace Dratalix.CS.DaliGwDca.ViewModels
{
    public interface ITestDaliGroupViewModel : IDisposable
    {
    }

    /// <summary>
    /// Tests a DALI group: the group of a virtual device.
    /// </summary>
    public class TestDaliGroupViewModel : TestDaliDeviceViewModelBase, ITestDaliGroupViewModel
    {
        public TestDaliGroupViewModel(ILogger _log, IGatewayFunctions _gatewayFunctions, EnumDaliSystem _eDaliSystem, DaliVirtualDevice _daliVirtualDevice)
            : base(_log, _gatewayFunctions, _eDaliSystem, _daliVirtualDevice)
        {
        }
    }
}
