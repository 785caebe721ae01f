/*
 * Follows the sample log while it grows, is emptied and is deleted. The first test checks that
 * appended entries reach an error filter, a filter tail, a session and a merge that all existed
 * before the entries arrived, and that tailing can be switched off. Appended adds one ERROR and
 * one INFO line after the six sample entries, so they take indices 6 and 7.
 */
using System;
using System.IO;
using System.Linq;
using Veltevik.LogViewer.Log;
using Xunit;

namespace Veltevik.Tests
{
    /// <summary>
    /// Tailing the sample log while lines are appended to it, and while it rolls over or goes.
    /// </summary>
    [Collection("Main window")]
    public class TailTests : MainWindowTests
    {
        private const string Appended =
            "2026-12-01 10:00:05,000 [9] ERROR App.Main - Stopped\n" +
            "2026-12-01 10:00:06,000 [9] INFO  App.Main - Gone\n";

        [Fact]
        public void ATailedLogTakesAppendedEntriesIntoItsFiltersSessionsAndMerges()
        {
            var path = Copy("app.log");
            var logFile = Open(path);
            Click("btnFilterError");
            viewer.Controller.Select(logFile);
            // The workspace panel's Filter Tail.
            Named<System.Windows.Forms.Button>(viewer, "command0").PerformClick();
            // The command selects the view it creates, which is read from Selection; the log is
            // selected again before each following command.
            var tail = (Filter)viewer.Controller.Selection;
            viewer.Controller.Select(logFile);
            Click("btnSession");
            var session = (Filter)viewer.Controller.Selection;
            var merge = viewer.Controller.Merge(new object[] { logFile });
            viewer.Controller.Select(logFile);
            Click("btnAutoScroll");
            // Auto scroll is switched on first, so the grid follows the last appended entry.
            Click("btnTailChanges");
            Assert.True(logFile.Tailing);
            // The filter tail starts empty and only takes entries appended after it was made.
            Assert.Empty(tail.Items);

            File.AppendAllText(path, Appended);
            // The 6 sample entries plus the 2 appended ones.
            WaitFor(() => logFile.Items.Count == 8);
            // The error filter keeps its earlier match at 3 and gains the new ERROR at 6.
            Assert.Equal(new[] { 3, 6 }, logFile.Filters[0].Items.Select(i => i.Index));
            Assert.Equal(new[] { 6, 7 }, tail.Items.Select(i => i.Index));
            Assert.Equal(new[] { 6, 7 }, session.Items.Select(i => i.Index));
            Assert.Equal(8, merge.Items.Count);
            Assert.StartsWith("Records: 8", StatusText);
            // Auto scroll leaves the last entry, index 7, selected.
            Assert.Equal(7, Grid.SelectedItems.Single().Index);

            // A second click on btnSession closes the session.
            Click("btnSession");
            Assert.False(viewer.Controller.IsOpen(session));
            Click("btnTailChanges");
            Assert.False(logFile.Tailing);
        }

        [Fact]
        public void ARolledFileIsReadAgainAndADeletedOneStopsTheTail()
        {
            var path = Copy("app.log");
            var logFile = Open(path);
            Click("btnTailChanges");
            // Emptying the file counts as a roll-over: the entries go, and the same LogFile then
            // reads the new content.
            File.WriteAllText(path, "");
            WaitFor(() => logFile.Items.Count == 0 && !logFile.Loading);
            File.WriteAllText(path, Appended);
            // Only the two lines written after the roll-over are in the file.
            WaitFor(() => logFile.Items.Count == 2);
            Assert.Contains(logFile, viewer.Controller.TreeNodes.Children);
            Assert.Contains("app.log rolled over", StatusText);

            string message = null;
            AnswerMessage(text => message = text);
            // Deleting the file produces a message and ends the tail.
            File.Delete(path);
            WaitFor(() => message != null);
            Assert.Contains("app.log was deleted", message);
            Assert.False(logFile.Tailing);
        }
    }
}
