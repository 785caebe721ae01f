/*
 * Exercises the command settings dialog and runs a saved command over selected entries and through
 * its hot key. Also covers the delete and compare buttons and the tutorial dialog's startup
 * choice. The dialogs are modal, so each Answer handler is registered before the click that shows
 * the dialog; the handler then works the form while it is open. AppSettings.Current is shared by
 * every test in the collection, so tests put back the commands and options they change.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Veltevik.LogViewer.Settings;
using Veltevik.LogViewer.Settings.UI.Commands;
using Xunit;

namespace Veltevik.Tests
{
    /// <summary>
    /// Commands, outside programs and the tutorials.
    /// </summary>
    [Collection("Main window")]
    public class CommandTests : MainWindowTests
    {
        /// <summary>
        /// Answers the next plain Form, such as a message box, by clicking the first button whose
        /// caption contains the given text. "Yes" and "No" therefore choose by caption, not by
        /// position.
        /// </summary>
        private void Answer(string choice)
        {
            Answer<Form>(box => All(box).OfType<Button>().First(b => b.Text.Contains(choice)).PerformClick());
        }

        [Fact]
        public void ACommandIsValidatedSavedAndRunOnEachSelectedEntryAndOnItsHotKey()
        {
            Open(Copy("app.log"));
            var output = Path.Combine(folder, "out.txt");
            var refused = false;
            var warnings = new System.Collections.Generic.List<string>();
            string folderError = null;
            // The handler takes the dialog through two refused saves before a good one: first an
            // empty form, then a folder given as the program.
            Answer<FormCommandSettingsAction>(form =>
            {
                // A message handler is queued before each Create click, because each refused save
                // shows a warning box that would otherwise block.
                AnswerMessage(warnings.Add);
                Named<SimpleButton>(form, "btnCreate").PerformClick();
                // If the dialog is still visible after Create, the empty form was rejected.
                refused = form.Visible;
                Named<TextEdit>(form, "txtName").Text = "append";
                Named<TextEdit>(form, "txtProgram").Text = folder;
                AnswerMessage(warnings.Add);
                Named<SimpleButton>(form, "btnCreate").PerformClick();
                // This error is set on the program box rather than shown in a message, so it is
                // read from the form's private ErrorProvider field by reflection.
                folderError = ((DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider)typeof(FormCommandSettingsAction).GetField("ErrorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).GetError(Named<TextEdit>(form, "txtProgram"));
                Named<TextEdit>(form, "txtProgram").Text = "/bin/sh";
                // {Message} is expected to be replaced by each entry's message. The shell then
                // appends it to out.txt, which resolves against the execution directory set on the
                // next line.
                Named<MemoEdit>(form, "txtArguments").Text = "-c \"echo '{Message}' >> out.txt\"";
                Named<TextEdit>(form, "txtExecutionDirectory").Text = folder;
                Named<CheckEdit>(form, "chkPrompt").Checked = false;
                Named<SimpleButton>(form, "btnCreate").PerformClick();
            });
            // Opens the dialog through the Commands menu. The assertions after this line run only
            // once the handler has closed the dialog.
            ChooseInMenu("btnCommands", "New HotKey...");
            Assert.True(refused);
            Assert.Equal(2, warnings.Count(w => w.Contains("Unable to create command")));
            Assert.Equal("Unable to find the program.", folderError);
            // Only the third attempt is stored, so exactly one command exists.
            Assert.Equal("/bin/sh", AppSettings.Current.Commands.Single().Program);

            Grid.ClearSelection();
            Grid.Rows[0].Selected = true;
            Grid.Rows[2].Selected = true;
            // The menu caption carries the hot key given to the first command.
            ChooseInMenu("btnCommands", "append (Ctrl+Shift+1)");
            // One line for each selected row, in row order: the messages of entries 0 and 2.
            Assert.Equal(new[] { "Application started", "Queue is 80% full" }, File.ReadAllLines(output));

            Grid.CurrentCell = Grid[0, 5];
            // OnKeyDown is protected, so it is invoked by reflection to press Ctrl+Shift+1 on the
            // viewer while row 5 is current.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(viewer, new object[] { new KeyEventArgs(Keys.Control | Keys.Shift | Keys.D1) });
            // The hot-key run is awaited through the file itself, until a third line appears.
            WaitFor(() => File.ReadAllLines(output).Length == 3);
            Assert.Equal("Unhandled exception, shutting down", File.ReadAllLines(output).Last());
            // Cleared so that later tests in the collection start with no commands.
            AppSettings.Current.Commands.Clear();
        }

        [Fact]
        public void DeleteFileAsksFirstAndCompareNeedsATool()
        {
            var path = Copy("app.log");
            var logFile = Open(path);
            // The answer is queued before the click. "No" must leave the file on disk.
            Answer("No");
            Click("btnDeleteFile");
            Assert.True(File.Exists(path));
            Answer("Yes");
            Click("btnDeleteFile");
            Assert.False(File.Exists(path));
            // A deleted file is also removed from the log tree.
            Assert.DoesNotContain(logFile, viewer.Controller.TreeNodes.Children);

            Open(Copy("two.log"));
            Grid.ClearSelection();
            Grid.Rows[0].Selected = true;
            Grid.Rows[1].Selected = true;
            // Two selected rows make compare possible. With no tool configured, the command
            // reports that instead of running.
            Assert.Contains("No compare tool", MessageOf("btnCompare"));
        }

        [Fact]
        public void TheTutorialsRememberWhetherToShowAtStartup()
        {
            Answer<App.Tutorials.TutorialSelectionForm>(form =>
            {
                // Ticking show-at-startup must clear HideTipsOnStartup when the dialog closes.
                Named<CheckEdit>(form, "chkShowAtStartup").Checked = true;
                form.Close();
            });
            Click("btnVideos");
            Assert.False(AppSettings.Current.Options.HideTipsOnStartup);
            // Set back so the tutorial dialog stays hidden at startup for the other tests.
            AppSettings.Current.Options.HideTipsOnStartup = true;
        }
    }
}
