namespace Dratalix.CS.KnxEtsAppLibrary.MessageBoxes
{
    /// <summary>
    /// Where a box is placed when it is shown.
    /// </summary>
    public enum MessageBoxPosition
    {
        CenterScreen,
        CenterOwner,
        NoCenter
    }
}
