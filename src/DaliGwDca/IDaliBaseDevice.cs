namespace Dratalix.CS.DaliGwDca
{
    /// <summary>
    /// A DALI device that is reached through a DALI address.
    /// </summary>
    public interface IDaliBaseDevice
    {
        string Name { get; }

        /// <summary>
        /// The address byte of a DALI command (IEC 62386-102, selector bit 0): short address a as
        /// a &lt;&lt; 1, group g as 0x80 | g &lt;&lt; 1, broadcast as 0xFE.
        /// </summary>
        byte Address { get; }
    }
}
