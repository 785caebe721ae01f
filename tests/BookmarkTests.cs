/*
 * Drives the main window through its bookmark commands and checks two things against each other:
 * the workspace's bookmark list and the grid in the bookmark panel. The helpers select grid rows
 * and click named buttons that come from MainWindowTests. Each test opens fresh copies of the
 * sample logs, so bookmarks start empty. Which log is current depends on the order of opens and
 * selections.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Veltevik.LogViewer.Controls.LogGrid;
using Veltevik.LogViewer.Log;
using Xunit;

namespace Veltevik.Tests
{
    /// <summary>
    /// Bookmarks and notes on the sample log's entries, and the bookmark panel's commands.
    /// </summary>
    [Collection("Main window")]
    public class BookmarkTests : MainWindowTests
    {
        /// <summary>
        /// Read again at each assertion, so it reflects the latest command rather than a snapshot
        /// taken earlier.
        /// </summary>
        private List<LogItem> Bookmarks => viewer.Workspace.Bookmarks.Items;

        /// <summary>
        /// Found by walking every child control of the viewer. Single throws if the panel is absent
        /// or present twice, so a layout change fails the test at once.
        /// </summary>
        private LogItemGrid Panel => All(viewer).OfType<global::Bookmarks.BookmarkDetailView>().Single().Grid;

        private void Bookmark(params int[] rows)
        {
            // Cleared first so only the given rows are bookmarked. The click acts on every
            // selected row, and it also removes a bookmark that is already set, as the later click
            // on row 3 of two.log shows.
            Grid.ClearSelection();
            foreach (var row in rows)
                Grid.Rows[row].Selected = true;
            Click("btnBookmark");
        }

        [Fact]
        public void BookmarksAndNotesAreListedInTimeOrderAndGoWithTheirLog()
        {
            var one = Open(Copy("one.log"));
            Bookmark(1, 4);
            var two = Open(Copy("two.log"));
            Grid.CurrentCell = Grid[0, 3];
            // Adds a note to row 3 of two.log. A noted entry counts as a bookmark and is listed
            // with the others.
            Enter("btnNote", "the failure");
            // The order follows entry time across both logs, not the order the bookmarks were
            // added: two.log's row 3 falls between one.log's rows 1 and 4.
            Assert.Equal(new[] { one.Items[1], two.Items[3], one.Items[4] }, Bookmarks);
            Assert.Equal(3, Panel.RowCount);
            // Panel row 1 is the two.log entry, so its Note column holds the note and its Log
            // column holds that file's name.
            Assert.Equal("the failure", Panel.MainView.GetRowCellValue(1, "Note"));
            Assert.Equal("two.log", Panel.MainView.GetRowCellValue(1, "Log"));

            Grid.CurrentCell = Grid[0, 0];
            // From row 0 of two.log, the next bookmark is row 3, which is that log's only
            // bookmark.
            Click("btnNextBookmark");
            Assert.Equal(3, Grid.SelectedItems.Single().Index);
            // The same command on a bookmarked entry removes both the bookmark and its note,
            // leaving two bookmarks.
            Click("btnBookmark");
            Assert.Null(two.Items[3].Note);
            Assert.Equal(2, Bookmarks.Count);

            // Closing one.log drops its two bookmarks. Because two.log's bookmark was already
            // removed, both the list and the panel end up empty.
            viewer.Controller.Close(one);
            Assert.Empty(Bookmarks);
            Assert.Equal(0, Panel.RowCount);
        }

        [Fact]
        public void ShowingThePanelResizesTheGridAndKeepsItsSelectedEntry()
        {
            var logFile = Open(Copy("app.log"));
            Grid.CurrentCell = Grid[0, 3];
            var height = Grid.Height;
            // Showing the panel must shrink or grow the grid. The bookmark that follows lands on
            // row 3 only if the grid's current entry survived the resize.
            Click("btnShowHideBookmarks");
            Assert.NotEqual(height, Grid.Height);
            Click("btnBookmark");
            Assert.Equal(new[] { logFile.Items[3] }, Bookmarks);
        }

        [Fact]
        public void ThePanelFindsFiltersAndExportsItsBookmarks()
        {
            var logFile = Open(Copy("app.log"));
            Bookmark(1, 4);
            // Selects an error filter, so the find below has to switch back to the log file
            // itself.
            Click("btnFilterError");

            Panel.ClearSelection();
            Panel.Rows[0].Selected = true;
            // Finds panel row 0, which is entry 1 of app.log.
            Click("btnBookmarkFind");
            Assert.Same(logFile, viewer.Controller.Selection);
            Assert.Equal(1, Grid.SelectedItems.Single().Index);

            Panel.Rows[1].Selected = true;
            // Panel rows 0 and 1 are both selected now. The range runs from entry 1 to entry 4,
            // inclusive.
            Click("btnDateBetweenBookmark");
            Assert.Equal(new[] { 1, 2, 3, 4 }, ((Filter)viewer.Controller.Selection).Items.Select(i => i.Index));

            var path = Path.Combine(folder, "bookmarks.log");
            SaveAs(path);
            // The export writes the bookmarked entries to the chosen path and opens that file as
            // the current log. The file loads in the background, so the test waits before reading
            // its levels.
            Click("btnExportBookmarks");
            Assert.Equal(path, viewer.CurrentLogFile.File.FullName);
            WaitFor(() => !viewer.CurrentLogFile.Loading);
            // The exported log holds only the two bookmarked entries, in their original order.
            Assert.Equal(new[] { "DEBUG", "INFO" }, viewer.CurrentLogFile.Items.Select(i => i.Level));
        }
    }
}
