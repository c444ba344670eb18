using System;
using System.Windows.Controls;
using Dratalix.CS.Common;

namespace Dratalix.CS.DaliGwDca.Views
{
    /// <summary>
    /// Base of the test views.
    /// </summary>
    public class TestViewBase : UserControl, IDisposable
    {
        /// <summary>
        /// Used by the nested views, whose view model is assigned from outside.
        /// </summary>
        public TestViewBase()
        {
        }

        /// <summary>
        /// The arguments are taken unchecked; the derived views check them.
        /// </summary>
        public TestViewBase(ILogger _log, IGatewayFunctions _gatewayFunctions, EnumDaliSystem _eDaliSystem)
        {
        }

        /// <summary>
        /// Set by the derived views once they are disposed.
        /// </summary>
        public bool Disposed { get; protected set; }

        public virtual void Dispose()
        {
            Disposed = true;
        }
    }
}
