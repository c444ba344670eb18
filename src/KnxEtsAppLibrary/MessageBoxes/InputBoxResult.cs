/*
 * Carries an input box outcome: the entered text and whether it was cancelled; the one-argument
 * constructor means not cancelled.
 */
namespace Dratalix.CS.KnxEtsAppLibrary.MessageBoxes
{
    public class InputBoxResult
    {
        public string Text { get; private set; }

        public bool Cancelled { get; private set; }

        public InputBoxResult(string _sText) : this(false, _sText)
        {
        }

        public InputBoxResult(bool _fCanceled, string _sText)
        {
            Cancelled = _fCanceled;
            Text = _sText;
        }
    }
}
