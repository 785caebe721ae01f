/*
 * Drives the main window through highlighting and the search results panel on a copy of the sample
 * log, checking the grid, the entry text box and the tab pages after each button click. Each
 * dialog answer is set up before the click that opens the dialog. Protected handlers such as
 * OnMouseUp and the private highlightMenu field are reached by reflection, so mouse events can be
 * raised without real input.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Veltevik.LogViewer.Controls.LogGrid;
using Veltevik.LogViewer.Log;
using Xunit;

namespace Veltevik.Tests
{
    /// <summary>
    /// Highlights and the search results panel on the sample log.
    /// </summary>
    [Collection("Main window")]
    public class HighlightTests : MainWindowTests
    {
        /// <summary>
        /// The one text box among the viewer's controls that shows the selected entry; Single
        /// throws if there is none or more than one.
        /// </summary>
        private Selection.LogItemTextBox Text => All(viewer).OfType<Selection.LogItemTextBox>().Single();

        [Fact]
        public void HighlightsMarkTheirMatchesWithoutFilteringAndFindNextWalksThem()
        {
            var logFile = Open(Copy("app.log"));
            var stayedOpen = false;
            // The first Apply runs with an empty search box, and stayedOpen records that the form
            // is still visible before the real text is entered and applied.
            Answer<App.TextFilters.TextFilterForm>(form =>
            {
                Named<SimpleButton>(form, "btnApply").PerformClick();
                stayedOpen = form.Visible;
                Named<ComboBoxEdit>(form, "cboSearch").Text = "app.worker";
                Named<SimpleButton>(form, "btnApply").PerformClick();
            });
            Click("btnHighlight");
            Assert.True(stayedOpen);
            // A highlight adds no filter to the log, unlike a text filter.
            Assert.Empty(logFile.Filters);
            Assert.Equal("app.worker", Grid.Highlights.Single().Text);

            // Starting on row 0, the first Find Next lands on index 2; two more clicks leave the
            // selection on index 3.
            Grid.CurrentCell = Grid[0, 0];
            Click("btnNextHighlight");
            Assert.Equal(2, Grid.SelectedItems.Single().Index);
            Click("btnNextHighlight");
            Click("btnNextHighlight");
            Assert.Equal(3, Grid.SelectedItems.Single().Index);
            // Selecting one character of the differently cased App.Worker shows that the
            // lower-case highlight matched it and painted it yellow.
            Text.Select(Text.Text.IndexOf("App.Worker"), 1);
            Assert.Equal(Color.Yellow.ToArgb(), Text.SelectionBackColor.ToArgb());

            // The right-click that shows the text box's menu keeps the text selected for its Highlight.
            Text.Select(Text.Text.IndexOf("Job 42"), "Job 42".Length);
            // OnMouseUp is protected on Control, so reflection raises a right-button release on
            // the text box to open the highlight menu.
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Text, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0) });
            var menu = (PopupMenu)typeof(LogViewer.Viewer.LogViewer).GetField("highlightMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewer);
            menu.Close();
            menu.ItemLinks.Single(l => l.Caption == "Highlight").Item.PerformClick();
            Assert.Equal(new[] { "app.worker", "Job 42" }, Grid.Highlights.Select(h => h.Text));

            // Remove All Highlights clears both entries, the one from the form and the one from
            // the menu.
            menu.ItemLinks.Single(l => l.Caption == "Remove All Highlights").Item.PerformClick();
            Assert.Empty(Grid.Highlights);
        }

        [Fact]
        public void SearchResultsShowAFiltersEntriesAndFindThemInTheirLog()
        {
            var logFile = Open(Copy("app.log"));
            Click("btnAllErrors");
            Click("btnSearchResultsAdd");
            // The results page is found by its caption, which is the log name followed by the
            // levels that All Errors keeps; Single fails if the page is missing or doubled.
            var results = All(viewer).OfType<DevExpress.XtraTab.XtraTabControl>().SelectMany(t => t.TabPages.Cast<TabPage>()).Single(p => p.Text == "app.log / Warn | Error | Fatal");
            var grid = results.Controls.OfType<LogItemGrid>().Single();
            Assert.True(results.Parent.Visible);
            // Three rows, one for each entry of the log at Warn, Error or Fatal.
            Assert.Equal(3, grid.RowCount);

            // A left double-click on row 1 is raised through the protected handler; it selects the
            // log file itself and its entry at index 3 in the main grid.
            typeof(DataGridView).GetMethod("OnCellMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
            Assert.Same(logFile, viewer.Controller.Selection);
            Assert.Equal(3, Grid.SelectedItems.Single().Index);

            // Closing the filters takes the results page out of its tab control, so its Parent
            // becomes null.
            Click("btnCloseFilters");
            Assert.Null(results.Parent);
        }
    }
}
