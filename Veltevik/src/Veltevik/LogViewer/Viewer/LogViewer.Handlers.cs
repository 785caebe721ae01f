using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using App.TextFilters;
using Veltevik.LogViewer.Common;
using Veltevik.LogViewer.Files;
using Veltevik.LogViewer.Filters;
using Veltevik.LogViewer.Log;
using Veltevik.LogViewer.Plugins;
using CommandSettingsUi;
using System.Diagnostics;
using Veltevik.LogViewer.Settings;
using Veltevik.LogViewer.Settings.Sets;
using SavedWorkspace = Veltevik.LogViewer.Util.Workspace;
using Veltevik.LogViewer.Util.Syntax;
using Veltevik.Windows.Common.Util;
using Veltevik.Windows.Common.Controls;

namespace Veltevik.LogViewer.Viewer {

    /// <summary>
    /// The main window's handlers and the members its other parts call.</summary>
    internal sealed partial class LogViewer {

        private readonly AppSettings appSettings = AppSettings.Current;
        private readonly Dictionary<LogFile, Controls.LogGrid.LogItemGrid> logGrids = new Dictionary<LogFile, Controls.LogGrid.LogItemGrid>();

        /// <summary>
        /// The designer's name for the hidden notification column, HiddenTreeColumn.</summary>
        private TreeListColumn treeColModifierActions {
            get { return HiddenTreeColumn; }
            set { HiddenTreeColumn = value; }
        }

        /// <summary>
        /// True while the viewer is busy with work that a command must not interrupt.</summary>
        internal bool IsBusy() {
            return isBusy;
        }

        /// <summary>
        /// Brings the window back from the taskbar and in front.</summary>
        public void RestoreWindow() {
            if (WindowState == FormWindowState.Minimized) {
                WindowState = FormWindowState.Normal;
            }
            Activate();
        }

        /// <summary>
        /// Opens the files named, and with processDirectories the files of the folders named.</summary>
        public void OpenFilesAndDirectories(string[] args, bool processDirectories) {
            foreach (var arg in args ?? new string[0]) {
                if (Directory.Exists(arg)) {
                    if (processDirectories) {
                        OpenFilesAndDirectories(Directory.GetFiles(arg), false);
                    }
                } else {
                    OpenFile(new FileInfo(arg));
                }
            }
        }

        /// <summary>
        /// Opens a log file, or the files of an archive, and shows it.</summary>
        private void OpenFile(FileInfo file) {
            if (Basic.ArchiveManagement.IsArchive(file)) {
                DirectoryInfo folder;
                string progress = null;
                Action<string> read = message => progress = message;
                archiveManager.Progress += read;
                try {
                    folder = archiveManager.Extract(file);
                } catch (Exception e) when (e is LogFileLoadException || e is IOException || e is InvalidOperationException) {
                    ShowException(e, null);
                    return;
                } finally {
                    archiveManager.Progress -= read;
                }
                // A saved analysis opens as the workspace it holds.
                var analysis = Path.Combine(folder.FullName, AnalysisFile);
                if (File.Exists(analysis)) {
                    using (var stream = File.OpenRead(analysis)) {
                        OpenWorkspace((SavedWorkspace)new System.Xml.Serialization.XmlSerializer(typeof(SavedWorkspace)).Deserialize(stream), folder.FullName);
                    }
                } else {
                    OpenFilesAndDirectories(Directory.GetFiles(folder.FullName, "*", SearchOption.AllDirectories), false);
                }
                statusNote = progress ?? statusNote;
                UpdateStatus(null, null);
                return;
            }
            Controller.Select(Controller.Open(file));
        }

        /// <summary>
        /// Makes the view, a log file or a filter, the current one: its grid is shown, its node
        /// focused and the status bar shows its counts.</summary>
        private void ShowLog(object view) {
            if (CurrentCounters != null) {
                CurrentCounters.PropertyChanged -= OnCountersChanged;
            }
            currentFilter = view as Filter;
            statusNote = null;
            CurrentLogFile = currentFilter?.LogFile ?? view as LogFile;
            if (CurrentLogFile != null) {
                var grid = CurrentGrid;
                if (grid == null) {
                    grid = new Controls.LogGrid.LogItemGrid { Dock = DockStyle.Fill };
                    grid.SelectedItemsChanged += () => ShowSelection(grid);
                    // The user selecting the last row turns auto-scroll on, another row turns it off.
                    grid.CellMouseClick += (s, e) => autoScroll = e.RowIndex == grid.RowCount - 1;
                    grid.KeyUp += (s, e) => {
                        if (e.KeyCode == Keys.End && e.Modifiers == Keys.None) {
                            // End is Set Auto-Scroll's key.
                            btnAutoScroll_ItemClick(this, null);
                        } else {
                            autoScroll = grid.CurrentCell?.RowIndex == grid.RowCount - 1;
                        }
                    };
                    grid.FindBookmark += OnGridDoubleClick;
                    grid.CellMouseClick += (s, e) => OnGridClick(grid, e);
                    grid.Show(CurrentLogFile, currentFilter?.Items);
                    grid.MainView.OptionsView.ShowAutoFilterRow = autoFilterItem.Checked;
                    grid.Highlights.AddRange(highlightCriteria.Values);
                    if (currentFilter == null) {
                        logGrids.Add(CurrentLogFile, grid);
                    } else {
                        filterGrids.Add(currentFilter, grid);
                    }
                    mainSplitter.Panel1.Controls.Add(grid);
                }
                grid.BringToFront();
                if (mainSplitter.Panel1.ContainsFocus) {
                    // The keys go to the grid shown, not to the one now behind it.
                    grid.Focus();
                }
                ShowWorkspacePanel();
                CurrentCounters.PropertyChanged += OnCountersChanged;
                LogIndex.Select(view);
                ShowSelection(grid);
                Filters.Visited(view);
                ShowReport();
            } else {
                LogStore.Show(new LogItem[0]);
            }
            mainSplitter.Visible = CurrentLogFile != null;
            rightSplitter.Visible = CurrentLogFile == null;
            UpdateStatus(null, null);
            RefreshActions();
        }

        private Filter currentFilter;

        /// <summary>
        /// The current view: a filter, the current log file, or null.</summary>
        internal object CurrentView => (object)currentFilter ?? CurrentLogFile;

        /// <summary>
        /// The items of the current view, or null.</summary>
        private List<LogItem> CurrentItems => currentFilter?.Items ?? CurrentLogFile?.Items;

        private Counting.LogCounters CurrentCounters => currentFilter?.Counters ?? CurrentLogFile?.Counters;

        internal Controls.LogGrid.LogItemGrid CurrentGrid =>
            currentFilter != null ? (filterGrids.TryGetValue(currentFilter, out var filterGrid) ? filterGrid : null)
            : CurrentLogFile != null && logGrids.TryGetValue(CurrentLogFile, out var grid) ? grid : null;

        private void OnCountersChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == nameof(Counting.LogCounters.Records)) {
                UpdateStatus(null, null);
            }
        }

        /// <summary>
        /// A filter of the current view on the level.</summary>
        private void ViewAll(LogLevel level, bool merged) {
            AddLevelFilter(level);
        }

        #region Filters

        /// <summary>
        /// Puts the filters below the current view; the last one becomes the current view.</summary>
        private void AddFilters(params Filter[] filters) {
            var parent = CurrentView;
            if (parent == null) {
                return;
            }
            foreach (var filter in filters) {
                Controller.AddFilter(parent, filter);
            }
        }

        private void AddLevelFilter(params LogLevel[] levels) {
            var filter = new LogFilter();
            filter.Configure(FilterQuery.Join(levels.Select(l => l.ToString())), true, FilterType.LogLevelFilter, nameof(LogItem.LogLevel));
            AddFilters(filter.GetFilter());
        }

        /// <summary>
        /// Lets the user pick values of the filter's field among those of the items, starting
        /// with the selected entry's or, editing, with the filter's own query; gives the filters
        /// made there, or null when the dialog is cancelled.</summary>
        private List<LogFilter> ShowListFilter(LogFilter filter, bool isEdit, List<LogItem> items) {
            var values = items.Select(i => i.ValueOf(filter.Target)).Where(v => !string.IsNullOrEmpty(v)).Distinct().ToList();
            var initial = isEdit ? filter.Text : CurrentGrid.SelectedItems.FirstOrDefault()?.ValueOf(filter.Target);
            // A level filter is shown as a value filter on its field, which the dialog knows.
            var shown = new LogFilter();
            shown.Configure(filter.Text, filter.Include, filter.FilterType == FilterType.LogLevelFilter ? FilterType.ByValueFilter : filter.FilterType, filter.Target);
            using (var form = new CreateListFilter()) {
                form.ConfigureForFilter(isEdit, shown, initial, filter.Target, values);
                if (form.ShowDialog(this) != DialogResult.OK) {
                    return null;
                }
                filter.Configure(shown.Text, shown.Include, filter.FilterType, filter.Target);
                return form.CreateMultipleFilters ? form.createdFilters : new List<LogFilter> { filter };
            }
        }

        private void AddListFilter(FilterType type, string field) {
            if (CurrentItems == null) {
                return;
            }
            var filter = new LogFilter();
            filter.Configure(string.Empty, true, type, field);
            var made = ShowListFilter(filter, false, CurrentItems);
            if (made != null) {
                AddFilters(made.Select(f => f.GetFilter()).ToArray());
            }
        }

        /// <summary>
        /// Lets the user choose a date range, a tail or a point in time, starting with the
        /// settings edited or else with the items' range, the tail from the selected entry to
        /// their end and the selected entry's time; gives the settings chosen, or null when the
        /// dialog is cancelled.</summary>
        private FilterSettings ShowDateFilter(FilterSettings edited, List<LogItem> items) {
            var first = items.Select(i => i.Date).DefaultIfEmpty().Min();
            var last = items.Select(i => i.Date).DefaultIfEmpty().Max();
            var selected = CurrentGrid.SelectedItems.FirstOrDefault()?.Date ?? first;
            var range = edited as RangeFilterTarget;
            if (range == null) {
                range = new RangeFilterTarget();
                range.SetStartDateEnd(first, last);
            }
            var time = edited as TimeFilterTarget;
            var tail = time ?? new TimeFilterTarget(last);
            if (time == null) {
                tail.SetTime(last - selected);
            }
            var mode = time == null ? ViewMode.Range : time.IsPointInTime ? ViewMode.PointInTime : ViewMode.Tail;
            using (var form = new DateFilterForm()) {
                form.Populate(edited != null, range, tail, time != null && time.IsPointInTime ? time : new TimeFilterTarget(selected), mode);
                return form.ShowDialog(this) == DialogResult.OK ? (FilterSettings)form.GetFilter().Settings : null;
            }
        }

        /// <summary>
        /// Lets the user set the text filter's search; true when it was applied.</summary>
        private bool ShowTextFilter(FilterDefinition definition, bool isEdit) {
            using (var form = new TextFilterForm()) {
                form.LoadFilter(isEdit, CurrentGrid.MainView.Columns.Select(c => c.FieldName).ToList(), definition);
                if (form.ShowDialog(this) != DialogResult.OK) {
                    return false;
                }
            }
            AppSettings.Save();
            return true;
        }

        /// <summary>
        /// A filter on the value of the field in the focused entry, with no further input.</summary>
        private void AddInstantFilter(string field) {
            var grid = CurrentGrid;
            if (grid?.CurrentCell == null || !(grid.MainView.GetRow(grid.CurrentCell.RowIndex) is LogItem item)) {
                return;
            }
            var filter = new LogFilter();
            filter.Configure(item.ValueOf(field), true, FilterType.ByValueFilter, field);
            AddFilters(filter.GetFilter());
        }

        /// <summary>
        /// Fills the menu with one item for each column of the current grid.</summary>
        private void FillColumnMenu(BarSubItem menu, Action<string> run) {
            menu.ItemLinks.Clear();
            foreach (var column in CurrentGrid?.MainView.Columns ?? new DevExpress.XtraGrid.Columns.GridColumnCollection()) {
                menu.ItemLinks.Add(MenuItem(column.Caption, () => run(column.FieldName)));
            }
        }

        private void btnFilterDebug_ItemClick(object sender, ItemClickEventArgs e) {
            ViewAll(LogLevel.Debug, false);
        }

        private void btnFilterInfo_ItemClick(object sender, ItemClickEventArgs e) {
            ViewAll(LogLevel.Info, false);
        }

        private void btnFilterWarn_ItemClick(object sender, ItemClickEventArgs e) {
            ViewAll(LogLevel.Warn, false);
        }

        private void btnFilterError_ItemClick(object sender, ItemClickEventArgs e) {
            ViewAll(LogLevel.Error, false);
        }

        private void btnFilterFatal_ItemClick(object sender, ItemClickEventArgs e) {
            ViewAll(LogLevel.Fatal, false);
        }

        /// <summary>
        /// All Issues Filter: warnings, errors and fatal errors.</summary>
        private void btnAllErrors_ItemClick(object sender, ItemClickEventArgs e) {
            AddLevelFilter(LogLevel.Warn, LogLevel.Error, LogLevel.Fatal);
        }

        private void btnFilterByLogLevel_ItemClick(object sender, ItemClickEventArgs e) {
            AddListFilter(FilterType.ByValueFilter, "Level");
        }

        private void btnFilterByThread_ItemClick(object sender, ItemClickEventArgs e) {
            AddListFilter(FilterType.ThreadFilter, "Thread");
        }

        private void btnFilterByLogger_ItemClick(object sender, ItemClickEventArgs e) {
            AddListFilter(FilterType.LoggerFilter, "Logger");
        }

        /// <summary>
        /// Date Time Filter: the range of the current view, the tail from the selected entry to
        /// its end, or the time of the selected entry.</summary>
        private void btnFilterByTime_ItemClick(object sender, ItemClickEventArgs e) {
            if (CurrentItems?.Count > 0 && ShowDateFilter(null, CurrentItems) is FilterSettings settings) {
                AddFilters(settings.GetFilter());
            }
        }

        /// <summary>
        /// Text Filter: the text is searched in the column chosen or the whole entry.</summary>
        private void btnFilterBySearch_ItemClick(object sender, ItemClickEventArgs e) {
            var definition = new FilterDefinition();
            if (CurrentGrid != null && ShowTextFilter(definition, false)) {
                var filter = definition.GetFilter();
                AddFilters(filter);
                if (definition.WithGlobalHighlight) {
                    Highlight(filter, definition);
                }
            }
        }

        /// <summary>
        /// Edit Filter: the selected filter's own dialog changes its rule, and it keeps the
        /// entries of the new rule.</summary>
        private void btnEditFilter_ItemClick(object sender, ItemClickEventArgs e) {
            var filter = currentFilter;
            if (filter == null) {
                return;
            }
            var items = filter.Parent?.Items ?? filter.LogFile.Items;
            var edited = false;
            if (filter.Settings is LogFilter list) {
                edited = ShowListFilter(list, true, items) != null;
            } else if (filter.Settings is FilterDefinition text) {
                edited = ShowTextFilter(text, true);
            } else if (ShowDateFilter((FilterSettings)filter.Settings, items) is FilterSettings date) {
                filter.Settings = date;
                edited = true;
            }
            if (edited) {
                RefreshFilter(filter);
            }
        }

        /// <summary>
        /// Invert Filter: an include filter becomes an exclude filter and back.</summary>
        private void btnInvertFilter_ItemClick(object sender, ItemClickEventArgs e) {
            if (currentFilter?.Settings is FilterSettings settings) {
                settings.Include = !settings.Include;
                RefreshFilter(currentFilter);
            }
        }

        /// <summary>
        /// Takes again the entries of a filter whose rule changed, and shows it anew, with the
        /// entry text of the rows selected now.</summary>
        private void RefreshFilter(Filter filter) {
            filter.Refresh();
            LogIndex.RefreshNode(filter.LogFile);
            RefreshGrid(filter.LogFile);
            if (CurrentGrid != null) {
                ShowSelection(CurrentGrid);
            }
            UpdateStatus(null, null);
        }

        private void btnCloseFilters_ItemClick(object sender, ItemClickEventArgs e) {
            foreach (var filter in Controller.TreeNodes.Children.SelectMany(l => l.Filters).ToList()) {
                Controller.RemoveFilter(filter);
            }
        }

        private Filter copiedFilter;

        private void btnCopyFilter_ItemClick(object sender, ItemClickEventArgs e) {
            copiedFilter = currentFilter ?? copiedFilter;
        }

        private void btnCutFilter_ItemClick(object sender, ItemClickEventArgs e) {
            if (currentFilter != null) {
                copiedFilter = currentFilter;
                Controller.RemoveFilter(currentFilter);
            }
        }

        /// <summary>
        /// Paste: the filter copied or cut, with those below it, is made again below the current
        /// view.</summary>
        private void btnPasteFilter_ItemClick(object sender, ItemClickEventArgs e) {
            if (copiedFilter != null && CurrentView != null) {
                Controller.Select(Restore(CurrentView, Save(copiedFilter)));
            }
        }

        private void btnBack_ItemClick(object sender, ItemClickEventArgs e) {
            Filters.Move(-1);
        }

        private void btnForward_ItemClick(object sender, ItemClickEventArgs e) {
            Filters.Move(1);
        }

        private void btnGotoParent_ItemClick(object sender, ItemClickEventArgs e) {
            ShowInView(currentFilter?.Parent ?? (object)CurrentLogFile);
        }

        /// <summary>
        /// Find in Log File: the entry in the log file of the current view or, in a merge, in the
        /// log it came from.</summary>
        private void btnGotoRoot_ItemClick(object sender, ItemClickEventArgs e) {
            if (CurrentMerge != null) {
                SelectedItems.Take(1).ToList().ForEach(bookmarkHandler.ShowInOrigin);
            } else {
                ShowInView(CurrentLogFile);
            }
        }

        /// <summary>
        /// Selects the view and, in its grid, the entry selected now.</summary>
        private void ShowInView(object view) {
            var item = CurrentGrid?.SelectedItems.FirstOrDefault();
            if (view != null) {
                Controller.Select(view);
                if (item != null) {
                    CurrentGrid.SelectItem(item);
                }
            }
        }

        /// <summary>
        /// The two entries given, in time order; for another number the program says that two
        /// are needed and gives null.</summary>
        private LogItem[] TwoEntries(List<LogItem> items) {
            if (items.Count == 2) {
                return items.OrderBy(i => i.Date).ToArray();
            }
            MessageDialog.Show(this, "Select two log entries (" + items.Count + " selected).", "Two Log Entries Needed",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            return null;
        }

        /// <summary>
        /// A filter of the entries written from the first entry given on, or up to it.</summary>
        private void FilterFrom(List<LogItem> items, bool backward) {
            if (items.Count > 0) {
                var point = new TimeFilterTarget();
                point.SetTime(items[0].Date, backward);
                AddFilters(point.GetFilter());
            }
        }

        /// <summary>
        /// A filter below the view of the entries written between the two entries given.</summary>
        private void FilterBetween(List<LogItem> items, object view) {
            var two = TwoEntries(items);
            if (two != null && view != null) {
                var range = new RangeFilterTarget();
                range.SetStartDateEnd(two[0].Date, two[1].Date);
                Controller.AddFilter(view, range.GetFilter());
            }
        }

        private void ShowElapsed(List<LogItem> items) {
            var two = TwoEntries(items);
            if (two != null) {
                MessageDialog.Show(this, "Elapsed time: " + (two[1].Date - two[0].Date), "Calculate Elapsed",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private List<LogItem> SelectedItems => CurrentGrid?.SelectedItems ?? new List<LogItem>();

        private void btnDateAfter_ItemClick(object sender, ItemClickEventArgs e) {
            FilterFrom(SelectedItems, false);
        }

        private void btnDateBefore_ItemClick(object sender, ItemClickEventArgs e) {
            FilterFrom(SelectedItems, true);
        }

        private void btnDateBetween_ItemClick(object sender, ItemClickEventArgs e) {
            FilterBetween(SelectedItems, CurrentView);
        }

        private void btnDateBetweenAll_ItemClick(object sender, ItemClickEventArgs e) {
            FilterBetween(SelectedItems, CurrentLogFile);
        }

        private void btnDateElapsed_ItemClick(object sender, ItemClickEventArgs e) {
            ShowElapsed(SelectedItems);
        }

        private void btnInstantFilter_ItemClick(object sender, ItemClickEventArgs e) {
            AddInstantFilter(CurrentGrid?.CurrentCell?.OwningColumn.Name);
        }

        /// <summary>
        /// Exclude This: the entries holding the text selected in the entry text box go.</summary>
        private void btnExcludeThis_ItemClick(object sender, ItemClickEventArgs e) {
            var text = entryTextBox.SelectedText;
            if (string.IsNullOrEmpty(text)) {
                return;
            }
            var definition = new FilterDefinition { Include = false };
            definition.__n1262e87640daa030bfc92beb(new PatternMatcher(text, false, false, false, null));
            AddFilters(definition.GetFilter());
        }

        /// <summary>
        /// Auto Filter: the grids show their filter row while it is checked.</summary>
        private void btnFindColumn_CheckedChanged(object sender, ItemClickEventArgs e) {
            foreach (var grid in logGrids.Values.Concat(filterGrids.Values)) {
                grid.MainView.OptionsView.ShowAutoFilterRow = autoFilterItem.Checked;
            }
        }

        #endregion


        #region Controller and reporter handlers

        private void OnBeginGridReload(LogFile logFile) {
            RefreshGrid(logFile);
        }

        private void OnEndGridReload(LogFile logFile) {
            RefreshGrid(logFile);
        }

        /// <summary>
        /// Shows the rows that the log's grid and its filters' grids hold now.</summary>
        private void RefreshGrid(LogFile logFile) {
            var grids = logGrids.Where(p => p.Key == logFile).Select(p => p.Value)
                .Concat(filterGrids.Where(p => p.Key.LogFile == logFile).Select(p => p.Value));
            foreach (var grid in grids.ToList()) {
                grid.RefreshRows();
            }
            TabHost.RefreshRows();
        }

        /// <summary>
        /// A log that could not be read is closed again; its error is reported separately.</summary>
        private void OnFileLoaded(LogFile logFile, bool success) {
            loadingEditItem.Visibility = BarItemVisibility.Never;
            if (!success) {
                Controller.Close(logFile);
                return;
            }
            LogIndex.RefreshNode(logFile);
            RestoreBookmarks(logFile);
            AddRecentFile(logFile);
            RefreshActions();
            RunOpenActions(logFile);
        }

        private void OnCloseGrid(LogFile logFile) {
            logFile.Counters.PropertyChanged -= OnCountersChanged;
            if (logGrids.TryGetValue(logFile, out var grid)) {
                logGrids.Remove(logFile);
                grid.Dispose();
            }
            if (logFile == CurrentLogFile) {
                CurrentLogFile = null;
                var children = Controller.TreeNodes.Children;
                Controller.Select(children.Count == 0 ? null : children[children.Count - 1]);
            }
        }

        private void OnBatchAdded(LogFile logFile, List<LogItem> items) {
            RefreshGrid(logFile);
            ruleManager.Apply(logFile, items);
            if (logFile == CurrentLogFile) {
                ShowReport();
            }
        }

        private void OnLoadProgress(LogFile logFile, long position, long length) {
            loadingEditItem.Visibility = logFile.Loading ? BarItemVisibility.Always : BarItemVisibility.Never;
            loadingEditItem.EditValue = length == 0 ? 100 : (int)Math.Min(100, position * 100 / length);
        }

        /// <summary>
        /// The controller's selection becomes the view shown.</summary>
        private void OnLogSelectionChanged(LogFile logFile, bool selected) {
            ShowLog(Controller.Selection);
        }

        private void OnFilterAdded(Filter filter) {
            LogIndex.RefreshNode(filter.LogFile);
            if (filter.Settings.ShowInSearchResults) {
                TabHost.Add(filter);
            }
        }

        private void OnFilterRemoved(Filter filter) {
            if (filterGrids.TryGetValue(filter, out var grid)) {
                filterGrids.Remove(filter);
                grid.Dispose();
            }
            TabHost.Remove(filter);
            if (highlightCriteria.Remove(filter)) {
                AppSettings.OnHighlightsChanged();
            }
            LogIndex.RefreshNode(filter.LogFile);
        }

        private void OnLogFileCountChanged() {
            LogIndex.RefreshNode(null);
            UpdateStatus(null, null);
        }

        /// <summary>
        /// Shows a logged exception with what the program was doing.</summary>
        private void OnLoggedException(Exception exception, string context) {
            ShowException(exception, context);
        }

        private bool OnParserException(Exception exception, bool fatal) {
            ShowException(exception, @"Loading parser definitions");
            return true;
        }

        private bool OnReportException(Exception exception, bool fatal) {
            ShowException(exception, null);
            return true;
        }

        private void ShowException(Exception exception, string context) {
            lastErrorMessage = exception.Message;
            if (IsFormClosing || IsDisposed) {
                return;
            }
            MessageDialog.Show(this, context == null ? exception.Message : context + ": " + exception.Message,
                @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The entry after the given one in the current log, or null.</summary>
        private LogEntry LookupNextEntry(LogEntry entry) {
            return LookupEntry(entry, 1);
        }

        /// <summary>
        /// The entry before the given one in the current log, or null.</summary>
        private LogEntry LookupPreviousEntry(LogEntry entry) {
            return LookupEntry(entry, -1);
        }

        private LogEntry LookupEntry(LogEntry entry, int step) {
            var items = CurrentLogFile?.Items;
            if (items == null) {
                return null;
            }
            var found = items.FindIndex(i => ReferenceEquals(i.Entry, entry));
            var index = found + step;
            return found >= 0 && index >= 0 && index < items.Count ? items[index].Entry : null;
        }

        #endregion

        #region Setup callbacks

        private bool IsDarkSkin() {
            return GetSkinTone() == ApplicationSkinTone.Dark;
        }

        private ApplicationSkinTone GetSkinTone() {
            return AppSettings.Appearance.Skin;
        }

        private IWebProxy GetProxy() {
            return WebRequest.DefaultWebProxy;
        }

        /// <summary>
        /// A file browser tab shows the file browser's first file-type image.</summary>
        private Image GetTabImage(Uri uri) {
            var images = Veltevik.FileSystem.Browser.Utils.FileSystemManager.SmallImages.Images;
            return images.Count > 0 ? images[0] : null;
        }

        /// <summary>
        /// Shows the current view's counts and the number of open files.</summary>
        private void UpdateStatus(object sender, EventArgs e) {
            statusLabelItem.Caption = CurrentCounters == null ? string.Empty : CurrentCounters + (statusNote == null ? string.Empty : "   " + statusNote);
            var files = Controller?.TreeNodes.Children.Count ?? 0;
            fileCountItem.Caption = files == 0 ? string.Empty : files == 1 ? "1 file" : files + " files";
        }

        /// <summary>
        /// The Bookmarks group is usable only while the user can act on bookmarks.</summary>
        private void EnableBookmarkActions(bool enabled) {
            layoutGroup.Enabled = enabled;
        }

        /// <summary>
        /// Enables the commands that need an open log file, or a filter, only while there is one.</summary>
        private void RefreshActions() {
            var hasLog = CurrentLogFile != null;
            workspaceEvents.OnWorkspaceUserActionChange(hasLog);
            closeViewButton.Enabled = hasLog;
            aboutItem.Enabled = hasLog;
            closeWorkspaceItem.Enabled = hasLog;
            workspaceGroup.Enabled = hasLog;
            viewGroup.Enabled = hasLog;
            toolsGroup.Enabled = hasLog;
            helpGroup.Enabled = hasLog;
            panelGroup.Enabled = hasLog;
            // Find Next and Previous Bookmark; Previous and Next Filter, Find in Parent and Find in
            // Log File.
            saveWorkspaceItem.Enabled = newWorkspaceItem.Enabled = hasLog && Workspace.Bookmarks.Items.Count > 0;
            exportCsvItem.Enabled = printItem.Enabled = hasLog;
            printPreviewItem.Enabled = currentFilter != null;
            zoomInItem.Enabled = currentFilter != null || CurrentMerge != null;
            // Find Next and Find Previous highlight.
            renameWorkspaceItem.Enabled = findPreviousItem.Enabled = hasLog && highlightCriteria.Count > 0;
            // Tail Log File, Set Auto-Scroll and Start Session.
            tailItem.Enabled = tabCloseItem.Enabled = sessionItem.Enabled = hasLog;
            tailItem.Checked = CurrentLogFile?.Tailing == true;
            ToolbarSync.Sync();
            // My Filters and My Analyzers while add-ons give them.
            customFiltersMenu.Visibility = AddOnLoader.AddOns.OfType<ILogFilter>().Any() ? BarItemVisibility.Always : BarItemVisibility.Never;
            customAnalyzersMenu.Visibility = AddOnLoader.AddOns.OfType<ILogPostProcessor>().Any() ? BarItemVisibility.Always : BarItemVisibility.Never;
            customFiltersMenu.Enabled = customAnalyzersMenu.Enabled = CurrentItems != null;
            // Commands, and My Reports while a command exists.
            commandsMenu.Visibility = reportsMenu.Visibility = BarItemVisibility.Always;
            reportsMenu.Enabled = hasLog && appSettings.Commands.Count > 0;
            // Notify.
            previousFileItem.Enabled = currentFilter != null;
            // Export Log Entries; Save and Add Workspace, Save Analysis and Templates; Open Workspace.
            helpItem.Enabled = gotoBottomItem.Enabled = refreshItem.Enabled = addressItem.Enabled = templatesMenu.Enabled = hasLog;
            workspacesMenu.Enabled = true;
            // Merge Log Files and Merge Filters.
            copyItem.Enabled = resetLayoutItem.Enabled = hasLog;
        }

        #region Highlights and search results

        /// <summary>
        /// The colours highlights are given in turn.</summary>
        private static readonly Color[] HighlightColors = { Color.Yellow, Color.LightGreen, Color.LightSkyBlue, Color.Orange, Color.Violet };

        /// <summary>
        /// Highlights what the text filter's matcher finds, kept under the filter given.</summary>
        internal void Highlight(Filter key, FilterDefinition definition) {
            var matcher = definition.Matcher;
            var text = matcher.IsWildcardOriginally ? System.Text.RegularExpressions.Regex.Escape(matcher.Pattern).Replace(@"\*", ".*").Replace(@"\?", ".") : matcher.Pattern;
            var back = HighlightColors[highlightCriteria.Count % HighlightColors.Length];
            highlightCriteria[key] = new SearchHighlightCriteria(text, matcher.IsCaseSensitive, matcher.MatchWholeWord, matcher.IsRegex, Color.Black.ToArgb(), back.ToArgb(), true);
            AppSettings.OnHighlightsChanged();
        }

        private static bool Matches(LogItem item, IEnumerable<SearchHighlightCriteria> criteria) {
            return GridRowPainting.RowStylePainter.FindHighlights(item.Entry.OriginalLogEntry, criteria).Count > 0;
        }

        /// <summary>
        /// Highlight: the search chosen in the text filter dialog is highlighted; nothing is
        /// filtered.</summary>
        private void btnHighlight_ItemClick(object sender, ItemClickEventArgs e) {
            var definition = new FilterDefinition();
            if (CurrentGrid != null && ShowTextFilter(definition, false)) {
                Highlight(definition.GetFilter(), definition);
            }
        }

        /// <summary>
        /// Highlight the text selected in the entry text box.</summary>
        private void btnHighLightOn_ItemClick(object sender, ItemClickEventArgs e) {
            if (entryTextBox.SelectionLength > 0) {
                var definition = new FilterDefinition();
                definition.__n1262e87640daa030bfc92beb(new PatternMatcher(entryTextBox.SelectedText, false, false, false, null));
                Highlight(definition.GetFilter(), definition);
            }
        }

        /// <summary>
        /// Find Next and Previous: the entries that a highlight matches or, with Shift, one that
        /// the focused entry's highlights match.</summary>
        private void FindHighlight(int step) {
            var criteria = highlightCriteria.Values.ToList();
            var focused = SelectedItems.FirstOrDefault();
            if ((ModifierKeys & Keys.Shift) != 0 && focused != null) {
                criteria = criteria.FindAll(c => Matches(focused, new[] { c }));
            }
            CurrentGrid?.SelectNext(i => Matches(i, criteria), step);
        }

        private void btnNextHighlight_ItemClick(object sender, ItemClickEventArgs e) {
            FindHighlight(1);
        }

        private void btnPreviousHighlight_ItemClick(object sender, ItemClickEventArgs e) {
            FindHighlight(-1);
        }

        /// <summary>
        /// Highlights kept with a workspace replace those shown.</summary>
        private void OnSetHighlights(List<SearchHighlightCriteria> criteria) {
            highlightCriteria.Clear();
            foreach (var highlight in criteria) {
                var definition = new FilterDefinition();
                definition.__n1262e87640daa030bfc92beb(new PatternMatcher(highlight.Text, highlight.CaseSensitive, highlight.FindWholeWord, highlight.IsRegex, null));
                highlightCriteria[definition.GetFilter()] = highlight;
            }
            AppSettings.OnHighlightsChanged();
        }

        /// <summary>
        /// The grids and the entry text box show the highlights as they now are, and the
        /// highlight menu offers to remove them.</summary>
        private void AppSettings_HighlightsChanged() {
            foreach (var grid in logGrids.Values.Concat(filterGrids.Values)) {
                grid.Highlights.Clear();
                grid.Highlights.AddRange(highlightCriteria.Values);
                grid.Invalidate();
            }
            LogStore.Highlights.Clear();
            LogStore.Highlights.AddRange(highlightCriteria.Values);
            LogStore.Show(SelectedItems);
            FillPopup(highlightMenu);
            foreach (var pair in highlightCriteria.ToList()) {
                highlightMenu.ItemLinks.Add(MenuItem("Remove Highlight: " + pair.Value.Text, () => {
                    highlightCriteria.Remove(pair.Key);
                    AppSettings.OnHighlightsChanged();
                }), pair.Key == highlightCriteria.Keys.First());
            }
            highlightMenu.ItemLinks.Add(MenuItem("Remove All Highlights", () => OnSetHighlights(new List<SearchHighlightCriteria>())), true);
            RefreshActions();
        }

        /// <summary>
        /// Show in Search Results: the current filter's entries join the search results.</summary>
        private void btnSearchResultsAdd_ItemClick(object sender, ItemClickEventArgs e) {
            if (currentFilter != null) {
                TabHost.Add(currentFilter);
            }
        }

        #endregion

        #region View and export

        private const string ExportTypes = @"CSV files (*.csv)|*.csv|HTML files (*.html)|*.html|Log files (*.log)|*.log";

        /// <summary>
        /// Export Log Entries: the current view's entries go to a CSV, HTML or log file, chosen
        /// by the file's type; a log file is then opened.</summary>
        private void btnExport_ItemClick(object sender, ItemClickEventArgs e) {
            if (CurrentItems != null) {
                ExportEntries(CurrentItems, @"Export Log Entries", ExportTypes);
            }
        }

        /// <summary>
        /// Writes the entries to the file the user names, as CSV or HTML with the current grid's
        /// columns, or as a log file, which is opened.</summary>
        private void ExportEntries(List<LogItem> items, string title, string types) {
            using (var dialog = new SaveFileDialog { Title = title, Filter = types }) {
                if (items.Count == 0 || dialog.ShowDialog(this) != DialogResult.OK) {
                    return;
                }
                var fields = CurrentGrid?.MainView.Columns.Where(c => c.Visible).Select(c => c.FieldName).ToList() ?? new List<string>();
                var extension = Path.GetExtension(dialog.FileName).ToLowerInvariant();
                if (extension == ".csv") {
                    WriteCsv(items, dialog.FileName);
                } else if (extension == ".html" || extension == ".htm") {
                    Func<string, string, string> cells = (tag, v) => "<" + tag + ">" + WebUtility.HtmlEncode(v ?? string.Empty).Replace("\n", "<br>") + "</" + tag + ">";
                    File.WriteAllText(dialog.FileName, "<html><body><table border=\"1\">\n<tr>" + string.Concat(fields.Select(f => cells("th", f))) + "</tr>\n"
                        + string.Concat(items.Select(i => "<tr>" + string.Concat(fields.Select(f => cells("td", i.ValueOf(f)))) + "</tr>\n")) + "</table></body></html>\n");
                } else {
                    File.WriteAllLines(dialog.FileName, items.Select(i => i.Entry.OriginalLogEntry));
                    OpenFile(new FileInfo(dialog.FileName));
                }
            }
        }

        /// <summary>
        /// Writes the entries as CSV with the current grid's visible columns.</summary>
        private void WriteCsv(List<LogItem> items, string path) {
            var fields = CurrentGrid?.MainView.Columns.Where(c => c.Visible).Select(c => c.FieldName).ToList() ?? new List<string>();
            Func<string, string> quote = v => "\"" + (v ?? string.Empty).Replace("\"", "\"\"") + "\"";
            File.WriteAllLines(path, new[] { string.Join(",", fields.Select(quote)) }
                .Concat(items.Select(i => string.Join(",", fields.Select(f => quote(i.ValueOf(f)))))));
        }

        private void ShowSyntax(SyntaxType syntax, BarCheckItem item) {
            if (item.Checked) {
                LogStore.Syntax = syntax;
                LogStore.Show(SelectedItems);
            }
        }

        private void btnPrettyXml_CheckedChanged(object sender, ItemClickEventArgs e) {
            ShowSyntax(SyntaxType.Xml, xmlCheckItem);
        }

        private void btnPrettyJson_CheckedChanged(object sender, ItemClickEventArgs e) {
            ShowSyntax(SyntaxType.Json, jsonCheckItem);
        }

        private void btnPrettyUnformatted_CheckedChanged(object sender, ItemClickEventArgs e) {
            ShowSyntax(SyntaxType.Unformatted, unformattedCheckItem);
        }

        private void btnPrettyNumbers_CheckedChanged(object sender, ItemClickEventArgs e) {
            ShowSyntax(SyntaxType.Numbers, numbersCheckItem);
        }

        private void btnChkWordWrap_CheckedChanged(object sender, ItemClickEventArgs e) {
            entryTextBox.WordWrap = wordWrapItem.Checked;
        }

        /// <summary>
        /// Fills the menu with check items that run their action when chosen.</summary>
        private static void FillMenu(BarSubItem menu, IEnumerable<Tuple<string, bool, Action>> choices) {
            menu.ItemLinks.Clear();
            foreach (var choice in choices) {
                var item = new BarCheckItem { Caption = choice.Item1, Checked = choice.Item2 };
                item.ItemClick += (s, e) => choice.Item3();
                menu.ItemLinks.Add(item);
            }
        }

        private IEnumerable<Controls.LogGrid.LogItemGrid> Grids => logGrids.Values.Concat(filterGrids.Values);

        /// <summary>
        /// Grid View: one line per entry, or a preview of its message below it.</summary>
        private void GridViewMenu_GetItemData(object sender, EventArgs e) {
            FillMenu(gridViewMenu, new[] { false, true }.Select(preview => Tuple.Create(preview ? "Message Preview" : "Single Line", appSettings.Options.GridPreview == preview, (Action)(() => {
                appSettings.Options.GridPreview = preview;
                AppSettings.Save();
                Grids.ToList().ForEach(g => g.MainView.OptionsView.ShowPreview = preview);
            }))));
        }

        /// <summary>
        /// Message Size: the most characters of a message that a cell shows.</summary>
        private void MessageSizeMenu_GetItemData(object sender, EventArgs e) {
            FillMenu(messageSizeMenu, new[] { 100, 500, 1000, 3000 }.Select(size => Tuple.Create(size + " Characters", appSettings.Options.MessageSize == size, (Action)(() => {
                appSettings.Options.MessageSize = size;
                AppSettings.Save();
                DevExpress.Utils.Paint.MultiColorDrawStringParams.MaxTextLength = size;
                Grids.ToList().ForEach(g => g.Invalidate());
            }))));
        }

        /// <summary>
        /// Grid Columns: which of the current grid's columns show, in every grid.</summary>
        private void GridColumnsMenu_GetItemData(object sender, EventArgs e) {
            var columns = CurrentGrid?.MainView.Columns.ToList() ?? new List<DevExpress.XtraGrid.Columns.GridColumn>();
            FillMenu(gridColumnsMenu, columns.Select(column => Tuple.Create(column.Caption, column.Visible, (Action)(() => {
                var hidden = appSettings.Options.HiddenColumns;
                if (!hidden.Remove(column.FieldName)) {
                    hidden.Add(column.FieldName);
                }
                AppSettings.Save();
                foreach (var grid in Grids.Where(g => g.MainView.Columns[column.FieldName] != null)) {
                    grid.MainView.Columns[column.FieldName].Visible = !hidden.Contains(column.FieldName);
                    grid.MainView.LayoutChanged();
                }
            }))));
        }

        /// <summary>
        /// Reload with Encoding: the encodings of the settings and the common ones.</summary>
        private void ReloadWithMenu_GetItemData(object sender, EventArgs e) {
            var names = appSettings.Options.Encodings.Concat(new[] { "utf-8", "utf-16", "us-ascii", "iso-8859-1" }).Distinct(StringComparer.OrdinalIgnoreCase);
            FillMenu(reloadWithEncodingMenu, names.Select(name => Tuple.Create(name, string.Equals(CurrentLogFile?.Encoding?.WebName, name, StringComparison.OrdinalIgnoreCase), (Action)(() => {
                if (CurrentLogFile == null) {
                    return;
                }
                try {
                    CurrentLogFile.Encoding = System.Text.Encoding.GetEncoding(name);
                } catch (ArgumentException error) {
                    ShowException(error, @"Reload with Encoding");
                    return;
                }
                Controller.Reload(CurrentLogFile);
            }))));
        }

        /// <summary>
        /// Open Part: the last megabytes of the current file, or the range of megabytes the user
        /// gives, open as a log of their own.</summary>
        private void OpenPartMenu_GetItemData(object sender, EventArgs e) {
            const long megabyte = 1024 * 1024;
            var file = CurrentLogFile?.File;
            var parts = new[] { 1, 10, 100 }.Select(size => Tuple.Create("Last " + size + " MB", false, (Action)(() => {
                if (file != null) {
                    file.Refresh();
                    Controller.Select(Controller.OpenPart(file, Math.Max(0, file.Length - size * megabyte), long.MaxValue, "last " + size + " MB"));
                }
            }))).ToList();
            parts.Add(Tuple.Create("Range...", false, (Action)(() => {
                var range = file == null ? null : InputDialog.Ask(this, @"Open Part: from and to, in MB (for example 0-5)", "0-1", false);
                var ends = range?.Split('-');
                if (ends == null) {
                    return;
                }
                if (ends.Length != 2 || !double.TryParse(ends[0], out var from) || !double.TryParse(ends[1], out var to) || from < 0 || to <= from) {
                    MessageDialog.Show(this, "Enter the range as two numbers of megabytes, such as 0-5.", @"Open Part", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Controller.Select(Controller.OpenPart(file, (long)(from * megabyte), (long)(to * megabyte), range.Trim() + " MB"));
            })));
            FillMenu(openPartMenu, parts);
        }

        private int clipboardLogs;

        /// <summary>
        /// File From Clipboard: the clipboard's text becomes an in-memory log.</summary>
        private void btnFileFromClipboard_ItemClick(object sender, ItemClickEventArgs e) {
            var text = Clipboard.GetText();
            if (string.IsNullOrWhiteSpace(text)) {
                MessageDialog.Show(this, "The clipboard holds no text.", @"File From Clipboard", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var file = new FileInfo(Path.Combine(TempFolder, "Clipboard " + ++clipboardLogs + ".log"));
            File.WriteAllText(file.FullName, text);
            Controller.Select(Controller.OpenInMemory(file));
        }

        /// <summary>
        /// The program's folder in the temp folder, made when it is missing.</summary>
        private static string TempFolder => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "Veltevik")).FullName;

        private FormBorderStyle windowedBorder;
        private FormWindowState windowedState;

        /// <summary>
        /// Full Screen: maximised without borders, and back.</summary>
        private void btnFullScreen_CheckedChanged(object sender, ItemClickEventArgs e) {
            if (fullScreenItem.Checked) {
                windowedBorder = FormBorderStyle;
                windowedState = WindowState;
                FormBorderStyle = FormBorderStyle.None;
                WindowState = FormWindowState.Maximized;
            } else {
                FormBorderStyle = windowedBorder;
                WindowState = windowedState;
            }
        }

        /// <summary>
        /// Shows the window's controls in the skin tone's colours.</summary>
        private void ApplySkinTone(Control control, ApplicationSkinTone tone) {
            control.BackColor = tone == ApplicationSkinTone.Dark ? Color.FromArgb(45, 45, 48) : tone == ApplicationSkinTone.Gray ? Color.FromArgb(210, 210, 210) : Color.Empty;
            control.ForeColor = tone == ApplicationSkinTone.Dark ? Color.Gainsboro : Color.Empty;
            if (control is DataGridView grid) {
                grid.BackgroundColor = control.BackColor.IsEmpty ? SystemColors.Window : control.BackColor;
                grid.DefaultCellStyle.BackColor = control.BackColor;
                grid.DefaultCellStyle.ForeColor = control.ForeColor;
            }
            foreach (Control child in control.Controls) {
                ApplySkinTone(child, tone);
            }
        }

        #endregion

        #region Workspaces, templates, analyses and categories

        private const string AnalysisFile = "analysis.xml";

        /// <summary>
        /// The bookmarks of a workspace's logs, given once their entries are read.</summary>
        private readonly Dictionary<LogFile, List<SavedWorkspace.Bookmark>> pendingBookmarks = new Dictionary<LogFile, List<SavedWorkspace.Bookmark>>();

        private static SavedWorkspace.SavedFilter Save(Filter filter) {
            return new SavedWorkspace.SavedFilter { Name = filter.GivenName, Settings = (FilterSettings)filter.Settings, Filters = filter.Filters.Select(Save).ToList() };
        }

        /// <summary>
        /// Makes the saved filter, and those below it, again below the view.</summary>
        private Filter Restore(object parent, SavedWorkspace.SavedFilter saved) {
            var filter = saved.Settings.Copy().GetFilter();
            filter.GivenName = saved.Name;
            Controller.AddFilter(parent, filter);
            saved.Filters.ForEach(f => Restore(filter, f));
            return filter;
        }

        /// <summary>
        /// A workspace of the logs with their categories, filters, bookmarks and notes, and the
        /// highlights included in workspaces; a log's path is its name alone with relativePaths.</summary>
        private SavedWorkspace Describe(string name, IEnumerable<LogFile> logs, bool relativePaths) {
            return new SavedWorkspace {
                Name = name,
                Logs = logs.Select(l => new SavedWorkspace.Log {
                    Path = relativePaths ? l.File.Name : l.File.FullName,
                    Category = l.Category,
                    Filters = l.Filters.Select(Save).ToList(),
                    Bookmarks = Workspace.Bookmarks.Items.Where(i => i.LogFile == l).Select(i => new SavedWorkspace.Bookmark { Index = i.Index, Note = i.Note }).ToList()
                }).ToList(),
                Highlights = highlightCriteria.Values.Where(h => h.IncludeInWorkspace).Select(h => new SavedWorkspace.Highlight {
                    Text = h.Text, CaseSensitive = h.CaseSensitive, FindWholeWord = h.FindWholeWord, IsRegex = h.IsRegex, ForeColorArgb = h.ForeColorArgb, BackColorArgb = h.BackColorArgb
                }).ToList()
            };
        }

        /// <summary>
        /// Saves the open files under the name; in-memory logs are not kept.</summary>
        private void SaveWorkspace(string name) {
            if (string.IsNullOrWhiteSpace(name)) {
                return;
            }
            appSettings.Workspaces.RemoveAll(w => w.Name == name.Trim());
            appSettings.Workspaces.Add(Describe(name.Trim(), Controller.TreeNodes.Children.Where(l => !l.IsInMemory()), false));
            AppSettings.Save();
            lastWorkspaceName = name.Trim();
            WorkspaceHost.LoadWorkspaces();
        }

        private void btnSaveWorkspace_ItemClick(object sender, ItemClickEventArgs e) {
            SaveWorkspace(lastWorkspaceName ?? InputDialog.Ask(this, @"Save Workspace", string.Empty, false));
        }

        private void btnAddWorkspace_ItemClick(object sender, ItemClickEventArgs e) {
            SaveWorkspace(InputDialog.Ask(this, @"Add Workspace", string.Empty, false));
        }

        /// <summary>
        /// Opens the saved workspace of the name.</summary>
        internal void OpenWorkspace(string name) {
            var workspace = appSettings.Workspaces.Find(w => w.Name == name);
            if (workspace != null) {
                OpenWorkspace(workspace, null);
                lastWorkspaceName = name;
            }
        }

        /// <summary>
        /// Closes every view and opens the workspace's files, relative to folder when one is given,
        /// with their categories, filters and bookmarks, and shows its highlights; files that are
        /// gone are named in a message.</summary>
        private void OpenWorkspace(SavedWorkspace workspace, string folder) {
            btnCloseAll_ItemClick(this, null);
            var missing = new List<string>();
            LogFile first = null;
            foreach (var saved in workspace.Logs) {
                var path = folder == null ? saved.Path : Path.Combine(folder, saved.Path);
                if (!File.Exists(path)) {
                    missing.Add(path);
                    continue;
                }
                var logFile = Controller.Open(new FileInfo(path));
                logFile.Category = saved.Category;
                saved.Filters.ForEach(f => Restore(logFile, f));
                pendingBookmarks[logFile] = saved.Bookmarks;
                first = first ?? logFile;
            }
            Controller.Select(first);
            Workspace.SetHighlights(workspace.Highlights);
            if (missing.Count > 0) {
                MessageDialog.Show(this, "These files of the workspace no longer exist:" + Environment.NewLine + string.Join(Environment.NewLine, missing),
                    @"Open Workspace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Gives a workspace's log its bookmarks and notes once its entries are read.</summary>
        private void RestoreBookmarks(LogFile logFile) {
            if (!pendingBookmarks.TryGetValue(logFile, out var bookmarks)) {
                return;
            }
            pendingBookmarks.Remove(logFile);
            var marked = bookmarks.Where(b => b.Index < logFile.Items.Count).ToList();
            Workspace.Bookmarks.Toggle(marked.Select(b => logFile.Items[b.Index]).ToList());
            foreach (var bookmark in marked.Where(b => b.Note != null)) {
                Workspace.SetNote(logFile.Items[bookmark.Index], bookmark.Note);
            }
        }

        /// <summary>
        /// Open Workspace: the saved workspaces.</summary>
        private void WorkspacesMenu_GetItemData(object sender, EventArgs e) {
            FillMenu(workspacesMenu, appSettings.Workspaces.GetWorkspaceNames().Select(name => Tuple.Create(name, name == lastWorkspaceName, (Action)(() => OpenWorkspace(name)))));
        }

        /// <summary>
        /// The workspace panel shows below the tree of logs, where its commands act on the current log.</summary>
        private void ShowWorkspacePanel() {
            contentSplitter.Panel2.Controls.Add(Workspace);
            Workspace.SetActive(true);
            Workspace.BringToFront();
        }

        /// <summary>
        /// The workspace panel's search selects the next entry holding the text.</summary>
        private void OnWorkspaceSearch(string text) {
            CurrentGrid?.SelectNext(i => i.Entry.OriginalLogEntry.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0, 1);
        }

        /// <summary>
        /// The workspace panel's reset forgets the current workspace's name.</summary>
        private void OnWorkspaceReset() {
            lastWorkspaceName = null;
        }

        private void OnWorkspaceViewChanged() {
            UpdateStatus(null, null);
            RefreshActions();
        }

        private static string TemplateTypes => string.Join("|", Util.SavedFileTypes.Types.Select(t => t.Value + " (*." + t.Key + ")|*." + t.Key));

        /// <summary>
        /// Save Template: the selected filter, with those below it, under a name.</summary>
        private void btnSaveTemplate_ItemClick(object sender, ItemClickEventArgs e) {
            var name = currentFilter == null ? null : InputDialog.Ask(this, @"Save Template", currentFilter.Name, false);
            if (!string.IsNullOrWhiteSpace(name)) {
                appSettings.Templates.RemoveAll(t => t.Name == name);
                appSettings.Templates.Add(new SavedWorkspace.Template { Name = name, Filter = Save(currentFilter) });
                AppSettings.Save();
            }
        }

        private void btnRemoveTemplate_ItemClick(object sender, ItemClickEventArgs e) {
            var chosen = ChoiceDialog.Ask(this, @"Remove Template", appSettings.Templates.Cast<object>(), new object[0], t => ((SavedWorkspace.Template)t).Name);
            if (chosen?.Count > 0) {
                appSettings.Templates.RemoveAll(chosen.Contains);
                AppSettings.Save();
            }
        }

        /// <summary>
        /// Templates: each one applies to the selected view; a template can also be written to,
        /// or read from, a template file.</summary>
        private void TemplatesMenu_GetItemData(object sender, EventArgs e) {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(SavedWorkspace.Template));
            var items = appSettings.Templates.Select(t => Tuple.Create(t.Name, false, (Action)(() => {
                if (CurrentView != null) {
                    Controller.Select(Restore(CurrentView, t.Filter));
                }
            }))).ToList();
            items.Add(Tuple.Create("Save to File...", false, (Action)(() => {
                using (var dialog = new SaveFileDialog { Title = @"Save Template", Filter = TemplateTypes }) {
                    if (currentFilter != null && dialog.ShowDialog(this) == DialogResult.OK) {
                        using (var stream = File.Create(dialog.FileName)) {
                            serializer.Serialize(stream, new SavedWorkspace.Template { Name = currentFilter.Name, Filter = Save(currentFilter) });
                        }
                    }
                }
            })));
            items.Add(Tuple.Create("Open from File...", false, (Action)(() => {
                using (var dialog = new OpenFileDialog { Title = @"Apply Template", Filter = TemplateTypes }) {
                    if (CurrentView != null && dialog.ShowDialog(this) == DialogResult.OK) {
                        using (var stream = File.OpenRead(dialog.FileName)) {
                            Controller.Select(Restore(CurrentView, ((SavedWorkspace.Template)serializer.Deserialize(stream)).Filter));
                        }
                    }
                }
            })));
            FillMenu(templatesMenu, items);
        }

        /// <summary>
        /// My Filters: the add-ons' filters; the one chosen, given the arguments asked for, keeps
        /// below the current view the entries that it shows.</summary>
        private void CustomFiltersMenu_GetItemData(object sender, EventArgs e) {
            FillMenu(customFiltersMenu, AddOnLoader.AddOns.OfType<ILogFilter>().Select(addOn => Tuple.Create(addOn.Name, false, (Action)(() => {
                var arguments = InputDialog.Ask(this, addOn.Name + @": Arguments", string.Empty, false);
                if (arguments != null) {
                    var filter = new LogFilter();
                    filter.Configure(arguments, true, FilterType.Custom, addOn.Name);
                    AddFilters(filter.GetFilter());
                }
            }))));
        }

        /// <summary>
        /// My Analyzers: the add-ons' post processors; the one chosen changes each entry of the
        /// current view.</summary>
        private void CustomAnalyzersMenu_GetItemData(object sender, EventArgs e) {
            FillMenu(customAnalyzersMenu, AddOnLoader.AddOns.OfType<ILogPostProcessor>().Select(addOn => Tuple.Create(addOn.GetType().Name, false, (Action)(() => {
                CurrentItems?.ForEach(i => addOn.Modify(i.Entry));
                CurrentGrid?.Invalidate();
            }))));
        }

        /// <summary>
        /// Save Analysis: a zip of the current log's entries with its filters, bookmarks and
        /// notes; opening the zip brings them back.</summary>
        private void btnArchive_ItemClick(object sender, ItemClickEventArgs e) {
            var logFile = CurrentLogFile;
            using (var dialog = new SaveFileDialog { Title = @"Save Analysis", Filter = @"Zip files (*.zip)|*.zip" }) {
                if (logFile == null || dialog.ShowDialog(this) != DialogResult.OK) {
                    return;
                }
                File.Delete(dialog.FileName);
                using (var zip = System.IO.Compression.ZipFile.Open(dialog.FileName, System.IO.Compression.ZipArchiveMode.Create)) {
                    using (var writer = new StreamWriter(zip.CreateEntry(logFile.File.Name).Open())) {
                        logFile.Items.ForEach(i => writer.WriteLine(i.Entry.OriginalLogEntry));
                    }
                    using (var stream = zip.CreateEntry(AnalysisFile).Open()) {
                        new System.Xml.Serialization.XmlSerializer(typeof(SavedWorkspace)).Serialize(stream, Describe(logFile.Name, new[] { logFile }, true));
                    }
                }
            }
        }

        /// <summary>
        /// Set Category: the categories, and a way to add one; the current log goes in the one
        /// chosen.</summary>
        private void btnSetCategory_Popup(object sender, EventArgs e) {
            Action<string> set = category => {
                if (CurrentLogFile != null && !string.IsNullOrWhiteSpace(category)) {
                    CurrentLogFile.Category = category.Trim();
                    LogIndex.RefreshNode(CurrentLogFile);
                }
            };
            var items = appSettings.Categories.Select(c => Tuple.Create(c, CurrentLogFile?.Category == c, (Action)(() => set(c)))).ToList();
            items.Add(Tuple.Create("Add Category...", false, (Action)(() => {
                var category = InputDialog.Ask(this, @"Add Category", string.Empty, false);
                if (!string.IsNullOrWhiteSpace(category)) {
                    CategoryEvents.OnCategoryAddition(category.Trim());
                    set(category);
                }
            })));
            FillMenu(setCategoryMenu, items);
        }

        #endregion

        #region Notifications, rules, reports and time offset

        /// <summary>
        /// Shows the note after the counts in the status bar, until another view is shown.</summary>
        internal void ShowNote(string note) {
            statusNote = note;
            UpdateStatus(null, null);
        }

        /// <summary>
        /// Notify: the selected filter gets a notification of the entries that tailing brings it,
        /// or loses the one it has.</summary>
        private void btnNotifications_ItemClick(object sender, ItemClickEventArgs e) {
            if (currentFilter != null) {
                var settings = currentFilter.Settings;
                settings.Notification = settings.Notification == null ? new Settings.Notification.Notification() : null;
                ShowNote(settings.Notification == null ? "The notification was removed." : "New entries of " + currentFilter.Name + " will be notified.");
            }
        }

        /// <summary>
        /// Rules: the actions the selected filter runs on each entry it keeps.</summary>
        private void btnRules_ItemClick(object sender, ItemClickEventArgs e) {
            if (currentFilter == null) {
                return;
            }
            var actions = new List<object> { Rules.RuleManager.Bookmark, Rules.RuleManager.Notify };
            if (currentFilter.Settings is FilterDefinition) {
                actions.Add(Rules.RuleManager.Highlight);
            }
            var chosen = ChoiceDialog.Ask(this, @"Rules of " + currentFilter.Name, actions, ruleManager.RulesOf(currentFilter).Cast<object>().ToList());
            if (chosen != null) {
                ruleManager.SetRules(currentFilter, chosen.Cast<string>().ToList());
            }
        }

        private Counting.ReportForm report;

        /// <summary>
        /// Reports: a report of the current view's entries, shown while the button is checked.</summary>
        private void btnGraph_CheckedChanged(object sender, ItemClickEventArgs e) {
            if (showReportsItem.Checked && report == null) {
                report = new Counting.ReportForm();
                report.FormClosed += (s, a) => {
                    report = null;
                    showReportsItem.Checked = false;
                };
                ShowReport();
                report.Show(this);
            } else if (!showReportsItem.Checked) {
                report?.Close();
            }
        }

        private void ShowReport() {
            report?.ShowItems(CurrentView?.ToString() ?? string.Empty, CurrentItems ?? new List<LogItem>());
        }

        /// <summary>
        /// Time Offset: the selected log's dates shift by the time span the user gives.</summary>
        private void btnTimeOffset_ItemClick(object sender, ItemClickEventArgs e) {
            var logFile = CurrentLogFile;
            var text = logFile == null ? null : InputDialog.Ask(this, @"Time Offset (for example 01:00:00 or -00:30:00)", logFile.TimeOffset.ToString(), false);
            if (text == null) {
                return;
            }
            if (!TimeSpan.TryParse(text.Trim().TrimStart('+'), out var offset)) {
                MessageDialog.Show(this, "\"" + text + "\" is not a time span; enter one such as 01:00:00 or -00:30:00.", @"Time Offset", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Controller.SetTimeOffset(logFile, offset);
            ShowReport();
        }

        #endregion

        #region Parsers

        /// <summary>
        /// Parser Editor: the selected log's parser configuration; OK saves it in the settings and
        /// reads the log again with it.</summary>
        private void btnParserEdit_ItemClick(object sender, ItemClickEventArgs e) {
            var logFile = CurrentLogFile;
            if (logFile?.Configuration == null) {
                return;
            }
            var edited = logFile.Configuration.Copy();
            if (EditParser(@"Parser Editor", edited, logFile.File, ParserSelector.Configurations.Select(c => c.Pattern))) {
                var index = appSettings.Parsers.IndexOf(logFile.Configuration);
                if (index < 0) {
                    appSettings.Parsers.Add(edited);
                } else {
                    appSettings.Parsers[index] = edited;
                }
                UseParser(logFile, edited);
            }
        }

        /// <summary>
        /// Parser Wizard: the known patterns that read the first lines of the selected log, or
        /// of a file the user picks, are offered, the best first; the one the user settles on is
        /// saved as a new configuration and the file read with it.</summary>
        private void btnParserWizard_ItemClick(object sender, ItemClickEventArgs e) {
            var file = CurrentLogFile?.File;
            if (file == null) {
                using (var dialog = new OpenFileDialog { Title = @"Parser Wizard" }) {
                    if (dialog.ShowDialog(this) != DialogResult.OK) {
                        return;
                    }
                    file = new FileInfo(dialog.FileName);
                }
            }
            var ranked = LogViewerController.RankConfigurations(file).Where(r => r.Value > 0).Select(r => r.Key).ToList();
            var configuration = (ranked.FirstOrDefault() ?? new ParserConfiguration { Pattern = ParserSelector.DefaultPattern }).Copy();
            if (!EditParser(@"Parser Wizard", configuration, file, ranked.Select(c => c.Pattern).DefaultIfEmpty(ParserSelector.DefaultPattern))) {
                return;
            }
            appSettings.Parsers.Add(configuration);
            if (CurrentLogFile != null) {
                UseParser(CurrentLogFile, configuration);
            } else {
                AppSettings.Save();
                ParserSelector.LoadDefinitions().Wait();
                Controller.Select(Controller.Open(file, configuration));
            }
        }

        private bool EditParser(string title, ParserConfiguration configuration, FileInfo file, IEnumerable<string> patterns) {
            using (var editor = new LogParsers.ParserEditorForm(title, configuration, file, patterns.Distinct())) {
                return editor.ShowDialog(this) == DialogResult.OK;
            }
        }

        /// <summary>
        /// Saves the settings, and reads the log again with the configuration.</summary>
        private void UseParser(LogFile logFile, ParserConfiguration configuration) {
            AppSettings.Save();
            ParserSelector.LoadDefinitions().Wait();
            logFile.Configuration = configuration;
            Controller.Reload(logFile);
        }

        #endregion

        #region Commands and outside programs

        private const string CommandTitle = @"Commands";

        /// <summary>
        /// Opens the command form for the mode, on the command given or a new one; gives the
        /// command made there, or null when cancelled.</summary>
        private CommandDetail ShowCommand(CommandMode mode, CommandDetail command, string title, bool isExecution) {
            using (var form = new Settings.UI.Commands.FormCommandSettingsAction()) {
                form.ExecuteCommand(mode, command, title, isExecution);
                return form.ShowDialog(this) == DialogResult.OK ? form.GetCommandDetail() : null;
            }
        }

        private void SaveCommand(CommandDetail old, CommandDetail made) {
            if (made != null) {
                var index = appSettings.Commands.IndexOf(old);
                if (index < 0) {
                    appSettings.Commands.Add(made);
                } else {
                    appSettings.Commands[index] = made;
                }
                AppSettings.Save();
                RefreshActions();
            }
        }

        private List<CommandDetail> HotKeyCommands => appSettings.Commands.Where(c => c.Mode == CommandMode.HotKey).ToList();

        /// <summary>
        /// Commands: each saved command runs on the selected entries (a hot key command shows its
        /// key); new ones are made and saved ones edited in the command form.</summary>
        private void CommandsMenu_GetItemData(object sender, EventArgs e) {
            var items = appSettings.Commands.Select(c => Tuple.Create(c.Name + (c.Mode == CommandMode.HotKey ? " (Ctrl+Shift+" + (HotKeyCommands.IndexOf(c) + 1) + ")" : string.Empty),
                false, (Action)(() => RunShellCommand(c, SelectedItems, null)))).ToList();
            foreach (var mode in new[] { CommandMode.ExternalCommand, CommandMode.OpenActionCommand, CommandMode.HotKey }) {
                items.Add(Tuple.Create("New " + mode + "...", false, (Action)(() => SaveCommand(null, ShowCommand(mode, null, "Create", false)))));
            }
            items.Add(Tuple.Create("Edit Command...", false, (Action)(() => {
                var chosen = ChoiceDialog.Ask(this, @"Edit Command", appSettings.Commands.Cast<object>(), new object[0])?.Cast<CommandDetail>().FirstOrDefault();
                if (chosen != null) {
                    SaveCommand(chosen, ShowCommand(chosen.Mode, chosen, "Edit", false));
                }
            })));
            FillMenu(commandsMenu, items);
        }

        /// <summary>
        /// My Reports: the current view goes to a temporary CSV file, which the command chosen
        /// gets as {CsvFile}.</summary>
        private void ReportsMenu_GetItemData(object sender, EventArgs e) {
            FillMenu(reportsMenu, appSettings.Commands.Select(c => Tuple.Create(c.Name, false, (Action)(() => {
                var csv = Path.Combine(TempFolder, "Report " + Guid.NewGuid().ToString("N").Substring(0, 8) + ".csv");
                WriteCsv(CurrentItems ?? new List<LogItem>(), csv);
                RunShellCommand(c, new List<LogItem>(), csv);
            }))));
        }

        /// <summary>
        /// Runs the command once for each entry given, or once without one, its tokens replaced
        /// by the current log's and the entry's values; a command that prompts shows its form
        /// first. After it ran, the file or workspace that its action names is opened.</summary>
        private void RunShellCommand(CommandDetail command, List<LogItem> items, string csvFile) {
            var logFile = CurrentLogFile;
            if (logFile == null || (command.Prompt && (command = ShowCommand(command.Mode, command, command.Name, true)) == null)) {
                return;
            }
            foreach (var item in items.DefaultIfEmpty()) {
                var tokens = CommandDefaults.TokenData(command.Mode, item, logFile.File, command.DateFormat, csvFile);
                var directory = CommandDefaults.Replace(command.RunDirectory, tokens);
                directory = string.IsNullOrEmpty(directory) ? logFile.File.DirectoryName : directory;
                try {
                    // The process is not disposed while it may still run: under Mono that ends the program
                    // once the process exits.
                    var process = Process.Start(new ProcessStartInfo(PathResolver.MergeEnvironmentVariablesInPath(command.Program), CommandDefaults.Replace(command.Arguments, tokens)) { UseShellExecute = false, WorkingDirectory = directory });
                    if (command.Action != CommandFlags.None || items.Count > 1) {
                        process.WaitForExit(60000);
                    }
                } catch (Exception error) when (error is Win32Exception || error is InvalidOperationException) {
                    ShowException(error, @"Running " + command.Name);
                    return;
                }
                if (command.Action == CommandFlags.OpenWorkspace) {
                    OpenWorkspace(command.ActionArguments);
                } else if (command.Action != CommandFlags.None) {
                    var folder = command.Action == CommandFlags.OpenFileInTempDirectory ? Path.GetTempPath() : directory;
                    OpenFile(new FileInfo(Path.Combine(folder, CommandDefaults.Replace(command.ActionArguments, tokens))));
                }
            }
        }

        /// <summary>
        /// The open actions whose file name pattern matches run when their file has been read.</summary>
        private void RunOpenActions(LogFile logFile) {
            foreach (var command in appSettings.Commands.Where(c => c.Mode == CommandMode.OpenActionCommand && !string.IsNullOrEmpty(c.FileNamePattern)).ToList()) {
                var pattern = command.IsRegEx ? command.FileNamePattern : "^" + System.Text.RegularExpressions.Regex.Escape(command.FileNamePattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
                if (System.Text.RegularExpressions.Regex.IsMatch(logFile.File.Name, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase) && logFile == CurrentLogFile) {
                    RunShellCommand(command, new List<LogItem>(), null);
                }
            }
        }

        /// <summary>
        /// Opens the file, or its folder, with the system's default program.</summary>
        private void btnOpenWithTextEditor_ItemClick(object sender, ItemClickEventArgs e) {
            if (CurrentLogFile != null) {
                PathResolver.OpenUrl(CurrentLogFile.File.FullName);
            }
        }

        private void btnOpenMessageInTextEditor_ItemClick(object sender, ItemClickEventArgs e) {
            var item = SelectedItems.FirstOrDefault();
            if (item != null) {
                var file = Path.Combine(TempFolder, "Message " + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt");
                File.WriteAllText(file, item.Message);
                PathResolver.OpenUrl(file);
            }
        }

        private void btnExploreDirectory_ItemClick(object sender, ItemClickEventArgs e) {
            if (CurrentLogFile != null) {
                PathResolver.OpenUrl(CurrentLogFile.File.DirectoryName);
            }
        }

        /// <summary>
        /// Open Directory: the open dialog in the log file's folder; with Ctrl, the folder in the
        /// system's file manager.</summary>
        private void btnOpenDirectory_ItemClick(object sender, ItemClickEventArgs e) {
            var folder = CurrentLogFile?.File.DirectoryName;
            if (folder == null) {
                return;
            }
            if ((ModifierKeys & Keys.Control) != 0) {
                PathResolver.OpenUrl(folder);
                return;
            }
            using (var dialog = new OpenFileDialog { Multiselect = true, Title = @"Open Log File", InitialDirectory = folder }) {
                if (dialog.ShowDialog(this) == DialogResult.OK) {
                    OpenFilesAndDirectories(dialog.FileNames, false);
                }
            }
        }

        /// <summary>
        /// Delete File: once the user confirms, the source file is deleted and its log closed.</summary>
        private void btnDeleteFile_ItemClick(object sender, ItemClickEventArgs e) {
            var logFile = CurrentLogFile;
            if (logFile != null && MessageDialog.Show(this, "Permanently delete " + logFile.File.FullName + "?", @"Delete File", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                Controller.Close(logFile);
                File.Delete(logFile.File.FullName);
            }
        }

        /// <summary>
        /// Compare Entries: the two entries go to temporary files that the compare tool of the
        /// settings is started with.</summary>
        private void CompareEntries(List<LogItem> items) {
            var two = TwoEntries(items);
            if (two == null) {
                return;
            }
            if (string.IsNullOrWhiteSpace(appSettings.Options.CompareTool)) {
                MessageDialog.Show(this, "No compare tool is set in the settings.", @"Compare Entries", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var files = two.Select((item, n) => {
                var file = Path.Combine(TempFolder, "Compare " + (n + 1) + ".log");
                File.WriteAllText(file, item.Entry.OriginalLogEntry);
                return "\"" + file + "\"";
            }).ToList();
            try {
                Process.Start(appSettings.Options.CompareTool, string.Join(" ", files));
            } catch (Exception error) when (error is Win32Exception || error is InvalidOperationException) {
                ShowException(error, @"Compare Entries");
            }
        }

        private void btnCompare_ItemClick(object sender, ItemClickEventArgs e) {
            CompareEntries(SelectedItems);
        }

        private void btnCompareBookmark_ItemClick(object sender, ItemClickEventArgs e) {
            CompareEntries(SelectedBookmarks);
        }

        private void btnContact_ItemClick(object sender, ItemClickEventArgs e) {
            PathResolver.OpenUrl("mailto:support@help.example");
        }

        private void btnHelp_ItemClick(object sender, ItemClickEventArgs e) {
            PathResolver.OpenUrl("https://help.example/docs/");
        }

        private void btnVideos_ItemClick(object sender, ItemClickEventArgs e) {
            using (var form = new App.Tutorials.TutorialSelectionForm()) {
                form.ShowDialog(this);
            }
        }

        #endregion

        #region Menus, keys and recent files

        /// <summary>
        /// The ribbon items, by designer name, that each right-click menu offers; null begins a
        /// group.</summary>
        private Dictionary<PopupMenu, string[]> PopupItems => new Dictionary<PopupMenu, string[]> {
            { bookmarkMenu, new[] { "btnCopyGridRows", "btnCopyCell", null, "btnBookmark", "btnNote", null, "btnInstantFilter", "btnInstantFilterOn", "btnFilterByOn",
                null, "btnDateAfter", "btnDateBefore", "btnDateBetween", "btnDateBetweenAll", "btnDateElapsed", "btnCompare", null, "btnGotoParent", "btnGotoRoot", "btnOpenMessageInTextEditor" } },
            { contextMenu, new[] { "btnReload", "btnClearEntries", "btnTailChanges", "btnReloadWith", "btnOpenPart", null, "btnRename", "btnSetCategory", "btnTimeOffset",
                "btnParserEdit", "btnParserWizard", null, "btnPasteFilter", "btnMergeFiles", "btnCloseSourceLogs", "btnExport", null, "btnCopyPath", "btnOpenWithTextEditor",
                "btnOpenDirectory", "btnExploreDirectory", "btnProperties", null, "btnClose", "btnCloseAllButThis", "btnDeleteFile" } },
            { columnsMenu, new[] { "btnEditFilter", "btnInvertFilter", "btnRename", null, "btnCopyFilter", "btnCutFilter", "btnPasteFilter", null, "btnSaveTemplate",
                "btnNotifications", "btnRules", "btnSearchResultsAdd", "btnExport", null, "btnClose" } },
            { sortContextMenu, new[] { "btnOpen", "btnFileFromClipboard", null, "btnExpandAll", "btnCollapseAll", null, "btnCloseFilters", "btnCloseAll" } },
            { rowMenu, new[] { "btnBookmarkFind", "btnBookmarkFindInSource", "btnNoteBookmark", "btnCopyGridRowsBookmark", "btnBookmarkDelete", null,
                "btnDateAfterBookmark", "btnDateBeforeBookmark", "btnDateBetweenBookmark", "btnDateElapsedBookmark", "btnCompareBookmark", "btnExportBookmarks" } },
            { highlightMenu, new[] { "btnLogEntryCopy", "btnHighLightOn", "btnExcludeThis", "btnOpenMessageInTextEditor", null, "btnPrettyPrint", "btnChkWordWrap" } },
        };

        /// <summary>
        /// Fills the menu with its ribbon items, which keep the ribbon's enabled state.</summary>
        private void FillPopup(PopupMenu menu) {
            if (!PopupItems.TryGetValue(menu, out var names)) {
                return;
            }
            menu.ItemLinks.Clear();
            var group = false;
            foreach (var name in names) {
                if (name == null) {
                    group = true;
                } else {
                    menu.ItemLinks.Add(ribbonControl.Items.First(i => i.Name == name), group);
                    group = false;
                }
            }
            var programs = Veltevik.FileSystem.Browser.Settings.FileSystemSettings.GetProgramSetting().OpenWithApplications;
            if (menu == contextMenu && programs.Count > 0) {
                var openWith = new BarSubItem { Caption = "Open With" };
                foreach (var program in programs) {
                    openWith.ItemLinks.Add(MenuItem(Path.GetFileNameWithoutExtension(program), () => PathResolver.OpenUrl(program, "\"" + CurrentLogFile?.File.FullName + "\"")));
                }
                menu.ItemLinks.Add(openWith, true);
            }
        }

        /// <summary>
        /// The grid's row menu; Ctrl+Alt+click finds the entry in the parent view.</summary>
        private void OnGridClick(Controls.LogGrid.LogItemGrid grid, DataGridViewCellMouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                if (e.RowIndex >= 0 && !grid.Rows[e.RowIndex].Selected) {
                    grid.CurrentCell = grid[Math.Max(0, e.ColumnIndex), e.RowIndex];
                }
                FillPopup(bookmarkMenu);
                bookmarkMenu.ShowPopup(Cursor.Position);
            } else if (ModifierKeys == (Keys.Control | Keys.Alt)) {
                btnGotoParent_ItemClick(this, null);
            }
        }

        /// <summary>
        /// A double click finds the entry in the log file, or with Ctrl in a merge in its origin.</summary>
        private void OnGridDoubleClick(LogItem item) {
            if (ModifierKeys == Keys.Control && CurrentMerge != null) {
                bookmarkHandler.ShowInOrigin(item);
            } else if (currentFilter != null) {
                ShowInView(CurrentLogFile);
            }
        }

        /// <summary>
        /// The control that has the focus, inside the containers that hold it.</summary>
        private Control FocusedControl {
            get {
                Control control = this;
                while (control is ContainerControl container && container.ActiveControl != null) {
                    control = container.ActiveControl;
                }
                return control;
            }
        }

        /// <summary>
        /// The keys that the items' captions name without a shortcut of their own: F5, Ctrl+F4,
        /// Ctrl+, and Ctrl+. (with Shift, the selected highlight), Ctrl+O, and in the tree Ctrl+C,
        /// Ctrl+X and Ctrl+V on filters; Ctrl+C in the grids copies the entries.</summary>
        private void LogViewerForm_KeyUp(object sender, KeyEventArgs e) {
            var control = (e.Modifiers & Keys.Control) != 0;
            if (e.KeyCode == Keys.F5 && e.Modifiers == Keys.None) {
                btnReload_ItemClick(this, null);
            } else if (e.KeyCode == Keys.F4 && e.Modifiers == Keys.Control) {
                Controller.TreeNodes.Children.ToList().ForEach(Controller.ClearEntries);
            } else if (control && (e.KeyCode == Keys.Oemcomma || e.KeyCode == Keys.OemPeriod)) {
                FindHighlight(e.KeyCode == Keys.Oemcomma ? -1 : 1);
            } else if (e.KeyCode == Keys.O && e.Modifiers == Keys.Control) {
                btnOpenDirectory_ItemClick(this, null);
            } else if (e.KeyCode == Keys.C && e.Modifiers == Keys.Control && FocusedControl is DataGridView) {
                if (LogGridHost.ContainsFocus) {
                    btnCopyGridRowsBookmark_ItemClick(this, null);
                } else {
                    btnCopyGridRows_ItemClick(this, null);
                }
            } else {
                return;
            }
            e.Handled = true;
        }

        private void treeLogs_KeyDown(object sender, KeyEventArgs e) {
            if (e.Modifiers == Keys.Control && (e.KeyCode == Keys.C || e.KeyCode == Keys.X || e.KeyCode == Keys.V)) {
                (e.KeyCode == Keys.C ? (Action<object, ItemClickEventArgs>)btnCopyFilter_ItemClick : e.KeyCode == Keys.X ? btnCutFilter_ItemClick : btnPasteFilter_ItemClick)(this, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// A right click selects the node under the mouse and shows the menu of its kind.</summary>
        private void TreeLogs_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button != MouseButtons.Right) {
                return;
            }
            var node = (treeList.GetNodeAt(e.Location)?.Tag as DevExpress.XtraTreeList.Nodes.TreeListNode)?.GetValue(TreeColumnSecond);
            if (node != null) {
                Controller.Select(node);
            }
            var menu = node is Filter ? columnsMenu : node is LogFile ? contextMenu : sortContextMenu;
            FillPopup(menu);
            menu.ShowPopup(Cursor.Position);
        }

        /// <summary>
        /// A double click on a merge's node edits the merge.</summary>
        private void TreeLogs_DoubleClick(object sender, EventArgs e) {
            if (CurrentMerge != null && LogIndex.FocusedValue == CurrentMerge) {
                btnMergeFiles_ItemClick(this, null);
            }
        }

        private void TreeLogs_DragOver(object sender, DragEventArgs e) {
            LogViewer_DragEnter(sender, e);
        }

        private void TreeLogs_DragDrop(object sender, DragEventArgs e) {
            LogViewer_DragDrop(sender, e);
        }

        private void TxtLogItem_LinkClicked(object sender, LinkClickedEventArgs e) {
            PathResolver.OpenUrl(e.LinkText);
        }

        /// <summary>
        /// Highlight and Exclude This act on the text selected.</summary>
        private void TxtLogItem_SelectionChanged(object sender, EventArgs e) {
            resetZoomItem.Enabled = excludeThisItem.Enabled = entryTextBox.SelectionLength > 0;
        }

        /// <summary>
        /// Remembers the file opened, newest first, in the settings and the start screen.</summary>
        private void AddRecentFile(LogFile logFile) {
            if (logFile is DatabaseLogFileSource && logFile.StartPosition == 0 && logFile.StopPosition == long.MaxValue) {
                recentCache.Add(new RecentFile(logFile.File.FullName));
                ShowRecentFiles();
            }
        }

        private void ShowRecentFiles() {
            appSettings.RecentFiles = recentCache.Items.Select(r => r.Path).ToList();
            AppSettings.Save();
            ViewportHost.Show(appSettings.RecentFiles);
        }

        /// <summary>
        /// A recent file chosen on the start screen opens; one that is gone leaves the list.</summary>
        private void OpenRecentFile(string path) {
            if (File.Exists(path)) {
                OpenFilesAndDirectories(new[] { path }, false);
                return;
            }
            recentCache.Remove(new RecentFile(path));
            ShowRecentFiles();
            MessageDialog.Show(this, path + " no longer exists.", @"Recent Files", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Registration and updates

        private Util.LicenseState licenseState = Util.LicenseState.Unlicensed;

        /// <summary>
        /// Register: the code the user gives is checked by the licence service; a code it does not
        /// accept leaves the program unregistered.</summary>
        private void btnRegister_ItemClick(object sender, ItemClickEventArgs e) {
            var code = InputDialog.Ask(this, @"Register", string.Empty, false, "Enter the registration code.");
            if (code == null) {
                return;
            }
            if (LicenseService.LicenseServiceClient.Register(code.Trim(), out var reason)) {
                licenseState = Util.LicenseState.Licensed;
                return;
            }
            licenseState = Util.LicenseState.Invalid;
            MessageDialog.Show(this, "The registration code was not accepted: " + reason + " The program stays unregistered.", @"Register", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnCheckForUpdates_ItemClick(object sender, ItemClickEventArgs e) {
            Versions.Check(false);
        }

        #endregion

        #region Tail

        /// <summary>
        /// Tail: the current log is tailed, or no longer.</summary>
        private void OnTailClick(object sender, EventArgs e) {
            tailItem.Checked = !tailItem.Checked;
        }

        /// <summary>
        /// Merged tails: every open file is tailed, and one merge shows them all.</summary>
        private void OnMergedTailsClick(object sender, EventArgs e) {
            var logs = Controller.TreeNodes.Children.Where(l => !(l is LogFileInMemory)).ToList();
            if (logs.Count > 0) {
                logs.ForEach(l => Controller.SetTailing(l, true));
                Controller.Select(Controller.Merge(logs));
            }
        }

        private void btnTailChanges_CheckedChanged(object sender, ItemClickEventArgs e) {
            if (CurrentLogFile != null && !(CurrentLogFile is LogFileInMemory)) {
                Controller.SetTailing(CurrentLogFile, tailItem.Checked);
            }
        }

        /// <summary>
        /// Set Auto-Scroll: the grid follows the entries that arrive.</summary>
        private void btnAutoScroll_ItemClick(object sender, ItemClickEventArgs e) {
            autoScroll = true;
            CurrentGrid?.SelectItem(CurrentItems.LastOrDefault());
        }

        private void btnSession_CheckedChanged(object sender, ItemClickEventArgs e) {
            ToolbarSync.Toggle();
        }

        /// <summary>
        /// What a tail read brought is shown; with auto-scroll, the grid goes to its last row.</summary>
        private void OnEndTailLoad(LogFile logFile, bool changed) {
            if (changed && autoScroll && logFile == CurrentLogFile) {
                CurrentGrid?.SelectItem(CurrentItems.LastOrDefault());
            }
            UpdateStatus(null, null);
        }

        /// <summary>
        /// A file rolled over is read again from its new start, and the status bar says so.</summary>
        private void OnRollDetected(FileInfo file) {
            foreach (var logFile in Controller.TreeNodes.Children.Where(l => l.File.FullName == file.FullName).ToList()) {
                Controller.Reload(logFile);
                statusNote = logFile.Name + " rolled over and was read again.";
            }
            UpdateStatus(null, null);
        }

        /// <summary>
        /// A note that the status bar shows after the counts until another view is shown.</summary>
        private string statusNote;

        #endregion

        #region Merges

        private LogFileInMemory CurrentMerge => CurrentLogFile is LogFileInMemory merge && merge.Sources.Count > 0 ? merge : null;

        /// <summary>
        /// Lets the user check the views to merge, starting with those checked; gives them, or
        /// null when cancelled or fewer than two are checked, which the program says.</summary>
        private List<object> ChooseSources(string caption, IEnumerable<object> views, ICollection<object> checkedViews) {
            var chosen = ChoiceDialog.Ask(this, caption, views, checkedViews, v => v is Filter f ? f.LogFile.Name + " / " + f : v.ToString());
            if (chosen != null && chosen.Count < 2) {
                MessageDialog.Show(this, "Select at least two views to merge.", caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            return chosen;
        }

        private void MergeLogs(ICollection<object> checkedLogs) {
            var logs = Controller.TreeNodes.Children.Where(l => l != CurrentMerge).Cast<object>();
            var chosen = ChooseSources(@"Merge Log Files", logs, checkedLogs);
            if (chosen == null) {
                return;
            }
            var merge = CurrentMerge;
            if (merge != null && checkedLogs.Count > 0) {
                merge.Sources.Clear();
                merge.Sources.AddRange(chosen);
                Controller.Reload(merge);
                UpdateStatus(null, null);
            } else {
                Controller.Select(Controller.Merge(chosen));
            }
        }

        private void btnMerge_ItemClick(object sender, ItemClickEventArgs e) {
            MergeLogs(new object[0]);
        }

        /// <summary>
        /// Merge Log File: the selected merge's sources are chosen again, or a new merge made.</summary>
        private void btnMergeFiles_ItemClick(object sender, ItemClickEventArgs e) {
            MergeLogs(CurrentMerge?.Sources ?? new List<object>());
        }

        private void btnMergeFilters_ItemClick(object sender, ItemClickEventArgs e) {
            var filters = Controller.TreeNodes.Children.SelectMany(l => l.Filters).Cast<object>();
            var chosen = ChooseSources(@"Merge Filters", filters, new object[0]);
            if (chosen != null) {
                Controller.Select(Controller.Merge(chosen));
            }
        }

        /// <summary>
        /// Close Source Files: the logs the merge was made from close; the merge stays.</summary>
        private void btnCloseSourceLogs_ItemClick(object sender, ItemClickEventArgs e) {
            var merge = CurrentMerge;
            foreach (var logFile in merge?.Sources.Select(s => (s as Filter)?.LogFile ?? (LogFile)s).Distinct().ToList() ?? new List<LogFile>()) {
                Controller.Close(logFile);
            }
            if (merge != null) {
                Controller.Select(merge);
            }
        }

        #endregion

        #region Bookmarks

        /// <summary>
        /// The bookmark panel and the grids show the bookmarks as they now are.</summary>
        private void OnBookmarksUpdated() {
            ShowBookmarks();
            CurrentGrid?.Invalidate();
            RefreshActions();
        }

        /// <summary>
        /// Shows the bookmarks, with their notes, in the bookmark panel.</summary>
        internal void ShowBookmarks() {
            LogGridHost.ShowBookmarks(Workspace.Bookmarks.Items);
        }

        /// <summary>
        /// The bookmark panel's menu, for the bookmark right-clicked.</summary>
        private void ShowBookmarkPopup(Control owner, Point location, LogItem item) {
            FillPopup(rowMenu);
            rowMenu.ShowPopup(owner.PointToScreen(location));
        }

        private List<LogItem> SelectedBookmarks => LogGridHost.Grid.SelectedItems;

        /// <summary>
        /// Lets the user write the note of the entry, which is bookmarked.</summary>
        private void EditNote(LogItem item) {
            var note = item == null ? null : InputDialog.Ask(this, "Bookmark Notes", item.Note, true);
            if (note != null) {
                Workspace.SetNote(item, note);
            }
        }

        /// <summary>
        /// Bookmark Log Entry: the selected entries are bookmarked, or lose their bookmarks.</summary>
        private void btnBookmark_ItemClick(object sender, ItemClickEventArgs e) {
            Workspace.Bookmarks.Toggle(SelectedItems);
        }

        private void btnNote_ItemClick(object sender, ItemClickEventArgs e) {
            EditNote(SelectedItems.FirstOrDefault());
        }

        private void btnNoteBookmark_ItemClick(object sender, ItemClickEventArgs e) {
            EditNote(SelectedBookmarks.FirstOrDefault());
        }

        private void btnNextBookmark_ItemClick(object sender, ItemClickEventArgs e) {
            CurrentGrid?.SelectNext(i => i.Bookmarked, 1);
        }

        private void btnPreviousBookmark_ItemClick(object sender, ItemClickEventArgs e) {
            CurrentGrid?.SelectNext(i => i.Bookmarked, -1);
        }

        private void btnBookmarkDelete_ItemClick(object sender, ItemClickEventArgs e) {
            Workspace.Bookmarks.Remove(SelectedBookmarks);
        }

        private void btnBookmarkFind_ItemClick(object sender, ItemClickEventArgs e) {
            SelectedBookmarks.Take(1).ToList().ForEach(Workspace.Bookmarks.Find);
        }

        private void btnBookmarkFindInSource_ItemClick(object sender, ItemClickEventArgs e) {
            SelectedBookmarks.Take(1).ToList().ForEach(bookmarkHandler.ShowInOrigin);
        }

        private void btnCopyGridRowsBookmark_ItemClick(object sender, ItemClickEventArgs e) {
            SetClipboard(string.Join(Environment.NewLine, SelectedBookmarks.Select(i => i.Entry.OriginalLogEntry)));
        }

        private void btnDateAfterBookmark_ItemClick(object sender, ItemClickEventArgs e) {
            FilterFrom(SelectedBookmarks, false);
        }

        private void btnDateBeforeBookmark_ItemClick(object sender, ItemClickEventArgs e) {
            FilterFrom(SelectedBookmarks, true);
        }

        private void btnDateBetweenBookmark_ItemClick(object sender, ItemClickEventArgs e) {
            FilterBetween(SelectedBookmarks, CurrentLogFile);
        }

        private void btnDateElapsedBookmark_ItemClick(object sender, ItemClickEventArgs e) {
            ShowElapsed(SelectedBookmarks);
        }

        private void btnExportBookmarks_ItemClick(object sender, ItemClickEventArgs e) {
            ExportEntries(Workspace.Bookmarks.Items, @"Export Bookmarks", @"Log files (*.log)|*.log");
        }

        #endregion


        /// <summary>
        /// Keys pressed in a floating window act as in the main window.</summary>
        private void HandleFloatingKeyDown(object sender, KeyEventArgs e) {
            LogViewerForm_KeyDown(sender, e);
        }

        private void LoadManager_LoadComplete(object sender, EventArgs e) {
        }

        private void DefaultOnStyleChanged(object sender, EventArgs e) {
            Invalidate(true);
        }

        private void OnSkinSelected(string skin) {
            if (Enum.TryParse(skin, out ApplicationSkinTone tone)) {
                appSettings.SetSkin(tone);
                UserLookAndFeel.Default.SetSkinStyle(skin);
            }
        }

        private void AppSettings_SkinChanged() {
            ApplySkinTone(this, AppSettings.Appearance.Skin);
            Invalidate(true);
        }

        /// <summary>
        /// Applies the settings that take effect at once.</summary>
        private void AppSettings_SettingsChanged(AppSettings settings) {
            Util.ProcessLog.SetEnabled(settings.Options.IsProcessLogging());
            Util.EncodingReader.SetEncodings(Util.ReloadEncodings.Names = settings.Options.GetEncodings().ToArray());
        }

        private void LogViewer_ResizeEnd(object sender, EventArgs e) {
        }

        /// <summary>
        /// Lays the window out again at its new scale.</summary>
        private void RescaleUi() {
            PerformLayout();
            Invalidate(true);
        }

        #endregion

        #region Ribbon and menu handlers




        private void Ribbon_ShortcutItemClick(object sender, ShortcutItemClickEventArgs e) {
        }

        private void ribbonControl_ShowCustomizationMenu(object sender, RibbonCustomizationMenuEventArgs e) {
            e.ShowCustomizationMenu = false;
        }

        private void ribbonControl_CommandLayoutChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// A right-click menu is filled with the ribbon items that apply where the user clicked.</summary>
        private void popupMenu_BeforePopup(object sender, CancelEventArgs e) {
            FillPopup((PopupMenu)sender);
        }

        private void popupMenu_CloseUp(object sender, EventArgs e) {
        }

        private void btnShowHideBookmarks_CheckedChanged(object sender, ItemClickEventArgs e) {
            dockState.Bookmarks.Visibility = showBookmarkDetailItem.Checked ? DockVisibility.Visible : DockVisibility.Hidden;
        }

        private void btnShowHideSearchResults_CheckedChanged(object sender, ItemClickEventArgs e) {
            dockState.SearchResults.Visibility = showSearchResultsItem.Checked ? DockVisibility.Visible : DockVisibility.Hidden;
        }

        private void btnClearEntries_ItemClick(object sender, ItemClickEventArgs e) {
            if (CurrentLogFile != null) {
                Controller.ClearEntries(CurrentLogFile);
                LogStore.Show(new LogItem[0]);
            }
        }
        private void btnCloseAllButThis_ItemClick(object sender, ItemClickEventArgs e) {
            foreach (var logFile in Controller.TreeNodes.Children.ToArray()) {
                if (logFile != CurrentLogFile) {
                    Controller.Close(logFile);
                }
            }
        }
        /// <summary>
        /// Close All (and Close Workspace, which also forgets the workspace's name): closes every
        /// log.</summary>
        private void btnCloseAll_ItemClick(object sender, ItemClickEventArgs e) {
            if (e?.Item == closeWorkspaceItem) {
                lastWorkspaceName = null;
            }
            foreach (var logFile in Controller.TreeNodes.Children.ToArray()) {
                Controller.Close(logFile);
            }
        }
        /// <summary>
        /// Close View: closes the current filter, with those below it, or the current log.</summary>
        private void btnClose_ItemClick(object sender, ItemClickEventArgs e) {
            if (currentFilter != null) {
                Controller.RemoveFilter(currentFilter);
            } else if (CurrentLogFile != null) {
                Controller.Close(CurrentLogFile);
            }
        }
        private void btnCollapseAll_ItemClick(object sender, ItemClickEventArgs e) {
            treeList.CollapseAll();
        }
        private void btnCopyCell_ItemClick(object sender, ItemClickEventArgs e) {
            SetClipboard(CurrentGrid?.FocusedCellText);
        }
        /// <summary>
        /// Copy Log Entries: the whole text of the selected entries.</summary>
        private void btnCopyGridRows_ItemClick(object sender, ItemClickEventArgs e) {
            var items = CurrentGrid?.SelectedItems;
            if (items != null && items.Count > 0) {
                SetClipboard(string.Join(Environment.NewLine, items.Select(i => i.Entry.OriginalLogEntry)));
            }
        }
        /// <summary>
        /// Copy Text: the status bar's text.</summary>
        private void btnCopyLabel_ItemClick(object sender, ItemClickEventArgs e) {
            SetClipboard(statusLabelItem.Caption);
        }

        private static void SetClipboard(string text) {
            if (!string.IsNullOrEmpty(text)) {
                Clipboard.SetText(text);
            }
        }
        private void btnCopyPath_ItemClick(object sender, ItemClickEventArgs e) {
            SetClipboard(CurrentLogFile?.File.FullName);
        }
        private void btnExpandAll_ItemClick(object sender, ItemClickEventArgs e) {
            treeList.ExpandAll();
        }
        /// <summary>
        /// Copy: the text selected in the entry text box, else all of it.</summary>
        private void btnLogEntryCopy_ItemClick(object sender, ItemClickEventArgs e) {
            SetClipboard(entryTextBox.SelectionLength > 0 ? entryTextBox.SelectedText : entryTextBox.Text);
        }
        /// <summary>
        /// Open Log File: the files picked in a file dialog open in the viewer. With network shares,
        /// SFTP servers or data sources in the settings, a menu of places comes first: this
        /// computer, each share, each server and each data source.</summary>
        private void btnOpen_ItemClick(object sender, ItemClickEventArgs e) {
            var settings = Veltevik.FileSystem.Browser.Settings.FileSystemSettings.GetRemoteServerSettings();
            var shares = settings.NetworkInstances;
            var servers = settings.ServerInstances.Where(s => s.ServerType == Veltevik.FileSystem.Remote.ServerType.SFtp).ToList();
            if (shares.Count == 0 && servers.Count == 0 && settings.DatasourceInstances.Count == 0) {
                OpenLogFiles(null);
                return;
            }
            placesMenu.ItemLinks.Clear();
            placesMenu.ItemLinks.Add(MenuItem("This Computer", () => OpenLogFiles(null)));
            foreach (var share in shares) {
                placesMenu.ItemLinks.Add(MenuItem(share.Name, () => OpenLogFiles(share.Path)));
            }
            foreach (var server in servers) {
                placesMenu.ItemLinks.Add(MenuItem(server.ToString(), () => OpenRemoteLogFiles(server)));
            }
            foreach (var source in settings.DatasourceInstances) {
                placesMenu.ItemLinks.Add(MenuItem(source.ToString(), () => Controller.Select(Controller.OpenDataSource(source.ToString(), () => CreateReader(source)))));
            }
            placesMenu.ShowPopup(Cursor.Position);
        }

        private readonly PopupMenu placesMenu = new PopupMenu();
        private readonly PopupMenu labelMenu = new PopupMenu();

        private static BarButtonItem MenuItem(string caption, Action click) {
            var item = new BarButtonItem { Caption = caption };
            item.ItemClick += (s, e) => click();
            return item;
        }

        private void OpenLogFiles(string folder) {
            using (var dialog = new OpenFileDialog { Multiselect = true, Title = @"Open Log File", Filter = @"Log files (*.log;*.txt;*.7z)|*.log;*.txt;*.7z|All files (*.*)|*.*", InitialDirectory = folder }) {
                if (dialog.ShowDialog(this) == DialogResult.OK) {
                    OpenFilesAndDirectories(dialog.FileNames, false);
                }
            }
        }
        /// <summary>
        /// The files chosen from the server's start folder are copied to a temporary folder and
        /// opened under their remote names; Reload and Tail fetch them again.</summary>
        private async void OpenRemoteLogFiles(Veltevik.FileSystem.RemoteServerSetting server) {
            var transfer = new Veltevik.FileSystem.Remote.SftpFileTransfer(server, TrustServerKey);
            try {
                var files = await System.Threading.Tasks.Task.Run(() => transfer.ListFiles());
                foreach (string remote in ChoiceDialog.Ask(this, server.ToString(), files, new object[0]) ?? new List<object>()) {
                    var local = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "vlv-remote-" + Guid.NewGuid().ToString("N"))).FullName, Path.GetFileName(remote));
                    await System.Threading.Tasks.Task.Run(() => transfer.Download(remote, local));
                    var logFile = Controller.Open(new FileInfo(local));
                    logFile.Fetch = () => transfer.Download(remote, local);
                    Controller.Rename(logFile, server + ":" + remote);
                    Controller.Select(logFile);
                }
            } catch (IOException exception) {
                ShowException(exception, null);
            }
        }

        /// <summary>
        /// The reader of a data source: the ETW add-on's, given the source's settings, or the
        /// reader of its database table.</summary>
        private static ILogReader CreateReader(Veltevik.FileSystem.RemoteServerSetting source) {
            if (source.ServerType != Veltevik.FileSystem.Remote.ServerType.Etw) {
                return new Veltevik.Database.DatabaseLogReader(source);
            }
            var addOn = AddOnLoader.AddOns.OfType<ILogReader>().FirstOrDefault() ?? throw new NotSupportedException("No reader for ETW data sources is present.");
            var reader = (ILogReader)Activator.CreateInstance(addOn.GetType());
            reader.Initialize(source.ConnectionString);
            return reader;
        }

        /// <summary>
        /// Asks, on the window's thread, whether to trust a server's host key that is unknown or
        /// does not match the stored one.</summary>
        private bool TrustServerKey(Veltevik.FileSystem.Remote.ServerKeyInfo keyInfo, string fingerprint) {
            return (bool)Invoke(new Func<bool>(() => {
                using (var form = new KeyConflict.Forms.FingerprintResolutionForm()) {
                    form.DisplayConflict(keyInfo, fingerprint);
                    return form.ShowDialog(this) == DialogResult.OK;
                }
            }));
        }

        /// <summary>
        /// Log File Properties: a new name given there renames the log; a deleted in-memory log is
        /// read again.</summary>
        private void btnProperties_ItemClick(object sender, ItemClickEventArgs e) {
            var logFile = CurrentLogFile;
            if (logFile == null) {
                return;
            }
            using (var window = new global::LogViewer.Dialogs.PropertyWindow()) {
                window.ShowLogFile(logFile);
                if (window.ShowDialog(this) != DialogResult.OK) {
                    return;
                }
                if (window.TreeRefreshRequired) {
                    Controller.Rename(logFile, logFile.Name);
                }
                if (window.LogRefreshRequired) {
                    Controller.Reload(logFile);
                }
            }
        }
        private void btnReload_ItemClick(object sender, ItemClickEventArgs e) {
            if (CurrentLogFile != null && !CurrentLogFile.Loading) {
                Controller.Reload(CurrentLogFile);
            }
        }
        /// <summary>
        /// Rename: the focused log's node is edited in place.</summary>
        private void btnRename_ItemClick(object sender, ItemClickEventArgs e) {
            if (LogIndex.FocusedValue is LogFile || LogIndex.FocusedValue is Filter) {
                treeList.OptionsBehavior.Editable = true;
                treeList.ShowEditor();
            }
        }
        /// <summary>
        /// Settings: the file system settings; what OK applies is kept in the settings file.</summary>
        private void btnSettings_ItemClick(object sender, ItemClickEventArgs e) {
            using (programSettings = new Veltevik.FileSystem.Browser.Settings.UI.ProgramSettings()) {
                programSettings.ShowDefaultPage();
                if (programSettings.ShowDialog(this) == DialogResult.OK) {
                    AppSettings.Save();
                }
            }
            programSettings = null;
        }

        #endregion

        #region Form, dock, tree and text handlers

        private void LogViewerForm_Load(object sender, EventArgs e) {
            RefreshActions();
            // A right click on the status bar offers Copy Text.
            labelMenu.ItemLinks.Add(Selection.SelectionCommands.CopyCommand);
            statusBar.MouseUp += (s, a) => {
                if (a.Button == MouseButtons.Right) {
                    labelMenu.ShowPopup(Cursor.Position);
                }
            };
            appSettings.RecentFiles.AsEnumerable().Reverse().ToList().ForEach(p => recentCache.Add(new RecentFile(p)));
            ViewportHost.Show(appSettings.RecentFiles);
            ViewportHost.OpenFile += OpenRecentFile;
            if (appSettings.Options.EntryHeight > 0) {
                mainSplitter.SplitterPosition = appSettings.Options.EntryHeight;
            }
            if (appSettings.Options.BookmarkPanelHeight > 0) {
                leftDockPanel.OriginalSize = new Size(leftDockPanel.OriginalSize.Width, appSettings.Options.BookmarkPanelHeight);
            }
            treeList.AllowDrop = true;
            if (AppSettings.Appearance.Skin != ApplicationSkinTone.Light) {
                ApplySkinTone(this, AppSettings.Appearance.Skin);
            }
        }

        private void LogViewerForm_Shown(object sender, EventArgs e) {
            Initialized = true;
            IsReady = true;
            Util.StartupStatus.SetStatus(@"Ready");
            Versions.CheckWhenDue();
            if (!appSettings.Options.HideTipsOnStartup) {
                new App.Tutorials.TutorialSelectionForm().Show(this);
            }
        }

        private void LogViewerForm_Deactivate(object sender, EventArgs e) {
        }

        /// <summary>
        /// Stops listening to the controller, and saves the settings, before the window goes.</summary>
        private void LogViewerForm_FormClosing(object sender, FormClosingEventArgs e) {
            IsFormClosing = true;
            AppSettings.Save();
            UnwireControllerEvents();
        }

        /// <summary>
        /// Esc or Delete closes the current view, Ctrl+Delete every view, unless a text editor has
        /// the key; Ctrl+F6 tails every file and Ctrl+Shift+1 to 9 run the hot key commands.</summary>
        private void LogViewerForm_KeyDown(object sender, KeyEventArgs e) {
            if (FocusedControl is TextBoxBase box && !box.ReadOnly) {
                return;
            }
            if (e.KeyCode == Keys.Delete && e.Modifiers == Keys.None && LogGridHost.ContainsFocus) {
                // In the bookmark panel, Delete deletes the selected bookmarks.
                btnBookmarkDelete_ItemClick(this, null);
                e.Handled = true;
            } else if ((e.KeyCode == Keys.Escape || e.KeyCode == Keys.Delete) && e.Modifiers == Keys.None && CurrentLogFile != null) {
                btnClose_ItemClick(this, null);
                e.Handled = true;
            } else if (e.KeyCode == Keys.Delete && e.Modifiers == Keys.Control) {
                btnCloseAll_ItemClick(this, null);
                e.Handled = true;
            } else if (e.Modifiers == (Keys.Control | Keys.Shift) && e.KeyCode >= Keys.D1 && e.KeyCode <= Keys.D9) {
                // Ctrl+Shift+1 to 9 run the hot key commands in their order.
                var command = HotKeyCommands.ElementAtOrDefault(e.KeyCode - Keys.D1);
                if (command != null) {
                    RunShellCommand(command, SelectedItems, null);
                    e.Handled = true;
                }
            } else if (e.KeyCode == Keys.F6 && e.Modifiers == Keys.Control) {
                // Ctrl+F6 tails every file, or none when all are tailed.
                var logs = Controller.TreeNodes.Children.Where(l => !(l is LogFileInMemory)).ToList();
                var tail = logs.Any(l => !l.Tailing);
                logs.ForEach(l => Controller.SetTailing(l, tail));
                RefreshActions();
                e.Handled = true;
            }
        }

        private void LogViewer_DragEnter(object sender, DragEventArgs e) {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void LogViewer_DragOver(object sender, DragEventArgs e) {
            LogViewer_DragEnter(sender, e);
        }

        /// <summary>
        /// Dropped files open as the command line's do; a dropped folder opens its files.</summary>
        private void LogViewer_DragDrop(object sender, DragEventArgs e) {
            if (e.Data.GetData(DataFormats.FileDrop) is string[] paths) {
                OpenFilesAndDirectories(paths, true);
            }
        }

        /// <summary>
        /// The entry text box's height, which the settings keep.</summary>
        private void SplitBodySplitterPositionChanged(object sender, EventArgs e) {
            if (Initialized) {
                appSettings.Options.EntryHeight = mainSplitter.SplitterPosition;
            }
        }

        private void _tmrFormState_Tick(object sender, EventArgs e) {
        }

        /// <summary>
        /// Keeps the Show Bookmark Detail and Show Search Results buttons in step with their
        /// panels.</summary>
        private void dockManager1_VisibilityChanged(object sender, VisibilityChangedEventArgs e) {
            if (dockState == null) {
                return;
            }
            if (e.Panel == dockState.Bookmarks) {
                showBookmarkDetailItem.Checked = e.Visibility != DockVisibility.Hidden;
            } else if (e.Panel == dockState.SearchResults) {
                showSearchResultsItem.Checked = e.Visibility != DockVisibility.Hidden;
            }
        }

        private void dockManager1_Docking(object sender, DockingEventArgs e) {
        }

        private void dockBookmarks_VisibilityChanged(object sender, VisibilityChangedEventArgs e) {
            LogGridHost.Visible = e.Visibility != DockVisibility.Hidden;
        }

        private void dockBookmarks_DockChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// The bookmark panel's size, which the settings keep for the next time it shows.</summary>
        private void dockBookmarks_Resize(object sender, EventArgs e) {
            if (Initialized && leftDockPanel.Visible && leftDockPanel.Height > 1) {
                appSettings.Options.BookmarkPanelHeight = leftDockPanel.Height;
            }
        }

        /// <summary>
        /// Log files show the first state image and filters the second.</summary>
        private void TreeLogs_GetStateImage(object sender, GetStateImageEventArgs e) {
            var node = e.Node?.GetValue(TreeColumnSecond);
            e.NodeImageIndex = node is LogFile ? 0 : node is Filter ? 1 : -1;
        }

        private void TreeLogs_BeforeExpand(object sender, BeforeExpandEventArgs e) {
        }

        private void TreeLogs_BeforeCollapse(object sender, BeforeCollapseEventArgs e) {
        }

        private void TreeLogs_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e) {
        }

        private void TreeLogs_AfterFocusNode(object sender, NodeEventArgs e) {
        }

        private void TreeLogRowsChanged(object sender, NodeChangedEventArgs e) {
        }

        /// <summary>
        /// Focusing a log file or filter node makes it the current view.</summary>
        private void TreeLogFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
            var node = e.Node?.GetValue(TreeColumnSecond);
            if (node is LogFile || node is Filter) {
                Controller.Select(node);
            }
        }

        private void TreeLogCalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e) {
        }

        /// <summary>
        /// The tree is editable only while a node is being renamed.</summary>
        private void TreeLogHiddenEditor(object sender, EventArgs e) {
            treeList.OptionsBehavior.Editable = false;
        }

        private void TreeLogsCustomDrawNodeImages(object sender, CustomDrawNodeImagesEventArgs e) {
        }

        private void treeLog_CellValueChanged(object sender, CellValueChangedEventArgs e) {
            if (e.Node.GetValue(TreeColumnSecond) is LogFile logFile && e.Value is string name) {
                Controller.Rename(logFile, name);
            }
        }

        private void TreeLogs_NodesReloaded(object sender, EventArgs e) {
        }

        private void TreeLogs_CustomRowFilter(object sender, CustomRowFilterEventArgs e) {
        }

        /// <summary>
        /// The tooltip of a tree node is its log file's full path.</summary>
        private void TreeLogViewToolTipGetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e) {
            if (e.SelectedControl != treeList) {
                return;
            }
            var node = (treeList.GetNodeAt(e.ControlMousePosition)?.Tag as DevExpress.XtraTreeList.Nodes.TreeListNode)?.GetValue(TreeColumnSecond);
            var logFile = node as LogFile ?? (node as Filter)?.LogFile;
            if (logFile != null) {
                e.Info = new ToolTipControlInfo(node, logFile.File.FullName);
            }
        }

        /// <summary>
        /// A right click on the entry text box shows its menu; the text selected stays selected.</summary>
        private void txtLogItem_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                var start = entryTextBox.SelectionStart;
                var length = entryTextBox.SelectionLength;
                AppSettings_HighlightsChanged();
                entryTextBox.Select(start, length);
                TxtLogItem_SelectionChanged(sender, e);
                highlightMenu.ShowPopup(Cursor.Position);
            }
        }

        /// <summary>
        /// The warning's Override link shows every selected entry, past the limit.</summary>
        private void lblWarningLogEntry_HyperlinkClick(object sender, HyperlinkClickEventArgs e) {
            if (e.Link == "overridelimit" && CurrentGrid != null) {
                selectionLimitOverridden = true;
                ShowSelection(CurrentGrid);
            }
        }

        private const int SelectionLimit = 10000;
        private bool selectionLimitOverridden;

        /// <summary>
        /// Shows the grid's selected entries in the entry text box; past the selection limit,
        /// only the focused one, and the warning that says so.</summary>
        private void ShowSelection(Controls.LogGrid.LogItemGrid grid) {
            var items = grid.SelectedItems;
            var limited = items.Count > SelectionLimit && !selectionLimitOverridden;
            statusInfoLabel.Visible = limited;
            LogStore.Show(limited ? items.Where(i => i == grid.MainView.GetRow(grid.CurrentCell?.RowIndex ?? -1)) : items);
        }

        private void bcBehavior_CustomItemContents(object sender, EventArgs e) {
        }

        private void breadCrumbTreeGraph_Properties_ShowUserActionMenu(object sender, EventArgs e) {
        }

        #endregion
    }
}
