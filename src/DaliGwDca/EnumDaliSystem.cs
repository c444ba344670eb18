namespace Dratalix.CS.DaliGwDca
{
    /// <summary>
    /// The DALI lines of the gateway.
    /// </summary>
    public enum EnumDaliSystem
    {
        Dali1
    }
}
