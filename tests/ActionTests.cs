/*
 * Drives the main window through its toolbar buttons against a fresh copy of the sample log and
 * checks what changes. Tailing appended lines feeds an error filter that has a notification and a
 * bookmark rule. The graph button toggles a report of counts per level and interval. A time offset
 * shifts every date, including those seen by a filter built before it. Each test copies the log
 * first, so appending and offsetting never touch the shared sample.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Veltevik.LogViewer.Log;
using Xunit;

namespace Veltevik.Tests
{
    /// <summary>
    /// Notifications, rules, reports and time offsets on the sample log.
    /// </summary>
    [Collection("Main window")]
    public class ActionTests : MainWindowTests
    {
        /// <summary>
        /// One ERROR line in the sample's format; appending it makes the seventh entry, index 6,
        /// which both the error filter and the rule must pick up.
        /// </summary>
        private const string Error = "2026-12-01 10:00:05,000 [9] ERROR App.Main - Stopped\n";

        [Fact]
        public void ANotifiedFilterReportsTailedEntriesAndABookmarkRuleMarksThem()
        {
            var path = Copy("app.log");
            var logFile = Open(path);
            Click("btnTailChanges");
            Click("btnFilterError");
            Click("btnNotifications");
            Answer<Windows.Common.Controls.ChoiceDialog>(dialog =>
            {
                Named<CheckedListBox>(dialog, "choices").SetItemChecked(0, true);
                Named<DevExpress.XtraEditors.SimpleButton>(dialog, "btnOk").PerformClick();
            });
            Click("btnRules");
            // Before any tailing only entry 3 is an error, so the rule bookmarks just that one.
            Assert.Equal(new[] { 3 }, viewer.Workspace.Bookmarks.Items.Select(i => i.Index));

            File.AppendAllText(path, Error);
            // Tailing runs in the background, so wait until the appended line has been read before
            // checking the status text and bookmarks.
            WaitFor(() => logFile.Items.Count == 7);
            Assert.Contains("app.log / Error: 1 new entry: Stopped", StatusText);
            Assert.Equal(new[] { 3, 6 }, viewer.Workspace.Bookmarks.Items.Select(i => i.Index));

            // A second click removes the notification, so the next appended line reports the
            // removal instead of a new entry.
            Click("btnNotifications");
            File.AppendAllText(path, Error);
            WaitFor(() => logFile.Items.Count == 8);
            Assert.Contains("The notification was removed.", StatusText);
        }

        [Fact]
        public void AReportCountsTheViewsEntriesPerLevelAndInterval()
        {
            Open(Copy("app.log"));
            Click("btnGraph");
            var report = Application.OpenForms.OfType<Counting.ReportForm>().Single();
            // The five level counts add up to 1+2+1+1+1 = 6, the same total the time intervals
            // give below.
            Assert.Equal(new[] { 1, 2, 1, 1, 1 }, report.Levels.Select(l => l.Value));
            Assert.Equal(6, report.Times.Sum(t => t.Value));
            Click("btnAllErrors");
            // The open report follows the current view: after the all-errors filter it counts 3
            // entries.
            Assert.Equal(3, report.Levels.Sum(l => l.Value));
            // A second click on the graph button closes the report rather than opening another.
            Click("btnGraph");
            Assert.Empty(Application.OpenForms.OfType<Counting.ReportForm>());
        }

        [Fact]
        public void ATimeOffsetShiftsTheLogsDatesAndItsFilters()
        {
            var logFile = Open(Copy("app.log"));
            Grid.CurrentCell = Grid[0, 5];
            Click("btnDateAfter");
            var after = (Filter)viewer.Controller.Selection;
            // The new filter took the selection, so the log itself is selected again before the
            // offset is entered.
            viewer.Controller.Select(logFile);
            Enter("btnTimeOffset", "+01:00:00");
            // The first entry's 10:00:00 plus +01:00:00 gives 11:00:00.
            Assert.Equal(new DateTime(2026, 12, 1, 11, 0, 0), logFile.Items[0].Date);
            Assert.Equal(6, after.Items.Count);
            Assert.Equal("2026-12-01 11:00:00.000", Grid.MainView.GetRowCellValue(0, "Date") is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss.fff") : null);

            string message = null;
            // Answers are queued before the click: the prompt gets "an hour", which fails to parse
            // as a time span, and the message box hands its text to the assertion.
            AnswerText("an hour");
            AnswerMessage(text => message = text);
            Click("btnTimeOffset");
            Assert.Contains("not a time span", message);
        }
    }
}
