using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Veltevik.LogViewer.Common;
using Veltevik.LogViewer.Log;
using Veltevik.LogViewer.Settings;
using Veltevik.Windows.Common.Util;

namespace Veltevik.LogViewer.Viewer {

    /// <summary>
    /// The main window's handlers and the members its other parts call.</summary>
    internal sealed partial class LogViewer {

        private readonly AppSettings appSettings = AppSettings.Current;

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
            if (args == null || args.Length == 0) {
                return;
            }
            throw new NotImplementedException();
        }

        private void ViewAll(LogLevel level, bool merged) => throw new NotImplementedException();

        private void OnTailClick(object sender, EventArgs e) => throw new NotImplementedException();

        private void OnMergedTailsClick(object sender, EventArgs e) => throw new NotImplementedException();

        #region Controller and reporter handlers

        private void OnBeginGridReload(LogFile logFile) => throw new NotImplementedException();

        private void OnEndGridReload(LogFile logFile) => throw new NotImplementedException();

        private void OnEndTailLoad(LogFile logFile, bool changed) => throw new NotImplementedException();

        private void OnFileLoaded(LogFile logFile, bool success) => throw new NotImplementedException();

        private void OnCloseGrid(LogFile logFile) => throw new NotImplementedException();

        private void OnBatchAdded(LogFile logFile, List<LogItem> items) => throw new NotImplementedException();

        private void OnLoadProgress(LogFile logFile, long position, long length) => throw new NotImplementedException();

        private void OnLogSelectionChanged(LogFile logFile, bool selected) => throw new NotImplementedException();

        private void OnFilterAdded(Filter filter) => throw new NotImplementedException();

        private void OnFilterRemoved(Filter filter) => throw new NotImplementedException();

        private void OnRollDetected(FileInfo file) => throw new NotImplementedException();

        private void OnLogFileCountChanged() => throw new NotImplementedException();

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
            Masks.MessageDialog.Show(this, context == null ? exception.Message : context + ": " + exception.Message,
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

        private Image GetTabImage(Uri uri) => throw new NotImplementedException();

        private void UpdateStatus(object sender, EventArgs e) {
        }

        /// <summary>
        /// The Bookmarks group is usable only while the user can act on bookmarks.</summary>
        private void EnableBookmarkActions(bool enabled) {
            layoutGroup.Enabled = enabled;
        }

        /// <summary>
        /// Enables the commands that need an open log file only while one is open.</summary>
        private void RefreshActions() {
            var hasLog = CurrentLogFile != null;
            workspaceGroup.Enabled = hasLog;
            viewGroup.Enabled = hasLog;
            toolsGroup.Enabled = hasLog;
            helpGroup.Enabled = hasLog;
            panelGroup.Enabled = hasLog;
        }

        private void ShowWorkspacePanel() => throw new NotImplementedException();

        private void OnWorkspaceSearch(string text) => throw new NotImplementedException();

        private void OnWorkspaceReset() => throw new NotImplementedException();

        private void OnSetHighlights(List<SearchHighlightCriteria> criteria) => throw new NotImplementedException();

        private void OnWorkspaceViewChanged() => throw new NotImplementedException();

        private void OnBookmarksUpdated() => throw new NotImplementedException();

        private void ShowBookmarkPopup(Control owner, Point location, LogItem item) => throw new NotImplementedException();

        private void HandleFloatingKeyDown(object sender, KeyEventArgs e) => throw new NotImplementedException();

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
            Invalidate(true);
        }

        /// <summary>
        /// Applies the settings that take effect at once.</summary>
        private void AppSettings_SettingsChanged(AppSettings settings) {
            Util.ProcessLog.jsh(settings.Options.eha());
            Codes.alu.wbn(Codes.alo.vwu = settings.Options.elc().ToArray());
        }

        private void AppSettings_HighlightsChanged() => throw new NotImplementedException();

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

        private void RecentWorkspacesMenu_GetItemData(object sender, EventArgs e) => throw new NotImplementedException();

        private void RecentFoldersMenu_GetItemData(object sender, EventArgs e) => throw new NotImplementedException();

        private void PluginsMenu_GetItemData(object sender, EventArgs e) => throw new NotImplementedException();

        private void Ribbon_ShortcutItemClick(object sender, ShortcutItemClickEventArgs e) {
        }

        private void ribbonControl_ShowCustomizationMenu(object sender, RibbonCustomizationMenuEventArgs e) {
            e.ShowCustomizationMenu = false;
        }

        private void ribbonControl_CommandLayoutChanged(object sender, EventArgs e) {
        }

        private void popupMenu_BeforePopup(object sender, CancelEventArgs e) {
        }

        private void popupMenu_CloseUp(object sender, EventArgs e) {
        }

        private void btnShowHideBookmarks_CheckedChanged(object sender, ItemClickEventArgs e) {
            dockState.Bookmarks.Visibility = showDockPanelsItem.Checked ? DockVisibility.Visible : DockVisibility.Hidden;
        }

        private void btnShowHideSearchResults_CheckedChanged(object sender, ItemClickEventArgs e) {
            dockState.SearchResults.Visibility = showStatusBarItem.Checked ? DockVisibility.Visible : DockVisibility.Hidden;
        }

        private void btnAddWorkspace_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnAllErrors_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnArchive_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnAutoScroll_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnBack_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnBookmarkDelete_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnBookmarkFindInSource_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnBookmarkFind_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnBookmark_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnCheckForUpdates_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnChkWordWrap_CheckedChanged(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnClearEntries_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnCloseAllButThis_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnCloseAll_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnCloseFilters_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnCloseSourceLogs_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnClose_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnCollapseAll_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnCompareBookmark_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnCompare_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnContact_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnCopyCell_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnCopyFilter_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnCopyGridRowsBookmark_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnCopyGridRows_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnCopyLabel_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnCopyPath_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnCutFilter_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnDateAfterBookmark_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnDateAfter_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnDateBeforeBookmark_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnDateBefore_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnDateBetweenAll_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnDateBetweenBookmark_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnDateBetween_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnDateElapsedBookmark_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnDateElapsed_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnDeleteFile_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnEditFilter_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnExcludeThis_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnExpandAll_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnExploreDirectory_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnExportBookmarks_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnExport_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnFileFromClipboard_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnFilterByLogLevel_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnFilterByLogger_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnFilterBySearch_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnFilterByThread_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnFilterByTime_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnFilterDebug_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnFilterError_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnFilterFatal_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnFilterInfo_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnFilterWarn_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnFindColumn_CheckedChanged(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnForward_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnFullScreen_CheckedChanged(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnGotoParent_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnGotoRoot_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnGraph_CheckedChanged(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnHelp_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnHighLightOn_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnHighlight_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnInstantFilter_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnInvertFilter_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnLogEntryCopy_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnMergeFiles_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnMergeFilters_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnMerge_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnNextBookmark_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnNextHighlight_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnNoteBookmark_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnNote_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnNotifications_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnOpenDirectory_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnOpenMessageInTextEditor_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnOpenWithTextEditor_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnOpen_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnParserEdit_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnParserWizard_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnPasteFilter_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnPrettyJson_CheckedChanged(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnPrettyNumbers_CheckedChanged(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnPrettyUnformatted_CheckedChanged(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnPrettyXml_CheckedChanged(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnPreviousBookmark_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnPreviousHighlight_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnProperties_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnRegister_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnReload_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnRemoveTemplate_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnRename_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnRules_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnSaveTemplate_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnSaveWorkspace_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnSearchResultsAdd_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnSession_CheckedChanged(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnSetCategory_Popup(object sender, EventArgs e) => throw new NotImplementedException();
        private void btnSettings_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnTailChanges_CheckedChanged(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnTimeOffset_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();
        private void btnVideos_ItemClick(object sender, ItemClickEventArgs e) => throw new NotImplementedException();

        #endregion

        #region Form, dock, tree and text handlers

        private void LogViewerForm_Load(object sender, EventArgs e) {
            RefreshActions();
        }

        private void LogViewerForm_Shown(object sender, EventArgs e) {
            Initialized = true;
            IsReady = true;
            Selection.vp.nay(@"Ready");
        }

        private void LogViewerForm_Deactivate(object sender, EventArgs e) {
        }

        /// <summary>
        /// Stops listening to the controller before the window goes.</summary>
        private void LogViewerForm_FormClosing(object sender, FormClosingEventArgs e) {
            IsFormClosing = true;
            UnwireControllerEvents();
        }

        private void LogViewerForm_KeyDown(object sender, KeyEventArgs e) {
        }

        private void LogViewerForm_KeyUp(object sender, KeyEventArgs e) {
        }

        private void LogViewer_DragEnter(object sender, DragEventArgs e) {
        }

        private void LogViewer_DragOver(object sender, DragEventArgs e) {
        }

        private void LogViewer_DragDrop(object sender, DragEventArgs e) {
        }

        private void SplitBodySplitterPositionChanged(object sender, EventArgs e) {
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
                showDockPanelsItem.Checked = e.Visibility != DockVisibility.Hidden;
            } else if (e.Panel == dockState.SearchResults) {
                showStatusBarItem.Checked = e.Visibility != DockVisibility.Hidden;
            }
        }

        private void dockManager1_Docking(object sender, DockingEventArgs e) {
        }

        private void dockBookmarks_VisibilityChanged(object sender, VisibilityChangedEventArgs e) {
            LogGridHost.Visible = e.Visibility != DockVisibility.Hidden;
        }

        private void dockBookmarks_DockChanged(object sender, EventArgs e) {
        }

        private void dockBookmarks_Resize(object sender, EventArgs e) {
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

        private void TreeLogFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
        }

        private void TreeLogCalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e) {
        }

        private void TreeLogHiddenEditor(object sender, EventArgs e) {
        }

        private void TreeLogsCustomDrawNodeImages(object sender, CustomDrawNodeImagesEventArgs e) {
        }

        private void treeLog_CellValueChanged(object sender, CellValueChangedEventArgs e) {
        }

        private void TreeLogs_NodesReloaded(object sender, EventArgs e) {
        }

        private void TreeLogs_CustomRowFilter(object sender, CustomRowFilterEventArgs e) {
        }

        private void TreeLogs_DragDrop(object sender, DragEventArgs e) {
        }

        private void TreeLogs_DragOver(object sender, DragEventArgs e) {
        }

        private void TreeLogs_DoubleClick(object sender, EventArgs e) {
        }

        private void treeLogs_KeyDown(object sender, KeyEventArgs e) {
        }

        private void TreeLogs_MouseUp(object sender, MouseEventArgs e) {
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

        private void TxtLogItem_LinkClicked(object sender, LinkClickedEventArgs e) {
        }

        private void TxtLogItem_SelectionChanged(object sender, EventArgs e) {
        }

        private void txtLogItem_MouseUp(object sender, MouseEventArgs e) {
        }

        private void lblWarningLogEntry_HyperlinkClick(object sender, HyperlinkClickEventArgs e) => throw new NotImplementedException();

        private void bcBehavior_CustomItemContents(object sender, EventArgs e) {
        }

        private void breadCrumbTreeGraph_Properties_ShowUserActionMenu(object sender, EventArgs e) {
        }

        #endregion
    }
}
