using System;
using System.Diagnostics;

namespace Dratalix.CS.Common
{
    /// <summary>
    /// Writes the log entries through <see cref="Trace"/>.
    /// </summary>
    public class Logger : ILogger
    {
        public void Debug(string _sFormat, params object[] _args)
        {
            Trace.WriteLine(String.Format(_sFormat, _args));
        }
    }
}
