namespace Dratalix.CS.Common
{
    /// <summary>
    /// Writes the log entries of the application.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Writes a debug entry.
        /// </summary>
        /// <param name="_sFormat">The format of the entry</param>
        /// <param name="_args">The values of the format</param>
        void Debug(string _sFormat, params object[] _args);
    }
}
