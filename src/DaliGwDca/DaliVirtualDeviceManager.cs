using System.Collections.Generic;

namespace Dratalix.CS.DaliGwDca
{
    /// <summary>
    /// Manages the virtual DALI devices.
    /// </summary>
    public interface IDaliVirtualDeviceManager
    {
        IList<DaliVirtualDevice> VirtualDevices { get; }
    }

    /// <summary>
    /// Holds the virtual DALI devices that its creator puts in.
    /// </summary>
    public class DaliVirtualDeviceManager : IDaliVirtualDeviceManager
    {
        public IList<DaliVirtualDevice> VirtualDevices { get; } = new List<DaliVirtualDevice>();
    }
}
