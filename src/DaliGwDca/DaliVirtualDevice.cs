namespace Dratalix.CS.DaliGwDca
{
    /// <summary>
    /// A virtual DALI device (RGBW or WWCW), driven through its DALI group (0-15).
    /// </summary>
    public class DaliVirtualDevice : IDaliBaseDevice
    {
        public DaliVirtualDevice(string _sName, byte _bGroup)
        {
            Name = _sName;
            Group = _bGroup;
        }

        public string Name { get; private set; }

        public byte Group { get; private set; }

        public byte Address => (byte)(0x80 | Group << 1);
    }
}
