/*
 * Supplies the main-window harness that the other test classes inherit, and tests the core of the
 * viewer with it. Each test gets a fresh viewer and a temporary folder; Dispose stops pending
 * answers, closes the window and deletes the folder. Dialogs are answered by WinForms timers that
 * tick inside whatever modal loop is running, so an answer must be queued before the command that
 * opens its dialog. ViewerTests checks opening, closing, reloading, archives, folders, copying,
 * renaming and unreadable files against the six-entry sample log.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Veltevik.LogViewer.Controls.LogGrid;
using Veltevik.LogViewer.Log;
using Xunit;

namespace Veltevik.Tests
{
    /// <summary>
    /// A main window for each test, and what a user does with it: files are opened the way the
    /// command line and drag and drop open them, commands run by clicking their ribbon items,
    /// and dialogs are answered as they open.
    /// </summary>
    public abstract class MainWindowTests : IDisposable
    {
        /// <summary>
        /// The window under test, made anew for each test instance.
        /// </summary>
        internal readonly LogViewer.Viewer.LogViewer viewer;
        /// <summary>
        /// A unique temporary folder per test; every Copy lands here, and Dispose deletes it with
        /// its contents.
        /// </summary>
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "vlv-" + Guid.NewGuid().ToString("N"));

        protected MainWindowTests()
        {
            Directory.CreateDirectory(folder);
            viewer = MainWindowCollection.StartViewer();
            viewer.Show();
        }

        /// <summary>
        /// Every Answer timer, kept so Dispose can stop the ones that never found their dialog and
        /// would otherwise go on ticking into later tests.
        /// </summary>
        private readonly System.Collections.Generic.List<Timer> answers = new System.Collections.Generic.List<Timer>();

        public void Dispose()
        {
            // Disposed first, so no answer fires while the window closes.
            answers.ForEach(t => t.Dispose());
            viewer.Close();
            viewer.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Test data is read from the data folder beside the test assembly.
        /// </summary>
        protected static string Data(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);

        /// <summary>
        /// Every name gets the content of sample.log; the name only sets the file name and so the
        /// log's name.
        /// </summary>
        protected string Copy(string name)
        {
            var path = Path.Combine(folder, name);
            // File.Copy throws if the name is already in the folder, so each name can be copied
            // once per test.
            File.Copy(Data("sample.log"), path);
            return path;
        }

        protected void Click(string name)
        {
            // The first ribbon item with that name; First throws if there is none.
            viewer.Controls.OfType<RibbonControl>().Single().Items.First(i => i.Name == name).PerformClick();
            // Lets the messages that the click queued run before the test reads the result.
            Application.DoEvents();
        }

        protected static void WaitFor(Func<bool> done)
        {
            // Up to 20 seconds, pumping messages every 10 ms so that the UI thread can finish
            // loads and show dialogs while the test waits.
            var until = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // Checked once more, so a timeout fails the test here rather than at a later
            // assertion.
            Assert.True(done());
        }

        internal LogFile Open(string path)
        {
            // The file opened becomes CurrentLogFile, which is read right after.
            viewer.OpenFilesAndDirectories(new[] { path }, true);
            var logFile = viewer.CurrentLogFile;
            // Returns only once loading has ended.
            WaitFor(() => !logFile.Loading);
            return logFile;
        }

        protected static System.Collections.Generic.IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        internal LogItemGrid Grid => viewer.CurrentGrid;

        /// <summary>
        /// The caption of the ribbon's barStatusText item.
        /// </summary>
        protected string StatusText => ((BarStaticItem)viewer.Controls.OfType<RibbonControl>().Single().Items.First(i => i.Name == "barStatusText")).Caption;

        /// <summary>
        /// Answers the dialog of type T that opened last, once, from within the message loop that
        /// shows it.
        /// </summary>
        protected void Answer<T>(Action<T> answer) where T : Form
        {
            // A WinForms timer ticks on the UI thread, including inside a modal dialog's loop,
            // which is how an answer reaches a dialog that blocks the call that showed it.
            var timer = new Timer { Interval = 50 };
            answers.Add(timer);
            timer.Tick += (s, e) =>
            {
                // The newest visible form of type T other than the viewer; with T as Form, this is
                // whatever opened last.
                var form = Application.OpenForms.OfType<T>().LastOrDefault(f => f != viewer && f.Visible);
                if (form == null)
                    return;
                // Disposed before answering, so the answer runs only once, even if it opens
                // another modal loop itself.
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Reads the text of the next message box that opens, and closes it.
        /// </summary>
        protected void AnswerMessage(Action<string> read)
        {
            Answer<Form>(box =>
            {
                // Every private string field of the box's type, joined with spaces, so the text
                // holds the box's other strings too and callers match parts of it with Contains.
                read(string.Join(" ", box.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                box.Close();
            });
        }

        /// <summary>
        /// The text of the message box that the command shows, which is then closed.
        /// </summary>
        protected string MessageOf(string command)
        {
            string text = null;
            AnswerMessage(t => text = t);
            // The box has to be shown modally during the click, so that text is set by the time
            // Click returns.
            Click(command);
            return text;
        }

        /// <summary>
        /// Opens the submenu named, as the user does, and chooses its item of that caption.
        /// </summary>
        protected void ChooseInMenu(string menu, string caption)
        {
            var item = (BarSubItem)viewer.Controls.OfType<RibbonControl>().Single().Items.First(i => i.Name == menu);
            // Raises the submenu's private GetItemData and Popup events, as opening the menu does,
            // so items built on opening exist; an event with no handler is skipped.
            foreach (var opening in new[] { "GetItemData", "Popup" })
                ((EventHandler)typeof(BarSubItem).GetField(opening, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(item))?.Invoke(item, EventArgs.Empty);
            // Single throws unless exactly one item has that caption.
            item.ItemLinks.Single(l => l.Caption == caption).Item.PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Answers the next save (or, with button "Open", open) dialog with the file name.
        /// </summary>
        protected void SaveAs(string path, string button = "Save")
        {
            Answer<Form>(dialog =>
            {
                // The file name goes into the dialog's first editable combo box.
                All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                // The first button whose text contains the word, Save or Open.
                All(dialog).OfType<Button>().First(b => b.Text.Contains(button)).PerformClick();
            });
        }

        /// <summary>
        /// Answers the next prompt for a name or a note with the text.
        /// </summary>
        protected void AnswerText(string text)
        {
            Answer<Windows.Common.Controls.InputDialog>(dialog =>
            {
                Named<TextBox>(dialog, "text").Text = text;
                Named<DevExpress.XtraEditors.SimpleButton>(dialog, "btnOk").PerformClick();
            });
        }

        /// <summary>
        /// Runs the command and answers the name or note it asks for.
        /// </summary>
        protected void Enter(string command, string text)
        {
            // Queued first, because the prompt opens modally during the click.
            AnswerText(text);
            Click(command);
        }

        /// <summary>
        /// Open Log File, and the place of that caption in the menu of places that it shows.
        /// </summary>
        protected void OpenFrom(string place)
        {
            Click("btnOpen");
            // The places menu is a private field; it is closed before its item is clicked, so no
            // popup stays up.
            var places = (PopupMenu)typeof(LogViewer.Viewer.LogViewer).GetField("placesMenu", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(viewer);
            places.Close();
            places.ItemLinks.Single(l => l.Caption == place).Item.PerformClick();
        }

        /// <summary>
        /// Single throws when no control, or more than one, below parent has the name.
        /// </summary>
        protected static T Named<T>(Control parent, string name) where T : Control => All(parent).OfType<T>().Single(c => c.Name == name);
    }

    [Collection("Main window")]
    public class ViewerTests : MainWindowTests
    {
        [Fact]
        public void OpeningAFileShowsItsEntriesNodeAndCounts()
        {
            var logFile = Open(Copy("app.log"));

            Assert.Equal("app.log", logFile.Name);
            Assert.Same(logFile, viewer.Controller.TreeNodes.Children.Single());
            // The sample log has six entries.
            Assert.Equal(6, Grid.RowCount);
            Assert.Equal(new[] { "Date", "Thread", "Level", "Logger", "Message" }, Grid.MainView.Columns.Select(c => c.FieldName));
            // Counts by level, thread and logger for the sample.
            Assert.Equal("Records: 6   Debug: 1   Info: 2   Warn: 1   Error: 2   Threads: 3   Loggers: 4", StatusText);
            // Error entries get a format condition in the grid.
            Assert.Contains(Grid.MainView.FormatConditions, c => c.Expression == "[Level] == 'ERROR'");

            var error = logFile.Items[3];
            Assert.Equal("ERROR", error.Level);
            Assert.Equal("4", error.Thread);
            Assert.Equal(new DateTime(2026, 12, 1, 10, 0, 2, 500), error.Date);
            // Continuation lines join the entry's message with Environment.NewLine.
            Assert.Equal("Job 42 failed" + Environment.NewLine + "System.InvalidOperationException: The job was cancelled" + Environment.NewLine + "   at App.Worker.Run()", error.Message);
        }

        [Fact]
        public void ASecondFileOpensBesideTheFirstAndCloseCommandsCloseViews()
        {
            var first = Open(Copy("one.log"));
            var second = Open(Copy("two.log"));
            // Opened files sit side by side in opening order, and the latest one is current.
            Assert.Equal(new[] { first, second }, viewer.Controller.TreeNodes.Children);
            Assert.Same(second, viewer.CurrentLogFile);

            Click("btnCloseAllButThis");
            Assert.Equal(new[] { second }, viewer.Controller.TreeNodes.Children);

            Open(Copy("three.log"));
            // Closes three.log, the current one, and second becomes current again.
            Click("btnClose");
            Assert.Same(second, viewer.CurrentLogFile);
            Click("btnCloseAll");
            Assert.Empty(viewer.Controller.TreeNodes.Children);
            Assert.Null(viewer.CurrentLogFile);
            // With nothing open, the status text is empty.
            Assert.Equal(string.Empty, StatusText);
        }

        [Fact]
        public void ReloadReadsTheFileAgainAndClearEntriesEmptiesTheView()
        {
            var path = Copy("app.log");
            var logFile = Open(path);
            // One more entry, from thread 9, which the sample does not have.
            File.AppendAllText(path, "2026-12-01 10:00:05,000 [9] INFO  App.Main - Stopped" + Environment.NewLine);

            Click("btnReload");
            WaitFor(() => !logFile.Loading);
            // 6 + 1 rows and 3 + 1 threads after the reload.
            Assert.Equal(7, Grid.RowCount);
            Assert.Equal(4, logFile.Counters.Threads);

            Click("btnClearEntries");
            Assert.Empty(logFile.Items);
            Assert.Equal(0, Grid.RowCount);
            Assert.Equal(0, logFile.Counters.Records);
        }

        [Fact]
        public void AnArchiveIsExtractedAndItsFilesOpened()
        {
            // The archive is extracted under a Veltevik folder in the temp path, and its log is
            // opened from there.
            var logFile = Open(Data("sample.7z"));
            Assert.Equal("inner.log", logFile.Name);
            Assert.Equal(2, logFile.Items.Count);
            Assert.StartsWith(Path.Combine(Path.GetTempPath(), "Veltevik"), logFile.File.FullName);
        }

        [Fact]
        public void ADroppedFolderOpensEachOfItsFiles()
        {
            Copy("a.log");
            Copy("b.log");
            // A folder passed with true opens every file in it.
            viewer.OpenFilesAndDirectories(new[] { folder }, true);
            // Waits for both files and both loads, whatever order they finish in.
            WaitFor(() => viewer.Controller.TreeNodes.Children.Count == 2 && viewer.Controller.TreeNodes.Children.All(f => !f.Loading));
            // Sorted, so the check does not depend on opening order.
            Assert.Equal(new[] { "a.log", "b.log" }, viewer.Controller.TreeNodes.Children.Select(f => f.Name).OrderBy(n => n));

            viewer.Controller.TreeNodes.Children.ToList().ForEach(viewer.Controller.Close);
            // The same folder passed with false opens nothing.
            viewer.OpenFilesAndDirectories(new[] { folder }, false);
            Assert.Empty(viewer.Controller.TreeNodes.Children);
        }

        [Fact]
        public void CopyCommandsPutTheirTextOnTheClipboard()
        {
            var path = Copy("app.log");
            Open(path);
            // Column 4, row 3: the message cell of the error entry.
            Grid.CurrentCell = Grid[4, 3];
            Application.DoEvents();

            // The row is copied in the log's own layout, with its full message.
            Click("btnCopyGridRows");
            Assert.StartsWith("2026-12-01 10:00:02,500 [4] ERROR App.Worker - Job 42 failed" + Environment.NewLine + "System.InvalidOperationException", Clipboard.GetText());
            Click("btnCopyCell");
            Assert.StartsWith("Job 42 failed", Clipboard.GetText());
            // The entry copy ends with the last stack line.
            Click("btnLogEntryCopy");
            Assert.EndsWith("at App.Worker.Run()", Clipboard.GetText());
            Click("btnCopyPath");
            Assert.Equal(path, Clipboard.GetText());
            Click("btnCopyLabel");
            // The status label's text.
            Assert.StartsWith("Records: 6", Clipboard.GetText());
        }

        [Fact]
        public void PropertiesRenameTheLog()
        {
            var logFile = Open(Copy("app.log"));
            // The property window is used on its own, not opened from the viewer.
            using (var window = new global::LogViewer.Dialogs.PropertyWindow())
            {
                window.ShowLogFile(logFile);
                window.Show();
                // The only text box of the log properties control holds the name.
                All(All(window).OfType<global::LogViewer.Dialogs.LogFilePropertiesControl>().Single()).OfType<TextBox>().Single().Text = "renamed";
                All(window).OfType<Button>().Single(b => b.Text == "Apply").PerformClick();
                Assert.Equal(DialogResult.OK, window.DialogResult);
                // The rename asks the tree to refresh.
                Assert.True(window.TreeRefreshRequired);
            }
            Assert.Equal("renamed", logFile.Name);
        }

        [Fact]
        public void FilesThatCannotBeReadGiveAMessageAndTheProgramGoesOn()
        {
            File.WriteAllText(Path.Combine(folder, "empty.log"), "no entry in this file" + Environment.NewLine);
            var messages = new System.Collections.Generic.List<string>();
            var dialogs = 0;
            // Records the message of each reported error, in order.
            viewer.Controller.ReportException += (e, fatal) => { messages.Add(e.Message); return true; };
            // Closes every modal form other than the viewer as it appears and counts them, one per
            // failed open.
            using (var closer = new Timer { Interval = 50 })
            {
                closer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f != viewer && f.Modal).ToList())
                    {
                        dialogs++;
                        form.Close();
                    }
                };
                closer.Start();
                viewer.OpenFilesAndDirectories(new[] { Path.Combine(folder, "missing.log") }, true);
                // A missing file shows one dialog.
                WaitFor(() => dialogs == 1);
                // A file with no parsable entry shows a second one.
                viewer.OpenFilesAndDirectories(new[] { Path.Combine(folder, "empty.log") }, true);
                WaitFor(() => dialogs == 2);
            }
            Assert.Contains("missing.log does not exist", messages[0]);
            Assert.Contains("No log entries were found", messages[1]);
            // Neither failed file stays in the tree.
            Assert.Empty(viewer.Controller.TreeNodes.Children);

            // The program still opens a good file afterwards.
            Assert.Equal(6, Open(Copy("app.log")).Items.Count);
        }
    }
}
