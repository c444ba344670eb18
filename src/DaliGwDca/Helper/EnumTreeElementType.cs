namespace Dratalix.CS.DaliGwDca.Helper
{
    /// <summary>
    /// The types of the elements of the tree.
    /// </summary>
    public enum EnumTreeElementType
    {
        tetUnknown,
        tetDaliRealDevice,
        tetDaliVirtualRGBWDevice,
        tetDaliVirtualWWCWDevice
    }
}
