namespace Dratalix.CS.DaliGwDca
{
    /// <summary>
    /// A real DALI device with its short address (0-63).
    /// </summary>
    public class DaliRealDevice : IDaliBaseDevice
    {
        public DaliRealDevice(string _sName, byte _bShortAddress)
        {
            Name = _sName;
            ShortAddress = _bShortAddress;
        }

        public string Name { get; private set; }

        public byte ShortAddress { get; private set; }

        public byte Address => (byte)(ShortAddress << 1);
    }
}
