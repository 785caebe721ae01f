/*
 * UI tests that drive the main window through helpers inherited from MainWindowTests, checking
 * that saved state survives a round trip. Each test opens copies of sample logs, builds filters,
 * bookmarks or highlights, and saves them as a workspace, template, analysis archive or category.
 * It then closes or reopens and asserts on the restored tree, filters and notes. Dialog answers
 * (Answer, AnswerMessage, AnswerText, SaveAs) are always set up before the click or menu choice
 * that raises the dialog.
 */
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using Veltevik.LogViewer.Log;
using Veltevik.LogViewer.Settings;
using Xunit;

namespace Veltevik.Tests
{
    /// <summary>
    /// Workspaces, templates, saved analyses, archives and categories.
    /// </summary>
    [Collection("Main window")]
    public class WorkspaceTests : MainWindowTests
    {
        /// <summary>
        /// Puts the current cell on column 0 of the given row, then enters the note through
        /// btnNote, which bookmarks that row; tests later read it back as Items[row].Note.
        /// </summary>
        private void BookmarkWithNote(int row, string note)
        {
            Grid.CurrentCell = Grid[0, row];
            Enter("btnNote", note);
        }

        [Fact]
        public void AWorkspaceReopensItsFilesFiltersAndBookmarksAndNamesAMissingFile()
        {
            var one = Open(Copy("one.log"));
            Click("btnFilterError");
            // The log is selected again after adding the filter so the note goes on the log's own
            // row 1, not on the filter view.
            viewer.Controller.Select(one);
            BookmarkWithNote(1, "settings read");
            var twoPath = Copy("two.log");
            Open(twoPath);
            Enter("btnSaveWorkspace", "review");
            // The saved workspace must hold both open logs.
            Assert.Equal(2, AppSettings.Current.Workspaces.Single(w => w.Name == "review").Logs.Count);

            Click("btnCloseAll");
            ChooseInMenu("btnWorkspaces", "review");
            Assert.Equal(new[] { "one.log", "two.log" }, viewer.Controller.TreeNodes.Children.Select(l => l.Name));
            var reopened = viewer.Controller.TreeNodes.Children[0];
            // Reopening is asynchronous, so the test waits until loading ends and the single
            // bookmark is back before asserting.
            WaitFor(() => !reopened.Loading && viewer.Workspace.Bookmarks.Items.Count == 1);
            Assert.Equal("Error", reopened.Filters.Single().Name);
            Assert.Single(reopened.Filters.Single().Items);
            Assert.Equal("settings read", reopened.Items[1].Note);

            // With two.log deleted, reopening must report it by name and restore only one.log.
            File.Delete(twoPath);
            string message = null;
            AnswerMessage(text => message = text);
            ChooseInMenu("btnWorkspaces", "review");
            Assert.Contains("two.log", message);
            Assert.Equal(new[] { "one.log" }, viewer.Controller.TreeNodes.Children.Select(l => l.Name));
        }

        [Fact]
        public void AWorkspaceReopensTheHighlightOfItsFilter()
        {
            Open(Copy("app.log"));
            // Fills the text filter form with a search and highlight, and applies it when
            // btnFilterBySearch shows the form.
            Answer<App.TextFilters.TextFilterForm>(form =>
            {
                Named<ComboBoxEdit>(form, "cboSearch").Text = "app.worker";
                Named<CheckEdit>(form, "chkWithHighlight").Checked = true;
                Named<SimpleButton>(form, "btnApply").PerformClick();
            });
            Click("btnFilterBySearch");
            Enter("btnSaveWorkspace", "marked");
            Click("btnCloseWorkspace");

            ChooseInMenu("btnWorkspaces", "marked");
            Assert.Equal("app.worker", Grid.Highlights.Single().Text);
        }

        [Fact]
        public void TemplatesApplyAFilterTreeToAnotherViewAndGoToAndFromFiles()
        {
            var one = Open(Copy("one.log"));
            Click("btnAllErrors");
            // The current selection after btnAllErrors is a Filter; btnFilterError then nests an
            // Error filter under it.
            var issues = (Filter)viewer.Controller.Selection;
            Click("btnFilterError");
            viewer.Controller.Select(issues);
            Enter("btnSaveTemplate", "issues");
            var file = Path.Combine(folder, "issues.LVPTP");
            // The save path is queued before "Save to File..." asks for it.
            SaveAs(file);
            ChooseInMenu("btnTemplates", "Save to File...");

            var two = Open(Copy("two.log"));
            ChooseInMenu("btnTemplates", "issues");
            // Applying the template rebuilds the same nesting: one top filter whose single child
            // is Error.
            Assert.Equal("Error", two.Filters.Single().Filters.Single().Name);
            // Loading the file adds a second copy of the top filter, so two same-named filters
            // result.
            SaveAs(file, "Open");
            viewer.Controller.Select(two);
            ChooseInMenu("btnTemplates", "Open from File...");
            Assert.Equal(new[] { "Warn | Error | Fatal", "Warn | Error | Fatal" }, two.Filters.Select(f => f.Name));

            // Checks the first entry in the choice dialog and confirms, so btnRemoveTemplate
            // removes it.
            Answer<Windows.Common.Controls.ChoiceDialog>(dialog =>
            {
                Named<System.Windows.Forms.CheckedListBox>(dialog, "choices").SetItemChecked(0, true);
                Named<DevExpress.XtraEditors.SimpleButton>(dialog, "btnOk").PerformClick();
            });
            Click("btnRemoveTemplate");
            Assert.Empty(AppSettings.Current.Templates);
        }

        [Fact]
        public void AnAnalysisZipBringsBackItsEntriesFiltersAndNotesAndTarArchivesOpen()
        {
            var logFile = Open(Copy("app.log"));
            Click("btnFilterError");
            viewer.Controller.Select(logFile);
            BookmarkWithNote(3, "the failure");
            var zip = Path.Combine(folder, "analysis.zip");
            SaveAs(zip);
            Click("btnArchive");
            Click("btnCloseAll");

            var restored = Open(zip);
            // Restoring the zip loads the log asynchronously; the wait covers the bookmark too.
            WaitFor(() => !restored.Loading && viewer.Workspace.Bookmarks.Items.Count == 1);
            Assert.Equal("app.log", restored.Name);
            Assert.Equal(6, restored.Items.Count);
            Assert.Equal("Error", restored.Filters.Single().Name);
            Assert.Equal("the failure", restored.Items[3].Note);

            // A gzipped tar opens as its inner log, and the status bar names the entry being read.
            var tar = Open(Data("sample.tar.gz"));
            Assert.Equal("inner.log", tar.Name);
            Assert.Equal(2, tar.Items.Count);
            Assert.Contains("Reading inner.log", StatusText);
        }

        [Fact]
        public void ALogGoesInACategoryThatTheTreeShows()
        {
            var logFile = Open(Copy("app.log"));
            // The category name is queued before "Add Category..." prompts for it.
            AnswerText("Servers");
            ChooseInMenu("btnSetCategory", "Add Category...");
            Assert.Equal("Servers", logFile.Category);
            Assert.Contains("Servers", AppSettings.Current.Categories);
            // The tree shows the category in parentheses after the log name.
            Assert.Equal("app.log (Servers)", All(viewer).OfType<DevExpress.XtraTreeList.TreeList>().Single().Nodes[0].GetDisplayText("Name"));
        }
    }
}
