/*
 * Checks that right-clicks on the log grid and the file tree open the viewer's popup menus, that
 * F5, Ctrl+C and Ctrl+F4 run their commands, and that recent files are kept newest first across a
 * second viewer window. Protected handlers are invoked by reflection with built event arguments,
 * and the menus are read from private fields of the viewer, so the names bookmarkMenu and
 * contextMenu must match the viewer's fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Veltevik.LogViewer.Settings;
using Xunit;

namespace Veltevik.Tests
{
    /// <summary>
    /// Right-click menus, keys and the start screen's recent files.
    /// </summary>
    [Collection("Main window")]
    public class MenuTests : MainWindowTests
    {
        /// <summary>
        /// Reads a private PopupMenu field of the viewer by name; a wrong name gives a null
        /// FieldInfo and a NullReferenceException.
        /// </summary>
        private PopupMenu Menu(string field) => (PopupMenu)typeof(LogViewer.Viewer.LogViewer).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewer);

        /// <summary>
        /// Looks up the protected handler whose one parameter has the exact runtime type of args,
        /// so a DataGridViewCellMouseEventArgs picks the overload for that type, and then invokes
        /// it.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs args) =>
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });

        [Fact]
        public void RightClicksShowTheMenusOfWhatWasClickedAndKeysRunTheirCommands()
        {
            var path = Copy("app.log");
            var logFile = Open(path);
            // A right-click on column 1 of row 3 both selects that row and shows the bookmark
            // menu.
            Raise(Grid, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(1, 3, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            var rows = Menu("bookmarkMenu");
            Assert.True(rows.Visible);
            Assert.Contains("Bookmark Log Entry", rows.ItemLinks.Select(l => l.Caption));
            Assert.Equal(3, Grid.SelectedItems.Single().Index);
            rows.Close();

            Click("btnFilterError");
            var tree = All(viewer).OfType<DevExpress.XtraTreeList.TreeList>().Single();
            var node = tree.Nodes[0].View;
            // The click point is two pixels inside the first node's bounds, so the hit test lands
            // on that node and selects its log file.
            Raise(tree, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0));
            Assert.Same(logFile, viewer.Controller.Selection);
            var files = Menu("contextMenu");
            Assert.True(files.Visible);
            Assert.Contains("Reload File", files.ItemLinks.Select(l => l.Caption));
            files.Close();

            // One line is appended to the copy; after F5, WaitFor polls until loading has ended
            // and the log holds 7 items.
            File.AppendAllText(path, "2026-12-01 10:00:05,000 [9] INFO  App.Main - Stopped" + Environment.NewLine);
            Raise(viewer, "OnKeyUp", new KeyEventArgs(Keys.F5));
            WaitFor(() => !logFile.Loading && logFile.Items.Count == 7);
            // The current cell is placed on row 3 and the grid focused, so Ctrl+C copies that
            // row's ERROR entry.
            Grid.CurrentCell = Grid[4, 3];
            Grid.Focus();
            Raise(viewer, "OnKeyUp", new KeyEventArgs(Keys.Control | Keys.C));
            Assert.StartsWith("2026-12-01 10:00:02,500 [4] ERROR", Clipboard.GetText());
            // Ctrl+F4 leaves the opened log with no items.
            Raise(viewer, "OnKeyUp", new KeyEventArgs(Keys.Control | Keys.F4));
            Assert.Empty(logFile.Items);
        }

        [Fact]
        public void RecentFilesAreKeptNewestFirstAndAMissingOneLeavesTheList()
        {
            var one = Copy("one.log");
            var two = Copy("two.log");
            Open(one);
            Open(two);
            // Take(2) ignores older entries that earlier tests may have left in the shared
            // settings.
            Assert.Equal(new[] { two, one }, AppSettings.Current.RecentFiles.Take(2));

            // A second viewer reads the same settings, which shows that the list lasts into a new
            // window; DoEvents lets it finish showing.
            var restarted = MainWindowCollection.StartViewer();
            restarted.Show();
            Application.DoEvents();
            var list = All(restarted).OfType<LogViewer.Controls.RecentView>().Single().Controls.OfType<ListBox>().Single();
            Assert.Equal(new object[] { two, one }, list.Items.Cast<object>().Take(2));

            // The file behind list item 1 is deleted, so clicking that item raises a message and
            // drops the path from the settings.
            File.Delete(one);
            string message = null;
            AnswerMessage(text => message = text);
            list.SelectedIndex = 1;
            Raise(list, "OnClick", EventArgs.Empty);
            Assert.Contains("no longer exists", message);
            Assert.DoesNotContain(one, AppSettings.Current.RecentFiles);
            // The test closes and disposes the second window itself.
            restarted.Close();
            restarted.Dispose();
        }
    }
}
