/*
 * Covers merging open logs and filters into an in-memory log. Entries of the sources are
 * interleaved by time, each row keeps the name of its source, and the merge can jump back to a
 * source entry, change its sources and outlive them. OpenBoth must run first: it opens a copy of
 * one.log and writes two.log with two entries. Choose checks the named items in the choice dialog
 * before its command is clicked.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Veltevik.LogViewer.Log;
using Xunit;

namespace Veltevik.Tests
{
    /// <summary>
    /// Merges of the sample log with a log whose entries fall between the sample's.
    /// </summary>
    [Collection("Main window")]
    public class MergeTests : MainWindowTests
    {
        /// <summary>
        /// Set by OpenBoth and compared with the merge's Sources and with the selection.
        /// </summary>
        private LogFile one;
        private LogFile two;

        private void OpenBoth()
        {
            one = Open(Copy("one.log"));
            var path = Path.Combine(folder, "two.log");
            // The half-second times put these two lines between entries of one.log, which is why
            // the Log column shows two.log at rows 2 and 6.
            File.WriteAllLines(path, new[]
            {
                "2026-12-01 10:00:00,500 [2] INFO  Other.Main - Other started",
                "2026-12-01 10:00:03,500 [2] ERROR Other.Main - Other failed",
            });
            two = Open(path);
        }

        /// <summary>
        /// Runs the command and checks the views named in its dialog; then reads the program's
        /// message, when one is expected.
        /// </summary>
        private string Choose(string command, bool message, params string[] texts)
        {
            string text = null;
            Answer<Windows.Common.Controls.ChoiceDialog>(dialog =>
            {
                // The message handler is registered inside the dialog's handler, so it is in place
                // for the message that follows OK.
                if (message)
                    AnswerMessage(t => text = t);
                var list = Named<CheckedListBox>(dialog, "choices");
                // Every item is set, checked or cleared, so a check the dialog already holds does
                // not carry over.
                for (var i = 0; i < list.Items.Count; i++)
                    list.SetItemChecked(i, texts.Contains(list.GetItemText(list.Items[i])));
                Named<SimpleButton>(dialog, "btnOk").PerformClick();
            });
            Click(command);
            return text;
        }

        [Fact]
        public void AMergeHoldsTheEntriesOfItsSourcesInTimeOrderAndFindsTheirOrigin()
        {
            OpenBoth();
            Choose("btnMerge", false, "one.log", "two.log");
            var merge = (LogFileInMemory)viewer.CurrentLogFile;
            // Eight rows: six entries from one.log and two from two.log.
            Assert.Equal(8, Grid.RowCount);
            Assert.Equal(new[] { "one.log", "one.log", "two.log", "one.log", "one.log", "one.log", "two.log", "one.log" },
                Enumerable.Range(0, 8).Select(r => Grid.MainView.GetRowCellValue(r, "Log")));
            Assert.Equal("Log", Grid.MainView.Columns[0].FieldName);

            Click("btnFilterError");
            // The Error filter on the merge keeps one entry from each source.
            Assert.Equal(new[] { "one.log", "two.log" }, ((Filter)viewer.Controller.Selection).Items.Select(i => i.Log));
            viewer.Controller.Select(merge);

            // Row 6 holds the second two.log entry; Go to Root selects two.log with that entry at
            // index 1.
            Grid.CurrentCell = Grid[1, 6];
            Click("btnGotoRoot");
            Assert.Same(two, viewer.Controller.Selection);
            Assert.Equal(1, Grid.SelectedItems.Single().Index);

            viewer.Controller.Select(merge);
            // Choosing only one log is refused with a message, and the merge keeps both of its
            // sources.
            Assert.Contains("at least two", Choose("btnMergeFiles", true, "one.log"));
            Assert.Equal(new object[] { one, two }, merge.Sources);
        }

        [Fact]
        public void FiltersMergeAndAMergeOutlivesItsSourceFiles()
        {
            OpenBoth();
            Click("btnFilterError");
            viewer.Controller.Select(one);
            Click("btnFilterError");
            Choose("btnMergeFilters", false, "one.log / Error", "two.log / Error");
            var merge = (LogFileInMemory)viewer.CurrentLogFile;
            // The merged filters hold entry 3 of one.log before entry 1 of two.log, ordered by
            // time.
            Assert.Equal(new[] { 3, 1 }, merge.Items.Select(i => i.Index));

            // With the sources closed, the merge is the only tree node left and stays selected; a
            // reload still gives its two rows.
            Click("btnCloseSourceLogs");
            Assert.Equal(new[] { merge }, viewer.Controller.TreeNodes.Children);
            Assert.Same(merge, viewer.Controller.Selection);
            Click("btnReload");
            Assert.Equal(2, Grid.RowCount);
        }

        [Fact]
        public void MergeLogFileChangesTheSourcesOfTheSelectedMerge()
        {
            OpenBoth();
            Choose("btnMerge", false, "one.log", "two.log");
            var merge = (LogFileInMemory)viewer.CurrentLogFile;
            var three = Open(Copy("three.log"));
            viewer.Controller.Select(merge);
            // Choosing three.log in place of two.log swaps the merge's sources, and the grid then
            // shows 12 rows.
            Choose("btnMergeFiles", false, "one.log", "three.log");
            Assert.Equal(new object[] { one, three }, merge.Sources);
            Assert.Equal(12, Grid.RowCount);
        }
    }
}
