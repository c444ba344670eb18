using System.Collections.Generic;

namespace Dratalix.CS.DaliGwDca
{
    /// <summary>
    /// Manages the real DALI devices.
    /// </summary>
    public interface IDaliRealDeviceManager
    {
        IList<DaliRealDevice> RealDevices { get; }
    }

    /// <summary>
    /// Holds the real DALI devices that its creator puts in.
    /// </summary>
    public class DaliRealDeviceManager : IDaliRealDeviceManager
    {
        public IList<DaliRealDevice> RealDevices { get; } = new List<DaliRealDevice>();
    }
}
