/*
 * Exercises the library's view models without a window: commands are executed directly, and a
 * handler on Close stands in for the view.
 */
using Dratalix.CS.KnxEtsAppLibrary.CustomWindows.ViewModels;
using Dratalix.CS.KnxEtsAppLibrary.MessageBoxes.ViewModels;
using Xunit;

namespace Dratalix.CS.DaliGwDca.Tests
{
    /// <summary>
    /// The library's view models. The message box's result and the box's Show
    /// take WPF types and are not run here.
    /// </summary>
    public class KnxEtsAppLibraryTests
    {
        [Fact]
        public void CustomWindow_Cancel_RunsOperationOnClosing_WhenOneIsSet()
        {
            CustomWindowViewModel viewModel = new CustomWindowViewModel();
            // No OperationOnClosing is set yet, so this execution must not throw; the count of 1
            // below shows only the second execution ran the action.
            viewModel.CommandBtnCancel.Execute(null);

            int iCalls = 0;
            viewModel.OperationOnClosing = () => iCalls++;
            viewModel.CommandBtnCancel.Execute(null);

            Assert.Equal(1, iCalls);
        }

        [Fact]
        public void InputBox_Ok_ReturnsTheEnteredText_AndClosesTheBox()
        {
            EtsInputBoxViewModel viewModel = new EtsInputBoxViewModel("Title", "Ext", "Name", "old");
            bool fClosed = false;
            // Takes the place of the view's Close handler, to show that OK raises Close.
            viewModel.Close += (sender, e) => fClosed = true;

            viewModel.Text = "new";
            viewModel.CommandOk.Execute(null);

            Assert.True(fClosed);
            Assert.False(viewModel.Result.Cancelled);
            Assert.Equal("new", viewModel.Result.Text);
        }

        [Fact]
        public void InputBox_Cancel_ReturnsCancelled_AsItDoesUntilOkIsClicked()
        {
            EtsInputBoxViewModel viewModel = new EtsInputBoxViewModel("Title", "Ext", "Name", "old");
            Assert.True(viewModel.Result.Cancelled);

            // OK then Cancel: the later command replaces Result, so it ends cancelled again.
            viewModel.CommandOk.Execute(null);
            viewModel.CommandCancel.Execute(null);
            Assert.True(viewModel.Result.Cancelled);
        }
    }
}
