/*
 * Works the Filter tab's commands and dialogs against copies of the sample logs. Checks the filter
 * tree, each filter's entries, the grid and the status text. A new filter is a node below
 * whichever view is selected, so most tests reselect the log file between commands to make the
 * next filter a sibling rather than a child. The dialogs are modal: each Answer handler is
 * registered before the click that opens its dialog, and it fills in and applies the form while
 * the form is shown. The last test calls FilterQuery, PatternMatcher and FilterDefinition
 * directly, without the window.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.TextFilters;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using Veltevik.LogViewer.Controls;
using Veltevik.LogViewer.Controls.LogGrid;
using Veltevik.LogViewer.Controls.NavBar;
using Veltevik.LogViewer.Filters;
using Veltevik.LogViewer.Log;
using Xunit;

namespace Veltevik.Tests
{
    /// <summary>
    /// Filters made with the Filter tab's commands and their dialogs, on the sample log: six
    /// entries of threads 1, 1, 4, 4, 7, 1 at 10:00:00, :00.25, :01, :02.5, :03 and :04.
    /// </summary>
    [Collection("Main window")]
    public class FilterTests : MainWindowTests
    {
        /// <summary>
        /// The cast throws if a log file rather than a filter is selected.
        /// </summary>
        private Filter Current => (Filter)viewer.Controller.Selection;

        /// <summary>
        /// Gives the sample's timestamps as seconds after its first entry. For example, At(2.5) is
        /// the fourth entry and At(4) the last.
        /// </summary>
        private static DateTime At(double seconds) => new DateTime(2026, 12, 1, 10, 0, 0).AddSeconds(seconds);

        /// <summary>
        /// Clicking Apply closes a dialog only when its input is accepted. A refused Apply leaves
        /// it visible, and the tests use that as the sign of refusal.
        /// </summary>
        private void Apply(Form form) => Named<SimpleButton>(form, "btnApply").PerformClick();

        [Fact]
        public void LevelFiltersAreNodesBelowTheSelectedViewAndFollowTheirLog()
        {
            var path = Copy("app.log");
            var logFile = Open(path);

            // Only one entry is ERROR, so the new filter has one row and the status bar counts a
            // single error.
            Click("btnFilterError");
            var error = Current;
            Assert.Equal("Error", error.Name);
            Assert.Same(error, logFile.Filters.Single());
            Assert.Same(error, viewer.LogIndex.FocusedValue);
            Assert.Equal(1, Grid.RowCount);
            Assert.StartsWith("Records: 1   Debug: 0   Info: 0   Warn: 0   Error: 1", StatusText);

            // Made while the Error filter is selected, so it becomes that filter's child and sees
            // only its one entry.
            Click("btnAllErrors");
            Assert.Same(error, Current.Parent);
            Assert.Equal("Warn | Error | Fatal", Current.Name);
            Assert.Single(Current.Items);

            // With the log reselected, the same command makes a top-level filter holding one WARN,
            // one ERROR and one FATAL entry.
            viewer.Controller.Select(logFile);
            Click("btnAllErrors");
            Assert.Equal(new[] { "WARN", "ERROR", "FATAL" }, Current.Items.Select(i => i.Level));

            // Appends a seventh line at level ERROR. Reload must rerun every filter down the tree,
            // so both the Error filter and its child then hold two entries.
            File.AppendAllText(path, "2026-12-01 10:00:05,000 [9] ERROR App.Main - Stopped" + Environment.NewLine);
            Click("btnReload");
            WaitFor(() => !logFile.Loading);
            Assert.Equal(2, error.Items.Count);
            Assert.Equal(2, error.Filters.Single().Items.Count);
            // The grid now shows the top-level issue filter: its three entries plus the new one.
            Assert.Equal(4, Grid.RowCount);

            viewer.Controller.Select(logFile);
            Click("btnClose");
            // Closing the log also removes every grid bound to it.
            Assert.DoesNotContain(All(viewer).OfType<LogItemGrid>(), g => g.LogFile == logFile);
        }

        /// <summary>
        /// Queues the list-filter dialog's answer, which types the query, optionally ticks one
        /// option and applies. It then clicks the button that opens that dialog.
        /// </summary>
        private void MakeListFilter(string button, string query, string check = null)
        {
            Answer<CreateListFilter>(form =>
            {
                Named<TextEdit>(form, "txtSearch").Text = query;
                if (check != null)
                    Named<CheckEdit>(form, check).Checked = true;
                Apply(form);
            });
            Click(button);
        }

        [Fact]
        public void ListFiltersKeepTheValuesOfTheirQueryAsExcludeOrSeparateFilters()
        {
            var logFile = Open(Copy("app.log"));

            MakeListFilter("btnFilterByThread", "4");
            Assert.Equal("Thread: 4", Current.Name);
            // Entries 2 and 3 are the two entries of thread 4.
            Assert.Equal(2, Current.Items.Count);

            viewer.Controller.Select(logFile);
            // The wildcard matches App.Worker despite the case difference. Excluding it leaves 4
            // of the 6 entries.
            MakeListFilter("btnFilterByLogger", "app.w*", "chkExclude");
            Assert.Equal("Not Logger: app.w*", Current.Name);
            Assert.DoesNotContain(Current.Items, i => i.Logger == "App.Worker");
            Assert.Equal(4, Current.Items.Count);

            viewer.Controller.Select(logFile);
            // Separate makes one filter for each term, in query order. Skip(2) passes over the two
            // filters made earlier.
            MakeListFilter("btnFilterByLogLevel", "INFO | DEBUG", "chkSeparate");
            Assert.Equal(new[] { "Level: INFO", "Level: DEBUG" }, logFile.Filters.Skip(2).Select(f => f.Name));
            Assert.Equal(new[] { 2, 1 }, logFile.Filters.Skip(2).Select(f => f.Items.Count));
        }

        [Fact]
        public void DateFiltersKeepARangeATailOrAPointAndRefuseAnEndBeforeTheStart()
        {
            var logFile = Open(Copy("app.log"));
            var refused = false;
            Answer<DateFilterForm>(form =>
            {
                // The end comes before the start, so Apply refuses and the dialog stays visible.
                // The corrected range is applied next.
                All(form).OfType<RangeTimeEditor>().Single().SetRange(At(3), At(1));
                Apply(form);
                refused = form.Visible;
                All(form).OfType<RangeTimeEditor>().Single().SetRange(At(1), At(3));
                Apply(form);
            });
            Click("btnFilterByTime");
            Assert.True(refused);
            // The range is inclusive at both ends: 1 s to 3 s keeps the entries at 1, 2.5 and 3.
            Assert.Equal(new[] { At(1), At(2.5), At(3) }, Current.Items.Select(i => i.Date));

            viewer.Controller.Select(logFile);
            Answer<DateFilterForm>(form =>
            {
                // Tab 1 holds the tail editor. One second back from the last entry at 4 s keeps
                // the entries at 3 and 4.
                Named<XtraTabControl>(form, "tabFilterType").SelectedTabPageIndex = 1;
                All(form).OfType<TailTimeEditor>().Single().SetValue(TimeSpan.FromSeconds(1));
                Apply(form);
            });
            Click("btnFilterByTime");
            Assert.Equal(new[] { At(3), At(4) }, Current.Items.Select(i => i.Date));

            viewer.Controller.Select(logFile);
            Answer<DateFilterForm>(form =>
            {
                // Tab 2 holds the point-in-time editor. With these flags, the filter keeps the
                // entries at or before 0.25 s.
                Named<XtraTabControl>(form, "tabFilterType").SelectedTabPageIndex = 2;
                All(form).OfType<PointInTimeEditor>().Single().SetDateTime(At(0.25), true, true);
                Apply(form);
            });
            Click("btnFilterByTime");
            Assert.Equal(new[] { At(0), At(0.25) }, Current.Items.Select(i => i.Date));
            // All three date filters sit at the top level, because the log was reselected before
            // each one.
            Assert.Equal(3, logFile.Filters.Count);
        }

        [Fact]
        public void TextFiltersSearchTheirColumnAndAnInvalidExpressionCreatesNothing()
        {
            var logFile = Open(Copy("app.log"));
            var messages = 0;
            var stayedOpen = false;
            Answer<TextFilterForm>(form =>
            {
                // "job (" is not a valid regular expression. Apply shows one message box, which
                // the nested handler closes, and the dialog stays open with no filter made.
                Named<ComboBoxEdit>(form, "cboSearch").Text = "job (";
                Named<CheckEdit>(form, "chkIsRegex").Checked = true;
                Answer<Form>(box => { messages++; box.Close(); });
                Apply(form);
                stayedOpen = form.Visible;
                form.Close();
            });
            Click("btnFilterBySearch");
            Assert.Equal(1, messages);
            Assert.True(stayedOpen);
            Assert.Empty(logFile.Filters);

            Answer<TextFilterForm>(form =>
            {
                Named<ComboBoxEdit>(form, "cboSearch").Text = @"job \d+";
                Named<CheckEdit>(form, "chkIsRegex").Checked = true;
                // Limits the search to the Message column, so only the ERROR entry whose message
                // mentions a job number matches.
                Named<ComboBoxEdit>(form, "cboColumn").SelectedItem = "Message";
                Apply(form);
            });
            Click("btnFilterBySearch");
            Assert.Equal(@"Message: job \d+", Current.Name);
            Assert.Equal("ERROR", Current.Items.Single().Level);
            // The applied pattern is stored last among the recent filters.
            Assert.Equal(@"job \d+", LogViewer.Settings.AppSettings.Current.RecentFilters.Last().Text);
        }

        [Fact]
        public void InstantExcludeAndAutoFiltersNeedNoDialog()
        {
            var logFile = Open(Copy("app.log"));
            // Column 1 of row 3 is a thread-4 cell. DoEvents lets pending window messages run, so
            // the current cell is in place before the instant filter reads it.
            Grid.CurrentCell = Grid[1, 3];
            Application.DoEvents();
            Click("btnInstantFilter");
            Assert.Equal("Thread: 4", Current.Name);
            Assert.Equal(2, Current.Items.Count);

            viewer.Controller.Select(logFile);
            Grid.CurrentCell = Grid[4, 3];
            Application.DoEvents();
            var text = All(viewer).OfType<Selection.LogItemTextBox>().Single();
            text.Select(text.Text.IndexOf("Job 42"), "Job 42".Length);
            // OnSelectionChanged is protected, so it is invoked by reflection to make the selected
            // words known before Exclude This runs.
            typeof(RichTextBox).GetMethod("OnSelectionChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(text, new object[] { EventArgs.Empty });
            Click("btnExcludeThis");
            Assert.Equal("Not Job 42", Current.Name);
            // Excluding "Job 42" leaves 5 of the 6 entries.
            Assert.Equal(5, Current.Items.Count);

            // Find Column puts a text box over each grid column. Typing "app.m" into the Logger
            // box narrows the rows to two. The second click removes the boxes and restores the
            // filter's five rows.
            Click("btnFindColumn");
            All(Grid).OfType<TextBox>().Single(b => ((GridColumn)b.Tag).FieldName == "Logger").Text = "app.m";
            Assert.Equal(2, Grid.RowCount);
            Click("btnFindColumn");
            Assert.Empty(All(Grid).OfType<TextBox>());
            Assert.Equal(5, Grid.RowCount);
        }

        [Fact]
        public void EditAndInvertChangeTheRuleAndTheEntriesOfAFilter()
        {
            var logFile = Open(Copy("app.log"));
            Click("btnFilterError");
            // Edit reopens the list dialog for the selected Error filter. The new query changes
            // that filter's name and entries in place, so there is still only one filter.
            MakeListFilter("btnEditFilter", "Error | Fatal");
            Assert.Equal("Error | Fatal", logFile.Filters.Single().Name);
            Assert.Equal(2, Grid.RowCount);

            // Invert makes a new "Not" filter holding the other four entries. The detail box shows
            // the message of the row it selects.
            Click("btnInvertFilter");
            Assert.Equal("Not Error | Fatal", Current.Name);
            Assert.Equal(4, Current.Items.Count);
            Assert.StartsWith("Records: 4", StatusText);
            Assert.Contains(Grid.SelectedItems.Single().Message, All(viewer).OfType<Selection.LogItemTextBox>().Single().Text);
        }

        [Fact]
        public void ClosingAFilterClosesThoseBelowItAndCloseAllFiltersKeepsTheFiles()
        {
            var one = Open(Copy("one.log"));
            Click("btnAllErrors");
            var issues = Current;
            Click("btnFilterError");
            viewer.Controller.Select(issues);
            // Closing the top filter also closes the Error filter below it. The log file becomes
            // the selection, and its grid stays.
            Click("btnClose");
            Assert.Empty(one.Filters);
            Assert.Same(one, viewer.Controller.Selection);
            Assert.Single(All(viewer).OfType<LogItemGrid>(), g => g.LogFile == one);

            var two = Open(Copy("two.log"));
            Click("btnFilterInfo");
            viewer.Controller.Select(one);
            Click("btnFilterInfo");
            // Removes the filters of every open log but leaves both files in the tree, in their
            // opening order.
            Click("btnCloseFilters");
            Assert.Empty(one.Filters.Concat(two.Filters));
            Assert.Equal(new[] { one, two }, viewer.Controller.TreeNodes.Children);
        }

        [Fact]
        public void PasteMakesTheCopiedOrCutFilterTreeAgainBelowAnotherView()
        {
            var one = Open(Copy("one.log"));
            // Nothing has been copied yet, so paste adds nothing.
            Click("btnPasteFilter");
            Assert.Empty(one.Filters);

            Click("btnAllErrors");
            var issues = Current;
            Click("btnFilterError");
            viewer.Controller.Select(issues);
            // Copy takes the selected filter together with its Error child. two.log gains an extra
            // ERROR line, and the pasted filters rerun on two.log's own entries, holding 4 issue
            // entries and 2 errors.
            Click("btnCopyFilter");
            var path = Copy("two.log");
            File.AppendAllText(path, "2026-12-01 10:00:05,000 [9] ERROR App.Main - Stopped" + Environment.NewLine);
            var two = Open(path);
            Click("btnPasteFilter");
            var pasted = two.Filters.Single();
            Assert.Same(pasted, Current);
            Assert.Equal(4, pasted.Items.Count);
            Assert.Equal(2, pasted.Filters.Single(f => f.Name == "Error").Items.Count);

            // Cut removes the pasted tree from two.log. Pasting it on one.log adds a second copy
            // beside the original.
            Click("btnCutFilter");
            Assert.Empty(two.Filters);
            viewer.Controller.Select(one);
            Click("btnPasteFilter");
            Assert.Equal(new[] { "Warn | Error | Fatal", "Warn | Error | Fatal" }, one.Filters.Select(f => f.Name));
        }

        [Fact]
        public void BackForwardFindInParentAndTheNavigationBarWalkTheViews()
        {
            var logFile = Open(Copy("app.log"));
            Click("btnAllErrors");
            var issues = Current;
            Click("btnFilterError");
            var error = Current;
            Grid.CurrentCell = Grid[0, 0];
            // Going to the parent keeps the selected entry: the ERROR row stays selected in the
            // issue filter, and at the root it is entry 3.
            Click("btnGotoParent");
            Assert.Same(issues, viewer.Controller.Selection);
            Assert.Equal("ERROR", Grid.SelectedItems.Single().Level);
            Click("btnGotoRoot");
            Assert.Same(logFile, viewer.Controller.Selection);
            Assert.Equal(3, Grid.SelectedItems.Single().Index);

            // The history goes back through issues, then error, and Forward returns to issues.
            Click("btnBack");
            Assert.Same(issues, viewer.Controller.Selection);
            Click("btnBack");
            Assert.Same(error, viewer.Controller.Selection);
            Click("btnForward");
            Assert.Same(issues, viewer.Controller.Selection);

            var bar = All(viewer).OfType<NavBarControl>().Single();
            // Clicks the bar at x = 5, in the middle of one of four equal bands counted from the
            // top. y is height × (2·zone + 1) / 8, so zone 3 is clicked at 7/8 of the height.
            Action<int> clickZone = zone => typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(bar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, bar.Height * (2 * zone + 1) / 8, 0) });
            // Zone 3 moves to the child view and zone 0 to the parent view.
            clickZone(3);
            Assert.Same(error, viewer.Controller.Selection);
            clickZone(0);
            Assert.Same(issues, viewer.Controller.Selection);
            viewer.Controller.Select(logFile);
            Grid.CurrentCell = Grid[0, 0];
            // On the log with row 0 current, zone 2 steps forward to entry 2 and then to entry 3,
            // and zone 1 steps back to entry 2.
            clickZone(2);
            Assert.Equal(2, Grid.SelectedItems.Single().Index);
            clickZone(2);
            Assert.Equal(3, Grid.SelectedItems.Single().Index);
            clickZone(1);
            Assert.Equal(2, Grid.SelectedItems.Single().Index);
        }

        [Fact]
        public void DateCommandsFilterAroundTheSelectedEntriesAndTwoAreNeededForARange()
        {
            var logFile = Open(Copy("app.log"));
            Grid.CurrentCell = Grid[0, 2];
            // Date After from entry 2, at 1 s, keeps that entry and every later one.
            Click("btnDateAfter");
            Assert.Equal(new[] { At(1), At(2.5), At(3), At(4) }, Current.Items.Select(i => i.Date));
            Answer<DateFilterForm>(form =>
            {
                // Editing through the date dialog turns it into an at-or-before-3 s filter,
                // keeping the first five entries.
                All(form).OfType<PointInTimeEditor>().Single().SetDateTime(At(3), true, true);
                Apply(form);
            });
            Click("btnEditFilter");
            Assert.Equal(new[] { At(0), At(0.25), At(1), At(2.5), At(3) }, Current.Items.Select(i => i.Date));

            viewer.Controller.Select(logFile);
            Grid.ClearSelection();
            Grid.Rows[1].Selected = true;
            // With one row selected, Date Between only reports the selection and makes no filter.
            Assert.Contains("(1 selected)", MessageOf("btnDateBetween"));
            Assert.Single(logFile.Filters);
            Grid.Rows[4].Selected = true;
            // Rows 1 and 4 are at 0.25 s and 3 s, so the elapsed time is 3 − 0.25 = 2.75 s.
            Assert.Contains("Elapsed time: 00:00:02.7500000", MessageOf("btnDateElapsed"));
            Click("btnDateBetween");
            // The range is inclusive, from 0.25 s to 3 s.
            Assert.Equal(new[] { At(0.25), At(1), At(2.5), At(3) }, Current.Items.Select(i => i.Date));
            // Run inside the range filter, Date Before keeps only the entry at 0.25 s.
            Click("btnDateBefore");
            Assert.Equal(new[] { At(0.25) }, Current.Items.Select(i => i.Date));
        }

        [Fact]
        public void FilterAllBetweenRunsFromTheRowMenuOfARightClickOnOneOfTwoSelectedRows()
        {
            Open(Copy("app.log"));
            Grid.ClearSelection();
            Grid.Rows[1].Selected = true;
            Grid.Rows[4].Selected = true;
            // A right-click on row 4's cell is simulated through the grid's protected mouse
            // handlers. Both selected rows must stay selected afterwards.
            var cell = Grid.GetCellDisplayRectangle(1, 4, false);
            var click = new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0);
            foreach (var method in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(DataGridView).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Grid, new object[] { click });
            Assert.Equal(2, Grid.SelectedItems.Count);
            // The row menu is a private field of the viewer, read by reflection. It is closed
            // before its item is clicked.
            var menu = (DevExpress.XtraBars.PopupMenu)typeof(LogViewer.Viewer.LogViewer).GetField("bookmarkMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewer);
            Assert.True(menu.Visible);
            menu.Close();
            menu.ItemLinks.Single(l => l.Caption == "Filter All Between").Item.PerformClick();
            Assert.Equal(new[] { At(0.25), At(1), At(2.5), At(3) }, Current.Items.Select(i => i.Date));
        }

        [Fact]
        public void QueriesAndPatternsMatchAsTheirOptionsSay()
        {
            // Terms are separated by "|" and each must match the whole value, ignoring case.
            // "main" matches "Main" but not "App.Main", while "app.w*" matches "App.Worker".
            var query = FilterQuery.Parse("main | app.w*");
            Assert.True(query.IsMatch("Main"));
            Assert.True(query.IsMatch("App.Worker"));
            Assert.False(query.IsMatch("App.Main"));
            // For this input, with true, the extracted text is "!app.w*".
            Assert.Equal("!app.w*", FilterQuery.ExtractPatterns(" !main | app.w*", true));
            // A trailing empty term does not count as a second term.
            Assert.False(FilterQuery.HasMultipleTerms("main | "));

            // With these flags, "JOB" is found in "a job failed" despite the case difference.
            // Setting the first flag instead makes the same search fail, and with the second flag
            // set "job" does not match inside "jobs".
            Assert.True(new PatternMatcher("JOB", false, true, false, null).IsMatch("a job failed"));
            Assert.False(new PatternMatcher("JOB", true, false, false, null).IsMatch("a job failed"));
            Assert.False(new PatternMatcher("job", false, true, false, null).IsMatch("jobs"));
            // "?" stands for one character and "*" for any run of characters, and a match may
            // start inside the text.
            Assert.True(FilterDefinition.WildcardMatcher("j?b*d", false, false, null).IsMatch("the job failed"));
            // With all three flags clear, the dot is taken literally, so "abc" does not match.
            Assert.False(new PatternMatcher("a.c", false, false, false, null).IsMatch("abc"));
        }
    }
}
