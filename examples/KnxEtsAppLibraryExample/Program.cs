using System;
using Dratalix.CS.KnxEtsAppLibrary.MessageBoxes;

namespace Dratalix.CS.KnxEtsAppLibraryExample
{
    /// <summary>
    /// Asks for a text with the input box, then shows it in a message box.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            InputBoxResult result = EtsInputBox.Show("Example", "Input box", "Enter a text:");

            EtsMessageBox.Show("Example", "Message box", result.Cancelled ? "The input was cancelled." : "You entered: " + result.Text);
        }
    }
}
