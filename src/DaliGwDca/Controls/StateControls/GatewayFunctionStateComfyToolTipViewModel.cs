namespace Dratalix.CS.DaliGwDca.Controls.StateControls
{
    /// <summary> Provides the values of the gateway function state comfy tooltip </summary>
    public interface IGatewayFunctionStateComfyToolTipViewModel
    {
        /// <summary> The head line of the tooltip </summary>
        string HeadLine { get; }

        /// <summary> How the gateway is connected </summary>
        string Connection { get; }
    }

    /// <summary> Holds the values of the gateway function state comfy tooltip </summary>
    public class GatewayFunctionStateComfyToolTipViewModel : IGatewayFunctionStateComfyToolTipViewModel
    {
        /// <summary> Initializing ctor </summary>
        public GatewayFunctionStateComfyToolTipViewModel(string _sHeadLine, string _sConnection)
        {
            HeadLine = _sHeadLine;
            Connection = _sConnection;
        }

        public string HeadLine { get; private set; }

        public string Connection { get; private set; }
    }
}
