using System;
using System.Windows.Controls;

namespace Dratalix.CS.DaliGwDca.Controls.StateControls
{
    /// <summary> Provides the view of the <see cref="GatewayFunction"/> class state comfy tooltip </summary>
    public partial class GatewayFunctionStateComfyToolTipView : UserControl
    {
        #region Constants

        /// <summary> Message of the exception thrown, when no data context exists </summary>
        public const string sEXCEPTION_MESSAGE_NO_DATA_CONTEXT = "No data context";

        #endregion Constants

        #region Constructors

        /// <summary> Initializing ctor </summary>
        public GatewayFunctionStateComfyToolTipView() { InitializeComponent(); }

        #endregion Constructors

        #region Methods

        /// <summary> Gets the data context </summary>
        /// <returns> The data context </returns>
        private object GetDataContext() { return brdComfyToolTip.DataContext; }

        /// <summary> Gets the view model </summary>
        /// <returns> The view model </returns>
        /// <exception cref="InvalidOperationException"> Thrown, when no data context exists </exception>
        public IGatewayFunctionStateComfyToolTipViewModel GetViewModel()
        {
            // The data context is read from the inner border, so a context set on the control
            // itself is seen here only through WPF inheritance. The pattern test fails both on
            // null and on a context of another type, and both cases throw the same "No data
            // context" exception.
            if (!(GetDataContext() is IGatewayFunctionStateComfyToolTipViewModel viewModel))
                throw new InvalidOperationException(sEXCEPTION_MESSAGE_NO_DATA_CONTEXT);

            // A returned value is never null.
            return viewModel;
        }

        #endregion Methods
    }
}
