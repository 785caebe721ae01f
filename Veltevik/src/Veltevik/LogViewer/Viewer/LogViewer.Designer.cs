using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Behaviors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Behaviors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace Veltevik.LogViewer.Viewer
{
    sealed partial class LogViewer
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var superToolTip1 = new SuperToolTip();
            var toolTipTitleItem1 = new ToolTipTitleItem();
            var toolTipItem1 = new ToolTipItem();
            var superToolTip2 = new SuperToolTip();
            var toolTipTitleItem2 = new ToolTipTitleItem();
            var toolTipItem2 = new ToolTipItem();
            var superToolTip3 = new SuperToolTip();
            var toolTipTitleItem3 = new ToolTipTitleItem();
            var toolTipItem3 = new ToolTipItem();
            var superToolTip4 = new SuperToolTip();
            var toolTipTitleItem4 = new ToolTipTitleItem();
            var toolTipItem4 = new ToolTipItem();
            var editorButtonImageOptions1 = new EditorButtonImageOptions();
            var serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            var breadCrumbNode1 = new BreadCrumbNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogViewer));
            treeList = new TreeList();
            TreeColumn = new TreeListColumn();
            treeColModifierActions = new TreeListColumn();
            imageComboRepository = new RepositoryItemImageComboBox();
            TreeColumnSecond = new TreeListColumn();
            toolTipController = new ToolTipController(components);
            ribbonControl = new RibbonControl();
            barDockingController = new BarAndDockingController(components);
            openButton = new BarButtonItem();
            closeViewButton = new BarButtonItem();
            tailItem = new BarCheckItem();
            showTimestampsItem = new BarCheckItem();
            showLevelItem = new BarCheckItem();
            showSourceItem = new BarCheckItem();
            showThreadItem = new BarCheckItem();
            showMessageItem = new BarCheckItem();
            newFileItem = new BarButtonItem();
            openFileItem = new BarButtonItem();
            exitItem = new BarButtonItem();
            closeFileItem = new BarButtonItem();
            loadingEditItem = new BarEditItem();
            progressBarRepository = new RepositoryItemProgressBar();
            copyItem = new BarButtonItem();
            selectAllItem = new BarButtonItem();
            findItem = new BarButtonItem();
            skinLinks = new BarLinkContainerItem();
            customFiltersMenu = new BarLinkContainerItem();
            customAnalyzersMenu = new BarSubItem();
            autoFilterItem = new BarCheckItem();
            commandsMenu = new BarLinkContainerItem();
            reportsMenu = new BarSubItem();
            clearFilterItem = new BarButtonItem();
            aboutItem = new BarButtonItem();
            closeAllItem = new BarButtonItem();
            helpItem = new BarButtonItem();
            removeTemplateItem = new BarButtonItem();
            templatesMenu = new BarSubItem();
            checkUpdatesItem = new BarButtonItem();
            optionsItem = new BarButtonItem();
            statusLabelItem = new BarStaticItem();
            pasteItem = new BarButtonItem();
            deleteItem = new BarButtonItem();
            undoItem = new BarButtonItem();
            redoItem = new BarButtonItem();
            wordWrapItem = new BarCheckItem();
            addBookmarkItem = new BarButtonItem();
            highlightItem = new BarButtonItem();
            removeHighlightItem = new BarButtonItem();
            instantFilterMenu = new BarSubItem();
            filterOnMenu = new BarSubItem();
            exportTextItem = new BarButtonItem();
            exportCsvItem = new BarButtonItem();
            printItem = new BarButtonItem();
            printPreviewItem = new BarButtonItem();
            zoomInItem = new BarButtonItem();
            zoomOutItem = new BarButtonItem();
            resetZoomItem = new BarButtonItem();
            goToLineItem = new BarButtonItem();
            nextMatchItem = new BarButtonItem();
            previousMatchItem = new BarButtonItem();
            filterItem = new BarButtonItem();
            clearHighlightsItem = new BarButtonItem();
            refreshItem = new BarButtonItem();
            workspacesMenu = new BarSubItem();
            sortAscendingItem = new BarCheckItem();
            sortDescendingItem = new BarButtonItem();
            reloadWithEncodingMenu = new BarSubItem();
            showColumnsItem = new BarButtonItem();
            hideColumnsItem = new BarButtonItem();
            copyLineItem = new BarButtonItem();
            copyCommand = new BarButtonItem();
            showNavBarItem = new BarCheckItem();
            selectLineItem = new BarButtonItem();
            openFolderItem = new BarButtonItem();
            openUrlItem = new BarButtonItem();
            reloadItem = new BarButtonItem();
            followTailItem = new BarButtonItem();
            scrollTopItem = new BarButtonItem();
            scrollBottomItem = new BarButtonItem();
            pageUpItem = new BarButtonItem();
            pageDownItem = new BarButtonItem();
            markItem = new BarButtonItem();
            unmarkItem = new BarButtonItem();
            noteItem = new BarButtonItem();
            removeNoteItem = new BarButtonItem();
            showReportsItem = new BarCheckItem();
            fontIncreaseItem = new BarButtonItem();
            fontDecreaseItem = new BarButtonItem();
            statusEditItem = new BarEditItem();
            marqueeProgressRepository = new RepositoryItemMarqueeProgressBar();
            sessionItem = new BarCheckItem();
            newWorkspaceItem = new BarButtonItem();
            saveWorkspaceItem = new BarButtonItem();
            gridViewMenu = new BarSubItem();
            messageSizeMenu = new BarSubItem();
            findPreviousItem = new BarButtonItem();
            renameWorkspaceItem = new BarButtonItem();
            deleteWorkspaceItem = new BarButtonItem();
            gridColumnsMenu = new BarSubItem();
            fullScreenItem = new BarCheckItem();
            exportAllItem = new BarButtonItem();
            zoomResetItem = new BarButtonItem();
            fitWidthItem = new BarButtonItem();
            fitHeightItem = new BarButtonItem();
            showBookmarkDetailItem = new BarCheckItem();
            closeAllFilesItem = new BarButtonItem();
            reopenFileItem = new BarButtonItem();
            fileCountItem = new BarStaticItem();
            nextFileItem = new BarButtonItem();
            previousFileItem = new BarButtonItem();
            pinItem = new BarButtonItem();
            tabCloseItem = new BarButtonItem();
            showSearchResultsItem = new BarCheckItem();
            xmlCheckItem = new BarCheckItem();
            jsonCheckItem = new BarCheckItem();
            unformattedCheckItem = new BarCheckItem();
            prettyPrintMenu = new BarSubItem();
            numbersCheckItem = new BarCheckItem();
            openPartMenu = new BarSubItem();
            resetLayoutItem = new BarButtonItem();
            excludeThisItem = new BarButtonItem();
            themeItem = new BarButtonItem();
            setCategoryMenu = new BarSubItem();
            hideDockItem = new BarButtonItem();
            showDockItem = new BarButtonItem();
            gotoTopItem = new BarButtonItem();
            gotoBottomItem = new BarButtonItem();
            closeWorkspaceItem = new BarButtonItem();
            previousBookmarkItem = new BarButtonItem();
            clearBookmarksItem = new BarButtonItem();
            exportBookmarksItem = new BarButtonItem();
            bookmarkSubMenu = new BarSubItem();
            importBookmarksItem = new BarButtonItem();
            helpLinkItem = new BarButtonItem();
            addressItem = new BarButtonItem();
            backItem = new BarButtonItem();
            forwardItem = new BarButtonItem();
            upItem = new BarButtonItem();
            mainPage = new RibbonPage();
            editGroup = new RibbonPageGroup();
            workspaceGroup = new RibbonPageGroup();
            addressGroup = new RibbonPageGroup();
            fileGroup = new RibbonPageGroup();
            workspacePage = new RibbonPage();
            navigationGroup = new RibbonPageGroup();
            viewGroup = new RibbonPageGroup();
            toolsGroup = new RibbonPageGroup();
            settingsPage = new RibbonPage();
            helpGroup = new RibbonPageGroup();
            layoutGroup = new RibbonPageGroup();
            panelGroup = new RibbonPageGroup();
            statusBar = new RibbonStatusBar();
            mainSplitter = new SplitContainerControl();
            shortcutBinder = new Controls.NavBar.NavBarControl();
            entryTextBox = new Selection.LogItemTextBox();
            statusInfoLabel = new LabelControl();
            contentSplitter = new SplitContainerControl();
            Workspace = new Veltevik.LogViewer.Controls.WorkspaceSettings();
            uiTimer = new System.Windows.Forms.Timer(components);
            contextMenu = new PopupMenu(components);
            taskbarAssistant = new DevExpress.Utils.Taskbar.TaskbarAssistant();
            bookmarkMenu = new PopupMenu(components);
            highlightMenu = new PopupMenu(components);
            sortContextMenu = new PopupMenu(components);
            columnsMenu = new PopupMenu(components);
            rowMenu = new PopupMenu(components);
            rightSplitter = new SplitContainerControl();
            lowerSplitter = new SplitContainerControl();
            WorkspaceHost = new Controls.WorkspaceGrid();
            ViewportHost = new Controls.RecentView();
            messageTimer = new System.Windows.Forms.Timer(components);
            dockManager = new DockManager(components);
            rightDockPanel = new DockPanel();
            bottomContainer = new ControlContainer();
            leftDockPanel = new DockPanel();
            leftContainer = new ControlContainer();
            LogGridHost = new Bookmarks.BookmarkDetailView();
            bottomDockPanel = new DockPanel();
            documentContainer = new ControlContainer();
            documentTabs = new XtraTabControl();
            emptyStateLabel = new LabelControl();
            dockMenu = new PopupMenu(components);
            behaviorManager = new BehaviorManager(components);
            breadCrumbEdit = new BreadCrumbEdit();
            breadCrumbEvents = new BreadCrumbEvents(components);
            ((ISupportInitialize)treeList).BeginInit();
            ((ISupportInitialize)imageComboRepository).BeginInit();
            ((ISupportInitialize)ribbonControl).BeginInit();
            ((ISupportInitialize)barDockingController).BeginInit();
            ((ISupportInitialize)progressBarRepository).BeginInit();
            ((ISupportInitialize)marqueeProgressRepository).BeginInit();
            ((ISupportInitialize)mainSplitter).BeginInit();
            ((ISupportInitialize)mainSplitter.Panel1).BeginInit();
            mainSplitter.Panel1.SuspendLayout();
            ((ISupportInitialize)mainSplitter.Panel2).BeginInit();
            mainSplitter.Panel2.SuspendLayout();
            mainSplitter.SuspendLayout();
            ((ISupportInitialize)contentSplitter).BeginInit();
            ((ISupportInitialize)contentSplitter.Panel1).BeginInit();
            contentSplitter.Panel1.SuspendLayout();
            ((ISupportInitialize)contentSplitter.Panel2).BeginInit();
            contentSplitter.SuspendLayout();
            ((ISupportInitialize)contextMenu).BeginInit();
            ((ISupportInitialize)bookmarkMenu).BeginInit();
            ((ISupportInitialize)highlightMenu).BeginInit();
            ((ISupportInitialize)sortContextMenu).BeginInit();
            ((ISupportInitialize)columnsMenu).BeginInit();
            ((ISupportInitialize)rowMenu).BeginInit();
            ((ISupportInitialize)rightSplitter).BeginInit();
            ((ISupportInitialize)rightSplitter.Panel1).BeginInit();
            rightSplitter.Panel1.SuspendLayout();
            ((ISupportInitialize)rightSplitter.Panel2).BeginInit();
            rightSplitter.Panel2.SuspendLayout();
            rightSplitter.SuspendLayout();
            ((ISupportInitialize)lowerSplitter).BeginInit();
            ((ISupportInitialize)lowerSplitter.Panel1).BeginInit();
            lowerSplitter.Panel1.SuspendLayout();
            ((ISupportInitialize)lowerSplitter.Panel2).BeginInit();
            lowerSplitter.Panel2.SuspendLayout();
            lowerSplitter.SuspendLayout();
            ((ISupportInitialize)dockManager).BeginInit();
            rightDockPanel.SuspendLayout();
            bottomContainer.SuspendLayout();
            leftDockPanel.SuspendLayout();
            leftContainer.SuspendLayout();
            bottomDockPanel.SuspendLayout();
            documentContainer.SuspendLayout();
            ((ISupportInitialize)documentTabs).BeginInit();
            ((ISupportInitialize)dockMenu).BeginInit();
            ((ISupportInitialize)behaviorManager).BeginInit();
            ((ISupportInitialize)breadCrumbEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // treeList
            // 
            behaviorManager.SetBehaviors(treeList, new Behavior[] { BreadCrumbBehavior.Create(typeof(TreeListBreadCrumbSource), breadCrumbEdit, "Name", "", breadCrumbEvents) });
            treeList.Columns.AddRange(new TreeListColumn[] { TreeColumn, treeColModifierActions, TreeColumnSecond });
            treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            treeList.Location = new System.Drawing.Point(0, 0);
            treeList.Name = "treeLogs";
            treeList.OptionsBehavior.Editable = false;
            treeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            treeList.OptionsFind.AllowFindPanel = false;
            treeList.OptionsMenu.EnableNodeMenu = false;
            treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            treeList.OptionsSelection.UseIndicatorForSelection = true;
            treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            treeList.OptionsView.ShowColumns = false;
            treeList.OptionsView.ShowHorzLines = false;
            treeList.OptionsView.ShowIndicator = false;
            treeList.OptionsView.ShowVertLines = false;
            treeList.RepositoryItems.AddRange(new RepositoryItem[] { imageComboRepository });
            treeList.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            treeList.Size = new System.Drawing.Size(293, 256);
            treeList.TabIndex = 0;
            treeList.ToolTipController = toolTipController;
            treeList.GetStateImage += TreeLogs_GetStateImage;
            treeList.BeforeExpand += TreeLogs_BeforeExpand;
            treeList.BeforeCollapse += TreeLogs_BeforeCollapse;
            treeList.BeforeFocusNode += TreeLogs_BeforeFocusNode;
            treeList.AfterFocusNode += TreeLogs_AfterFocusNode;
            treeList.NodeChanged += TreeLogRowsChanged;
            treeList.FocusedNodeChanged += TreeLogFocusedNodeChanged;
            treeList.CalcNodeDragImageIndex += TreeLogCalcNodeDragImageIndex;
            treeList.HiddenEditor += TreeLogHiddenEditor;
            treeList.CustomDrawNodeImages += TreeLogsCustomDrawNodeImages;
            treeList.CellValueChanged += treeLog_CellValueChanged;
            treeList.NodesReloaded += TreeLogs_NodesReloaded;
            treeList.CustomRowFilter += TreeLogs_CustomRowFilter;
            treeList.DragDrop += TreeLogs_DragDrop;
            treeList.DragOver += TreeLogs_DragOver;
            treeList.DoubleClick += TreeLogs_DoubleClick;
            treeList.KeyDown += treeLogs_KeyDown;
            treeList.MouseUp += TreeLogs_MouseUp;
            // 
            // TreeColumn
            // 
            TreeColumn.Caption = "Name";
            TreeColumn.FieldName = "Name";
            TreeColumn.MinWidth = 34;
            TreeColumn.Name = "treeColName";
            TreeColumn.Visible = true;
            TreeColumn.VisibleIndex = 0;
            TreeColumn.Width = 92;
            // 
            // treeColModifierActions
            // 
            treeColModifierActions.Caption = "Notification";
            treeColModifierActions.ColumnEdit = imageComboRepository;
            treeColModifierActions.FieldName = "Notification";
            treeColModifierActions.ImageOptions.Alignment = System.Drawing.StringAlignment.Center;
            treeColModifierActions.MaxWidth = 20;
            treeColModifierActions.Name = "treeColModifierActions";
            treeColModifierActions.OptionsColumn.AllowEdit = false;
            treeColModifierActions.OptionsColumn.AllowFocus = false;
            treeColModifierActions.OptionsColumn.AllowMove = false;
            treeColModifierActions.OptionsColumn.AllowSize = false;
            treeColModifierActions.OptionsColumn.AllowSort = false;
            treeColModifierActions.OptionsFilter.AllowAutoFilter = false;
            treeColModifierActions.OptionsFilter.AllowFilter = false;
            treeColModifierActions.Visible = true;
            treeColModifierActions.VisibleIndex = 1;
            treeColModifierActions.Width = 20;
            // 
            // imageComboRepository
            // 
            imageComboRepository.AutoHeight = false;
            imageComboRepository.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            imageComboRepository.Name = "repositoryCboNotification";
            // 
            // TreeColumnSecond
            // 
            TreeColumnSecond.Caption = "Node";
            TreeColumnSecond.FieldName = "Node";
            TreeColumnSecond.Name = "treeNode";
            // 
            // toolTipController
            // 
            toolTipController.Rounded = true;
            toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            toolTipController.GetActiveObjectInfo += TreeLogViewToolTipGetActiveObjectInfo;
            // 
            // ribbonControl
            // 
            ribbonControl.ApplicationButtonText = null;
            ribbonControl.Controller = barDockingController;
            ribbonControl.ExpandCollapseItem.Id = 0;
            ribbonControl.Items.AddRange(new BarItem[] { ribbonControl.ExpandCollapseItem, ribbonControl.SearchEditItem, openButton, closeViewButton, tailItem, showTimestampsItem, showLevelItem, showSourceItem, showThreadItem, showMessageItem, newFileItem, openFileItem, exitItem, closeFileItem, loadingEditItem, copyItem, selectAllItem, findItem, skinLinks, customFiltersMenu, customAnalyzersMenu, autoFilterItem, commandsMenu, reportsMenu, clearFilterItem, aboutItem, closeAllItem, helpItem, removeTemplateItem, templatesMenu, checkUpdatesItem, optionsItem, statusLabelItem, pasteItem, deleteItem, undoItem, redoItem, wordWrapItem, addBookmarkItem, highlightItem, removeHighlightItem, instantFilterMenu, filterOnMenu, exportTextItem, exportCsvItem, printItem, printPreviewItem, zoomInItem, zoomOutItem, resetZoomItem, goToLineItem, nextMatchItem, previousMatchItem, filterItem, clearHighlightsItem, refreshItem, workspacesMenu, sortAscendingItem, sortDescendingItem, reloadWithEncodingMenu, showColumnsItem, hideColumnsItem, copyLineItem, copyCommand, showNavBarItem, selectLineItem, openFolderItem, openUrlItem, reloadItem, followTailItem, scrollTopItem, scrollBottomItem, pageUpItem, pageDownItem, markItem, unmarkItem, noteItem, removeNoteItem, showReportsItem, fontIncreaseItem, fontDecreaseItem, statusEditItem, sessionItem, newWorkspaceItem, saveWorkspaceItem, gridViewMenu, messageSizeMenu, findPreviousItem, renameWorkspaceItem, deleteWorkspaceItem, gridColumnsMenu, fullScreenItem, exportAllItem, zoomResetItem, fitWidthItem, fitHeightItem, showBookmarkDetailItem, closeAllFilesItem, reopenFileItem, fileCountItem, nextFileItem, previousFileItem, pinItem, tabCloseItem, showSearchResultsItem, xmlCheckItem, jsonCheckItem, unformattedCheckItem, prettyPrintMenu, numbersCheckItem, openPartMenu, resetLayoutItem, excludeThisItem, themeItem, setCategoryMenu, hideDockItem, showDockItem, gotoTopItem, gotoBottomItem, closeWorkspaceItem, previousBookmarkItem, clearBookmarksItem, exportBookmarksItem, bookmarkSubMenu, importBookmarksItem, helpLinkItem, addressItem, backItem, forwardItem, upItem });
            ribbonControl.Location = new System.Drawing.Point(0, 0);
            ribbonControl.MaxItemId = 24;
            ribbonControl.Name = "ribbonControl";
            ribbonControl.OptionsPageCategories.ShowCaptions = false;
            ribbonControl.Pages.AddRange(new RibbonPage[] { mainPage, workspacePage, settingsPage });
            ribbonControl.QuickToolbarItemLinks.Add(openButton);
            ribbonControl.QuickToolbarItemLinks.Add(copyItem);
            ribbonControl.QuickToolbarItemLinks.Add(findItem);
            ribbonControl.QuickToolbarItemLinks.Add(tailItem);
            ribbonControl.QuickToolbarItemLinks.Add(tabCloseItem);
            ribbonControl.RepositoryItems.AddRange(new RepositoryItem[] { progressBarRepository, marqueeProgressRepository });
            ribbonControl.RibbonStyle = RibbonControlStyle.Office365;
            ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl.ShowPageHeadersMode = ShowPageHeadersMode.ShowOnMultiplePages;
            ribbonControl.ShowToolbarCustomizeItem = false;
            ribbonControl.Size = new System.Drawing.Size(1139, 158);
            ribbonControl.StatusBar = statusBar;
            ribbonControl.Toolbar.ShowCustomizeItem = false;
            ribbonControl.ShowCustomizationMenu += ribbonControl_ShowCustomizationMenu;
            ribbonControl.CommandLayoutChanged += ribbonControl_CommandLayoutChanged;
            // 
            // barDockingController
            // 
            barDockingController.PropertiesDocking.ViewStyle = DevExpress.XtraBars.Docking2010.Views.DockingViewStyle.Classic;
            // 
            // openButton
            // 
            openButton.Caption = "&Open Log File";
            openButton.Description = "Open a log file or datasource.";
            openButton.Hint = "Open a log file or datasource.";
            openButton.Id = 2;
            openButton.ImageOptions.ImageIndex = 29;
            openButton.ImageOptions.LargeImageIndex = 0;
            openButton.ItemShortcut = new BarShortcut(Keys.Control | Keys.O);
            openButton.Name = "btnOpen";
            openButton.RibbonStyle = RibbonItemStyles.Large;
            openButton.ItemClick += btnOpen_ItemClick;
            // 
            // closeViewButton
            // 
            closeViewButton.Caption = "&Close View";
            closeViewButton.Description = "Close the selected filter or active document. Ctrl+Delete closes all views.";
            closeViewButton.Enabled = false;
            closeViewButton.Hint = "Close the selected filter or active document. Ctrl+Delete closes all views.";
            closeViewButton.Id = 3;
            closeViewButton.ImageOptions.ImageIndex = 1;
            closeViewButton.Name = "btnClose";
            closeViewButton.RibbonStyle = RibbonItemStyles.SmallWithText;
            closeViewButton.ShortcutKeyDisplayString = "Esc or Delete";
            closeViewButton.ItemClick += btnClose_ItemClick;
            // 
            // tailItem
            // 
            tailItem.Caption = "Tail Log File";
            tailItem.Description = "Track changes in the log file.  Ctrl+F6 toggles tailing all files.  Auto-scroll by selecting the last row or pressing the 'End' key.";
            tailItem.Enabled = false;
            tailItem.Hint = "Track changes in the log file.  Ctrl+F6 toggles tailing all files.  Auto-scroll by selecting the last row or pressing the 'End' key.";
            tailItem.Id = 64;
            tailItem.ImageOptions.ImageIndex = 31;
            tailItem.ImageOptions.LargeImageIndex = 9;
            tailItem.ItemShortcut = new BarShortcut(Keys.F6);
            tailItem.Name = "btnTailChanges";
            tailItem.RibbonStyle = RibbonItemStyles.Large;
            tailItem.CheckedChanged += btnTailChanges_CheckedChanged;
            // 
            // showTimestampsItem
            // 
            showTimestampsItem.Caption = "Debug Filter";
            showTimestampsItem.Description = "Filter all debug messages.";
            showTimestampsItem.Hint = "Filter all debug messages.";
            showTimestampsItem.Id = 65;
            showTimestampsItem.ImageOptions.ImageIndex = 8;
            showTimestampsItem.ItemShortcut = new BarShortcut(Keys.LButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Control);
            showTimestampsItem.Name = "btnFilterDebug";
            showTimestampsItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            showTimestampsItem.ItemClick += btnFilterDebug_ItemClick;
            // 
            // showLevelItem
            // 
            showLevelItem.Caption = "Info Filter";
            showLevelItem.Description = "Filter all info messages.";
            showLevelItem.Hint = "Filter all info messages.";
            showLevelItem.Id = 66;
            showLevelItem.ImageOptions.ImageIndex = 6;
            showLevelItem.ItemShortcut = new BarShortcut(Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Control);
            showLevelItem.Name = "btnFilterInfo";
            showLevelItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            showLevelItem.ItemClick += btnFilterInfo_ItemClick;
            // 
            // showSourceItem
            // 
            showSourceItem.Caption = "Warn Filter";
            showSourceItem.Description = "Filter all warning messages.";
            showSourceItem.Hint = "Filter all warning messages.";
            showSourceItem.Id = 67;
            showSourceItem.ImageOptions.ImageIndex = 7;
            showSourceItem.ItemShortcut = new BarShortcut(Keys.LButton | Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Control);
            showSourceItem.Name = "btnFilterWarn";
            showSourceItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            showSourceItem.ItemClick += btnFilterWarn_ItemClick;
            // 
            // showThreadItem
            // 
            showThreadItem.Caption = "Error Filter";
            showThreadItem.Description = "Filter all error messages.";
            showThreadItem.Hint = "Filter all error messages.";
            showThreadItem.Id = 68;
            showThreadItem.ImageOptions.ImageIndex = 9;
            showThreadItem.ItemShortcut = new BarShortcut(Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Control);
            showThreadItem.Name = "btnFilterError";
            showThreadItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            showThreadItem.ItemClick += btnFilterError_ItemClick;
            // 
            // showMessageItem
            // 
            showMessageItem.Caption = "Fatal Filter";
            showMessageItem.Description = "Filter all fatal messages.";
            showMessageItem.Hint = "Filter all fatal messages.";
            showMessageItem.Id = 69;
            showMessageItem.ImageOptions.ImageIndex = 5;
            showMessageItem.ItemShortcut = new BarShortcut(Keys.LButton | Keys.ShiftKey | Keys.Space | Keys.Control);
            showMessageItem.Name = "btnFilterFatal";
            showMessageItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            showMessageItem.ItemClick += btnFilterFatal_ItemClick;
            // 
            // newFileItem
            // 
            newFileItem.Caption = "Thread Filter";
            newFileItem.Description = "Create a filter showing log messages from a particular thread.";
            newFileItem.Hint = "Create a filter showing log messages from a particular thread.";
            newFileItem.Id = 72;
            newFileItem.ImageOptions.ImageIndex = 15;
            newFileItem.ImageOptions.LargeImageIndex = 12;
            newFileItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.T);
            newFileItem.Name = "btnFilterByThread";
            newFileItem.RibbonStyle = RibbonItemStyles.Large;
            newFileItem.ItemClick += btnFilterByThread_ItemClick;
            // 
            // openFileItem
            // 
            openFileItem.Caption = "Logger Filter";
            openFileItem.Description = "Create a filter showing log messages from a given logger.";
            openFileItem.Hint = "Create a filter showing log messages from a given logger.";
            openFileItem.Id = 73;
            openFileItem.ImageOptions.ImageIndex = 17;
            openFileItem.ImageOptions.LargeImageIndex = 11;
            openFileItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.L);
            openFileItem.Name = "btnFilterByLogger";
            openFileItem.RibbonStyle = RibbonItemStyles.Large;
            openFileItem.ItemClick += btnFilterByLogger_ItemClick;
            // 
            // exitItem
            // 
            exitItem.Caption = "Date Time Filter";
            exitItem.Description = "Create a filter showing log messages in a time range.";
            exitItem.Hint = "Create a filter showing log messages in a time range.";
            exitItem.Id = 74;
            exitItem.ImageOptions.ImageIndex = 18;
            exitItem.ImageOptions.LargeImageIndex = 14;
            exitItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.D);
            exitItem.Name = "btnFilterByTime";
            exitItem.RibbonStyle = RibbonItemStyles.Large;
            exitItem.ItemClick += btnFilterByTime_ItemClick;
            // 
            // closeFileItem
            // 
            closeFileItem.Caption = "Text Filter";
            closeFileItem.Description = "Create a text search filter.";
            closeFileItem.Hint = "Create a text search filter.";
            closeFileItem.Id = 75;
            closeFileItem.ImageOptions.ImageIndex = 34;
            closeFileItem.ImageOptions.LargeImageIndex = 13;
            closeFileItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.F);
            closeFileItem.Name = "btnFilterBySearch";
            closeFileItem.RibbonStyle = RibbonItemStyles.Large;
            closeFileItem.ItemClick += btnFilterBySearch_ItemClick;
            // 
            // loadingEditItem
            // 
            loadingEditItem.Alignment = BarItemLinkAlignment.Right;
            loadingEditItem.Caption = "Loading {0}:";
            loadingEditItem.Edit = progressBarRepository;
            loadingEditItem.EditWidth = 500;
            loadingEditItem.Id = 76;
            loadingEditItem.Name = "barProgress";
            loadingEditItem.Visibility = BarItemVisibility.Never;
            // 
            // progressBarRepository
            // 
            progressBarRepository.Name = "edtFileLoadProgress";
            // 
            // copyItem
            // 
            copyItem.Caption = "Merge Log Files";
            copyItem.Description = "Take multiple log files and merge them into a single view.";
            copyItem.Enabled = false;
            copyItem.Hint = "Take multiple log files and merge them into a single view.";
            copyItem.Id = 77;
            copyItem.ImageOptions.ImageIndex = 20;
            copyItem.ImageOptions.LargeImageIndex = 39;
            copyItem.ItemShortcut = new BarShortcut(Keys.F7);
            copyItem.Name = "btnMerge";
            copyItem.RibbonStyle = RibbonItemStyles.Large;
            copyItem.ItemClick += btnMerge_ItemClick;
            // 
            // selectAllItem
            // 
            selectAllItem.Caption = "Documentation";
            selectAllItem.Description = "View the online documentation.";
            selectAllItem.Hint = "View the online documentation.";
            selectAllItem.Id = 78;
            selectAllItem.ImageOptions.ImageIndex = 127;
            selectAllItem.ItemShortcut = new BarShortcut(Keys.F1);
            selectAllItem.Name = "btnHelp";
            selectAllItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            selectAllItem.ItemClick += btnHelp_ItemClick;
            // 
            // findItem
            // 
            findItem.Caption = "Settings";
            findItem.Description = "Change program settings.";
            findItem.Hint = "Change program settings.";
            findItem.Id = 79;
            findItem.ImageOptions.ImageIndex = 22;
            findItem.ImageOptions.LargeImageIndex = 6;
            findItem.ItemShortcut = new BarShortcut(Keys.F12);
            findItem.Name = "btnSettings";
            findItem.RibbonStyle = RibbonItemStyles.Large;
            findItem.ItemClick += btnSettings_ItemClick;
            // 
            // skinLinks
            // 
            skinLinks.Caption = "Skins";
            skinLinks.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            skinLinks.Description = "Select an application skin.";
            skinLinks.Hint = "Select an application skin.";
            skinLinks.Id = 80;
            skinLinks.ImageOptions.ImageIndex = 37;
            skinLinks.Name = "btnSkins";
            skinLinks.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            // 
            // customFiltersMenu
            // 
            customFiltersMenu.Caption = "My Filters";
            customFiltersMenu.Description = "Run a preconfigured custom filter.";
            customFiltersMenu.Hint = "Run a preconfigured custom filter.";
            customFiltersMenu.Id = 80;
            customFiltersMenu.ImageOptions.ImageIndex = 25;
            customFiltersMenu.ImageOptions.LargeImageIndex = 10;
            customFiltersMenu.Name = "btnCustomFilter";
            customFiltersMenu.RibbonStyle = RibbonItemStyles.Large;
            customFiltersMenu.Visibility = BarItemVisibility.Never;
            // 
            // customAnalyzersMenu
            // 
            customAnalyzersMenu.Caption = "My Analyzers";
            customAnalyzersMenu.Description = "Run a preconfigured custom analysis on the current view.";
            customAnalyzersMenu.Hint = "Run a preconfigured custom analysis on the current view.";
            customAnalyzersMenu.Id = 1;
            customAnalyzersMenu.Name = "btnCustomAnalyzer";
            customAnalyzersMenu.RibbonStyle = RibbonItemStyles.Large;
            customAnalyzersMenu.Visibility = BarItemVisibility.Never;
            // 
            // autoFilterItem
            // 
            autoFilterItem.Caption = "Auto Filter";
            autoFilterItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            autoFilterItem.Description = "Search for text in a particular column.";
            autoFilterItem.Hint = "Search for text in a particular column.";
            autoFilterItem.Id = 87;
            autoFilterItem.ImageOptions.ImageIndex = 33;
            autoFilterItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.Shift | Keys.F);
            autoFilterItem.Name = "btnFindColumn";
            autoFilterItem.RibbonStyle = RibbonItemStyles.SmallWithText;
            autoFilterItem.CheckedChanged += btnFindColumn_CheckedChanged;
            // 
            // commandsMenu
            // 
            commandsMenu.Caption = "Commands";
            commandsMenu.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            commandsMenu.Description = "Execute a preconfigured shell command.";
            commandsMenu.Hint = "Execute a preconfigured shell command.";
            commandsMenu.Id = 91;
            commandsMenu.ImageOptions.ImageIndex = 30;
            commandsMenu.ImageOptions.LargeImageIndex = 44;
            commandsMenu.Name = "btnCommands";
            commandsMenu.RibbonStyle = RibbonItemStyles.Large;
            commandsMenu.Visibility = BarItemVisibility.Never;
            // 
            // reportsMenu
            // 
            reportsMenu.Caption = "My Reports";
            reportsMenu.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            reportsMenu.Description = "Export the current log file to CSV and execute a preconfigured shell command.";
            reportsMenu.Enabled = false;
            reportsMenu.Hint = "Export the current log file to CSV and execute a preconfigured shell command.";
            reportsMenu.Id = 91;
            reportsMenu.ImageOptions.ImageIndex = 30;
            reportsMenu.ImageOptions.LargeImageIndex = 4;
            reportsMenu.Name = "btnReportShell";
            reportsMenu.RibbonStyle = RibbonItemStyles.Large;
            reportsMenu.Visibility = BarItemVisibility.Never;
            // 
            // clearFilterItem
            // 
            clearFilterItem.Caption = "Register";
            clearFilterItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            clearFilterItem.Description = "Enter your LogViewPlus registration code.";
            clearFilterItem.Hint = "Enter your LogViewPlus registration code.";
            clearFilterItem.Id = 92;
            clearFilterItem.ImageOptions.ImageIndex = 32;
            clearFilterItem.Name = "btnRegister";
            clearFilterItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            clearFilterItem.ItemClick += btnRegister_ItemClick;
            // 
            // aboutItem
            // 
            aboutItem.Caption = "Clear Entries";
            aboutItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            aboutItem.Description = "Remove all log entries from the file.  Use F5 to reload the log file.  Ctrl+F4 removes all enties from all files.";
            aboutItem.Enabled = false;
            aboutItem.Hint = "Remove all log entries from the file.  Use F5 to reload the log file.  Ctrl+F4 removes all enties from all files.";
            aboutItem.Id = 102;
            aboutItem.ImageOptions.ImageIndex = 36;
            aboutItem.ItemShortcut = new BarShortcut(Keys.F4);
            aboutItem.Name = "btnClearEntries";
            aboutItem.RibbonStyle = RibbonItemStyles.SmallWithText;
            aboutItem.ItemClick += btnClearEntries_ItemClick;
            // 
            // closeAllItem
            // 
            closeAllItem.Caption = "Log Level Filter";
            closeAllItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            closeAllItem.Description = "Create a filter showing a subset of log levels.";
            closeAllItem.Hint = "Create a filter showing a subset of log levels.";
            closeAllItem.Id = 104;
            closeAllItem.ImageOptions.ImageIndex = 24;
            closeAllItem.ImageOptions.LargeImageIndex = 15;
            closeAllItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.P);
            closeAllItem.Name = "btnFilterByLogLevel";
            closeAllItem.RibbonStyle = RibbonItemStyles.Large;
            closeAllItem.ItemClick += btnFilterByLogLevel_ItemClick;
            // 
            // helpItem
            // 
            helpItem.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            helpItem.Caption = "Export Log<br>Entries";
            helpItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            helpItem.Description = "Export log entries from the current view to a CSV, HTML or new log file.";
            helpItem.Enabled = false;
            helpItem.Hint = "Export log entries from the current view to a CSV, HTML or new log file.";
            helpItem.Id = 1;
            helpItem.ImageOptions.ImageIndex = 123;
            helpItem.ImageOptions.LargeImageIndex = 23;
            helpItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.Shift | Keys.S);
            helpItem.Name = "btnExport";
            helpItem.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem1.Text = "Export Log Entries";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Export log entries from the current view to a CSV, HTML or new log file.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            helpItem.SuperTip = superToolTip1;
            helpItem.ItemClick += btnExport_ItemClick;
            // 
            // removeTemplateItem
            // 
            removeTemplateItem.Caption = "Remove Template";
            removeTemplateItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            removeTemplateItem.Description = "Opens the Remove Template dialog which helps you manage your templates.";
            removeTemplateItem.Hint = "Opens the Remove Template dialog which helps you manage your templates.";
            removeTemplateItem.Id = 3;
            removeTemplateItem.ImageOptions.ImageIndex = 40;
            removeTemplateItem.Name = "btnRemoveTemplate";
            removeTemplateItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            removeTemplateItem.ItemClick += btnRemoveTemplate_ItemClick;
            // 
            // templatesMenu
            // 
            templatesMenu.Caption = "Templates";
            templatesMenu.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            templatesMenu.Description = "Select a template to apply to the current view.";
            templatesMenu.Enabled = false;
            templatesMenu.Hint = "Select a template to apply to the current view.";
            templatesMenu.Id = 4;
            templatesMenu.ImageOptions.ImageIndex = 41;
            templatesMenu.ImageOptions.LargeImageIndex = 38;
            templatesMenu.Name = "btnTemplates";
            templatesMenu.RibbonStyle = RibbonItemStyles.Large;
            // 
            // checkUpdatesItem
            // 
            checkUpdatesItem.Caption = "Check for Updates";
            checkUpdatesItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            checkUpdatesItem.Description = "Check if your LogViewPlus installation is up to date.";
            checkUpdatesItem.Hint = "Check if your LogViewPlus installation is up to date.";
            checkUpdatesItem.Id = 5;
            checkUpdatesItem.ImageOptions.ImageIndex = 42;
            checkUpdatesItem.ImageOptions.LargeImageIndex = 7;
            checkUpdatesItem.Name = "btnCheckForUpdates";
            checkUpdatesItem.RibbonStyle = RibbonItemStyles.Large;
            checkUpdatesItem.ItemClick += btnCheckForUpdates_ItemClick;
            // 
            // optionsItem
            // 
            optionsItem.Caption = "Contact";
            optionsItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            optionsItem.Description = "Have a question or great idea?  Send us an email.";
            optionsItem.Hint = "Have a question or great idea?  Send us an email.";
            optionsItem.Id = 6;
            optionsItem.ImageOptions.ImageIndex = 43;
            optionsItem.ImageOptions.LargeImageIndex = 8;
            optionsItem.Name = "btnContact";
            optionsItem.RibbonStyle = RibbonItemStyles.SmallWithText;
            optionsItem.ItemClick += btnContact_ItemClick;
            // 
            // statusLabelItem
            // 
            statusLabelItem.Alignment = BarItemLinkAlignment.Left;
            statusLabelItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            statusLabelItem.Id = 1;
            statusLabelItem.Name = "barStatusText";
            // 
            // pasteItem
            // 
            pasteItem.Caption = "Open Directory";
            pasteItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            pasteItem.Description = "Browse the directory containing this log file. Hold CTRL to open the directory in Windows Explorer.";
            pasteItem.Hint = "Browse the directory containing this log file. Hold CTRL to open the directory in Windows Explorer.";
            pasteItem.Id = 4;
            pasteItem.ImageOptions.ImageIndex = 131;
            pasteItem.Name = "btnOpenDirectory";
            pasteItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            pasteItem.ShortcutKeyDisplayString = "Ctrl+O";
            pasteItem.ItemClick += btnOpenDirectory_ItemClick;
            // 
            // deleteItem
            // 
            deleteItem.Caption = "Copy File Path";
            deleteItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            deleteItem.Description = "Copies the full file path to the clipboard.";
            deleteItem.Hint = "Copies the full file path to the clipboard.";
            deleteItem.Id = 5;
            deleteItem.ImageOptions.ImageIndex = 57;
            deleteItem.Name = "btnCopyPath";
            deleteItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            deleteItem.ItemClick += btnCopyPath_ItemClick;
            // 
            // undoItem
            // 
            undoItem.Caption = "Copy Log Entries";
            undoItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            undoItem.Description = "Copy the selected log file entries to the clipboard.";
            undoItem.Hint = "Copy the selected log file entries to the clipboard.";
            undoItem.Id = 1;
            undoItem.Name = "btnCopyGridRows";
            undoItem.ShortcutKeyDisplayString = "Ctrl+C";
            undoItem.ItemClick += btnCopyGridRows_ItemClick;
            // 
            // redoItem
            // 
            redoItem.Caption = "Copy Log Entries";
            redoItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            redoItem.Description = "Copy the selected log file entries to the clipboard.";
            redoItem.Hint = "Copy the selected log file entries to the clipboard.";
            redoItem.Id = 1;
            redoItem.Name = "btnCopyGridRowsBookmark";
            redoItem.RibbonStyle = RibbonItemStyles.SmallWithText;
            redoItem.ShortcutKeyDisplayString = "Ctrl+C";
            redoItem.ItemClick += btnCopyGridRowsBookmark_ItemClick;
            // 
            // wordWrapItem
            // 
            wordWrapItem.Caption = "Word Wrap";
            wordWrapItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            wordWrapItem.Description = "Enables or disables text wrapping.";
            wordWrapItem.Hint = "Enables or disables text wrapping.";
            wordWrapItem.Id = 3;
            wordWrapItem.ImageOptions.ImageIndex = 47;
            wordWrapItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.W);
            wordWrapItem.Name = "btnChkWordWrap";
            wordWrapItem.CheckedChanged += btnChkWordWrap_CheckedChanged;
            // 
            // addBookmarkItem
            // 
            addBookmarkItem.Caption = "Copy";
            addBookmarkItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            addBookmarkItem.Description = "Copies the selected text to the clipboard.  If not text is selected, the full log entry is copied.";
            addBookmarkItem.Hint = "Copies the selected text to the clipboard.  If not text is selected, the full log entry is copied.";
            addBookmarkItem.Id = 4;
            addBookmarkItem.ImageOptions.ImageIndex = 57;
            addBookmarkItem.Name = "btnLogEntryCopy";
            addBookmarkItem.ShortcutKeyDisplayString = "Ctrl+C";
            addBookmarkItem.ItemClick += btnLogEntryCopy_ItemClick;
            // 
            // highlightItem
            // 
            highlightItem.Caption = "Instant Filter";
            highlightItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            highlightItem.Description = "Creates a context sensitive filter with no further input.";
            highlightItem.Hint = "Creates a context sensitive filter with no further input.";
            highlightItem.Id = 1;
            highlightItem.ImageOptions.ImageIndex = 48;
            highlightItem.Name = "btnInstantFilter";
            highlightItem.ItemClick += btnInstantFilter_ItemClick;
            // 
            // removeHighlightItem
            // 
            removeHighlightItem.Caption = "Copy Cell";
            removeHighlightItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            removeHighlightItem.Description = "Copies the text from the selected cell in the grid.";
            removeHighlightItem.Hint = "Copies the text from the selected cell in the grid.";
            removeHighlightItem.Id = 5;
            removeHighlightItem.Name = "btnCopyCell";
            removeHighlightItem.ItemClick += btnCopyCell_ItemClick;
            // 
            // instantFilterMenu
            // 
            instantFilterMenu.Caption = "Instant Filter On...";
            instantFilterMenu.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            instantFilterMenu.Description = "Lets you select the node you want to create the filter on.";
            instantFilterMenu.Hint = "Lets you select the node you want to create the filter on.";
            instantFilterMenu.Id = 8;
            instantFilterMenu.ImageOptions.ImageIndex = 48;
            instantFilterMenu.Name = "btnInstantFilterOn";
            // 
            // filterOnMenu
            // 
            filterOnMenu.Caption = "Filter On...";
            filterOnMenu.Description = "Create a filter showing log messages from a particular thread.";
            filterOnMenu.Hint = "Create a filter showing log messages from a particular thread.";
            filterOnMenu.Id = 72;
            filterOnMenu.ImageOptions.ImageIndex = 15;
            filterOnMenu.Name = "btnFilterByOn";
            // 
            // exportTextItem
            // 
            exportTextItem.Caption = "Highlight";
            exportTextItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            exportTextItem.Description = "Find text entries and highlight them.  No filter is applied.";
            exportTextItem.Hint = "Find text entries and highlight them.  No filter is applied.";
            exportTextItem.Id = 9;
            exportTextItem.ImageOptions.ImageIndex = 50;
            exportTextItem.ImageOptions.LargeImageIndex = 31;
            exportTextItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.H);
            exportTextItem.Name = "btnHighlight";
            exportTextItem.RibbonStyle = RibbonItemStyles.Large;
            exportTextItem.ItemClick += btnHighlight_ItemClick;
            // 
            // exportCsvItem
            // 
            exportCsvItem.Caption = "Previous Filter";
            exportCsvItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            exportCsvItem.Description = "Go back to the previously selected filter.";
            exportCsvItem.Enabled = false;
            exportCsvItem.Hint = "Go back to the previously selected filter.";
            exportCsvItem.Id = 10;
            exportCsvItem.ImageOptions.ImageIndex = 51;
            exportCsvItem.ImageOptions.LargeImageIndex = 16;
            exportCsvItem.ItemShortcut = new BarShortcut(Keys.LButton | Keys.MButton | Keys.Space | Keys.Alt);
            exportCsvItem.Name = "btnBack";
            exportCsvItem.RibbonStyle = RibbonItemStyles.Large;
            exportCsvItem.ItemClick += btnBack_ItemClick;
            // 
            // printItem
            // 
            printItem.Caption = "Next Filter";
            printItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            printItem.Description = "Return to the previous filter.";
            printItem.Enabled = false;
            printItem.Hint = "Return to the previous filter.";
            printItem.Id = 11;
            printItem.ImageOptions.ImageIndex = 52;
            printItem.ItemShortcut = new BarShortcut(Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Alt);
            printItem.Name = "btnForward";
            printItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            printItem.ItemClick += btnForward_ItemClick;
            // 
            // printPreviewItem
            // 
            printPreviewItem.Caption = "Find in Parent";
            printPreviewItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            printPreviewItem.Description = "Find the selected entry in the parent filter.";
            printPreviewItem.Enabled = false;
            printPreviewItem.Hint = "Find the selected entry in the parent filter.";
            printPreviewItem.Id = 12;
            printPreviewItem.ImageOptions.ImageIndex = 53;
            printPreviewItem.Name = "btnGotoParent";
            printPreviewItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            printPreviewItem.ShortcutKeyDisplayString = "Ctrl+Alt+Click";
            printPreviewItem.ItemClick += btnGotoParent_ItemClick;
            // 
            // zoomInItem
            // 
            zoomInItem.Caption = "Find in Log File";
            zoomInItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            zoomInItem.Description = "Find the selected entry in the root log file. Ctrl+Double-Click when in a merge file to find the entry in the originating log file.";
            zoomInItem.Enabled = false;
            zoomInItem.Hint = "Find the selected entry in the root log file. Ctrl+Double-Click when in a merge file to find the entry in the originating log file.";
            zoomInItem.Id = 13;
            zoomInItem.ImageOptions.ImageIndex = 54;
            zoomInItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.Shift | Keys.G);
            zoomInItem.Name = "btnGotoRoot";
            zoomInItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            zoomInItem.ShortcutKeyDisplayString = "Double-Click";
            zoomInItem.ItemClick += btnGotoRoot_ItemClick;
            // 
            // zoomOutItem
            // 
            zoomOutItem.Caption = "Open in Text Editor";
            zoomOutItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            zoomOutItem.Description = "Opens this log file in your default text editor.";
            zoomOutItem.Hint = "Opens this log file in your default text editor.";
            zoomOutItem.Id = 14;
            zoomOutItem.ImageOptions.ImageIndex = 55;
            zoomOutItem.Name = "btnOpenWithTextEditor";
            zoomOutItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            zoomOutItem.ItemClick += btnOpenWithTextEditor_ItemClick;
            // 
            // resetZoomItem
            // 
            resetZoomItem.Caption = "Highlight";
            resetZoomItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            resetZoomItem.Description = "Creates a highlight from the currently selected text.";
            resetZoomItem.Hint = "Creates a highlight from the currently selected text.";
            resetZoomItem.Id = 15;
            resetZoomItem.ImageOptions.ImageIndex = 50;
            resetZoomItem.Name = "btnHighLightOn";
            resetZoomItem.ItemClick += btnHighLightOn_ItemClick;
            // 
            // goToLineItem
            // 
            goToLineItem.Caption = "Copy";
            goToLineItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            goToLineItem.Description = "Copy the current filter.  Paste to apply it to another view.";
            goToLineItem.Hint = "Copy the current filter.  Paste to apply it to another view.";
            goToLineItem.Id = 16;
            goToLineItem.ImageOptions.ImageIndex = 57;
            goToLineItem.Name = "btnCopyFilter";
            goToLineItem.ShortcutKeyDisplayString = "Ctrl+C";
            goToLineItem.ItemClick += btnCopyFilter_ItemClick;
            // 
            // nextMatchItem
            // 
            nextMatchItem.Caption = "Copy Filters";
            nextMatchItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            nextMatchItem.Description = "Copy the current filter or filters.  Paste to apply it to another view.";
            nextMatchItem.Hint = "Copy the current filter or filters.  Paste to apply it to another view.";
            nextMatchItem.Id = 16;
            nextMatchItem.ImageOptions.ImageIndex = 57;
            nextMatchItem.Name = "btnCopyFilters";
            nextMatchItem.ShortcutKeyDisplayString = "Ctrl+C";
            nextMatchItem.ItemClick += btnCopyFilter_ItemClick;
            // 
            // previousMatchItem
            // 
            previousMatchItem.Caption = "Paste";
            previousMatchItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            previousMatchItem.Description = "Paste a previously copied filter to apply it to the current view.";
            previousMatchItem.Hint = "Paste a previously copied filter to apply it to the current view.";
            previousMatchItem.Id = 17;
            previousMatchItem.ImageOptions.ImageIndex = 58;
            previousMatchItem.Name = "btnPasteFilter";
            previousMatchItem.ShortcutKeyDisplayString = "Ctrl+V";
            previousMatchItem.ItemClick += btnPasteFilter_ItemClick;
            // 
            // filterItem
            // 
            filterItem.Caption = "Reload File";
            filterItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            filterItem.Description = "Reload the file.  Previously removed entries will be re-added.";
            filterItem.Hint = "Reload the file.  Previously removed entries will be re-added.";
            filterItem.Id = 18;
            filterItem.ImageOptions.ImageIndex = 59;
            filterItem.ImageOptions.LargeImageIndex = 20;
            filterItem.Name = "btnReload";
            filterItem.RibbonStyle = RibbonItemStyles.Large;
            filterItem.ShortcutKeyDisplayString = "F5";
            filterItem.ItemClick += btnReload_ItemClick;
            // 
            // clearHighlightsItem
            // 
            clearHighlightsItem.Caption = "Edit Filter";
            clearHighlightsItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            clearHighlightsItem.Description = "Edit the currently selected filter.";
            clearHighlightsItem.Hint = "Edit the currently selected filter.";
            clearHighlightsItem.Id = 19;
            clearHighlightsItem.Name = "btnEditFilter";
            clearHighlightsItem.ItemClick += btnEditFilter_ItemClick;
            // 
            // refreshItem
            // 
            refreshItem.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            refreshItem.Caption = "Add Workspace";
            refreshItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            refreshItem.Description = "Save the current workspace with a new workspace name.";
            refreshItem.Enabled = false;
            refreshItem.Hint = "Save the current workspace with a new workspace name.";
            refreshItem.Id = 21;
            refreshItem.ImageOptions.ImageIndex = 60;
            refreshItem.Name = "btnAddWorkspace";
            refreshItem.RibbonStyle = RibbonItemStyles.SmallWithText;
            superToolTip2.AllowHtmlText = DevExpress.Utils.DefaultBoolean.False;
            toolTipTitleItem2.Text = "Add Workspace";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Save the current workspace with a new workspace name.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            refreshItem.SuperTip = superToolTip2;
            refreshItem.ItemClick += btnAddWorkspace_ItemClick;
            // 
            // workspacesMenu
            // 
            workspacesMenu.Caption = "Open Workspace";
            workspacesMenu.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            workspacesMenu.Description = "Open a previously saved workspace.  Workspaces are a collection of files, directory monitors, and filters.";
            workspacesMenu.Enabled = false;
            workspacesMenu.Hint = "Open a previously saved workspace.  Workspaces are a collection of files, directory monitors, and filters.";
            workspacesMenu.Id = 23;
            workspacesMenu.ImageOptions.ImageIndex = 62;
            workspacesMenu.Name = "btnWorkspaces";
            workspacesMenu.RibbonStyle = RibbonItemStyles.SmallWithText;
            // 
            // sortAscendingItem
            // 
            sortAscendingItem.Caption = "All Issues Filter";
            sortAscendingItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            sortAscendingItem.Description = "Create a log level filter with warnings, errors, and fatals.";
            sortAscendingItem.Hint = "Create a log level filter with warnings, errors, and fatals.";
            sortAscendingItem.Id = 26;
            sortAscendingItem.ImageOptions.ImageIndex = 64;
            sortAscendingItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.E);
            sortAscendingItem.Name = "btnAllErrors";
            sortAscendingItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            sortAscendingItem.ItemClick += btnAllErrors_ItemClick;
            // 
            // sortDescendingItem
            // 
            sortDescendingItem.Caption = "Time Offset";
            sortDescendingItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            sortDescendingItem.Description = "A time offset can be helpful when timestamps of log files are not synchronized.";
            sortDescendingItem.Hint = "A time offset can be helpful when timestamps of log files are not synchronized.";
            sortDescendingItem.Id = 29;
            sortDescendingItem.ImageOptions.ImageIndex = 65;
            sortDescendingItem.ImageOptions.LargeImageIndex = 25;
            sortDescendingItem.Name = "btnTimeOffset";
            sortDescendingItem.RibbonStyle = RibbonItemStyles.Large;
            sortDescendingItem.ItemClick += btnTimeOffset_ItemClick;
            // 
            // reloadWithEncodingMenu
            // 
            reloadWithEncodingMenu.Caption = "Reload with Encoding";
            reloadWithEncodingMenu.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            reloadWithEncodingMenu.Description = "Reload the selected  log file using a different file encoding.";
            reloadWithEncodingMenu.Hint = "Reload the selected  log file using a different file encoding.";
            reloadWithEncodingMenu.Id = 32;
            reloadWithEncodingMenu.Name = "btnReloadWith";
            // 
            // showColumnsItem
            // 
            showColumnsItem.Caption = "Cut";
            showColumnsItem.Description = "Cut the current filter.  Paste to apply it to another view.";
            showColumnsItem.Hint = "Cut the current filter.  Paste to apply it to another view.";
            showColumnsItem.Id = 33;
            showColumnsItem.ImageOptions.ImageIndex = 66;
            showColumnsItem.Name = "btnCutFilter";
            showColumnsItem.ShortcutKeyDisplayString = "Ctrl+X";
            showColumnsItem.ItemClick += btnCutFilter_ItemClick;
            // 
            // hideColumnsItem
            // 
            hideColumnsItem.Caption = "Cut Filters";
            hideColumnsItem.Description = "Cut the current filter or filters.  Paste to apply it to another view.";
            hideColumnsItem.Hint = "Cut the current filter or filters.  Paste to apply it to another view.";
            hideColumnsItem.Id = 33;
            hideColumnsItem.ImageOptions.ImageIndex = 66;
            hideColumnsItem.Name = "btnCutFilters";
            hideColumnsItem.ShortcutKeyDisplayString = "Ctrl+X";
            hideColumnsItem.ItemClick += btnCutFilter_ItemClick;
            // 
            // copyLineItem
            // 
            copyLineItem.Caption = "Log File Properties";
            copyLineItem.Description = "Show properties for the currently selected file.";
            copyLineItem.Hint = "Show properties for the currently selected file.";
            copyLineItem.Id = 34;
            copyLineItem.ImageOptions.ImageIndex = 3;
            copyLineItem.ImageOptions.LargeImageIndex = 24;
            copyLineItem.ItemShortcut = new BarShortcut(Keys.Alt | Keys.Enter);
            copyLineItem.Name = "btnProperties";
            copyLineItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            copyLineItem.ItemClick += btnProperties_ItemClick;
            // 
            // copyCommand
            // 
            copyCommand.Caption = "Copy Text";
            copyCommand.Description = "Copy the label text.";
            copyCommand.Hint = "Copy the label text.";
            copyCommand.Id = 35;
            copyCommand.ImageOptions.ImageIndex = 57;
            copyCommand.Name = "btnCopyLabel";
            copyCommand.ItemClick += btnCopyLabel_ItemClick;
            // 
            // showNavBarItem
            // 
            showNavBarItem.Caption = "Bookmark Log Entry";
            showNavBarItem.Description = "Toggle a bookmark on the selected log entry.  Bookmarks make it easy to return to a given log entry.";
            showNavBarItem.Hint = "Toggle a bookmark on the selected log entry.  Bookmarks make it easy to return to a given log entry.";
            showNavBarItem.Id = 36;
            showNavBarItem.ImageOptions.ImageIndex = 67;
            showNavBarItem.ImageOptions.LargeImageIndex = 17;
            showNavBarItem.ItemShortcut = new BarShortcut(Keys.F9);
            showNavBarItem.Name = "btnBookmark";
            showNavBarItem.RibbonStyle = RibbonItemStyles.Large;
            showNavBarItem.ItemClick += btnBookmark_ItemClick;
            // 
            // selectLineItem
            // 
            selectLineItem.Caption = "Bookmark Notes";
            selectLineItem.Description = "Add a note to the selected log entry.  Notes are for your reference only.";
            selectLineItem.Hint = "Add a note to the selected log entry.  Notes are for your reference only.";
            selectLineItem.Id = 37;
            selectLineItem.ImageOptions.ImageIndex = 68;
            selectLineItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.F9);
            selectLineItem.Name = "btnNote";
            selectLineItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            selectLineItem.ItemClick += btnNote_ItemClick;
            // 
            // openFolderItem
            // 
            openFolderItem.Caption = "Filter After";
            openFolderItem.Description = "Filter all log entries which were written after the selected log entry.";
            openFolderItem.Hint = "Filter all log entries which were written after the selected log entry.";
            openFolderItem.Id = 38;
            openFolderItem.ImageOptions.ImageIndex = 11;
            openFolderItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.Back | Keys.Space);
            openFolderItem.Name = "btnDateAfter";
            openFolderItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            openFolderItem.ItemClick += btnDateAfter_ItemClick;
            // 
            // openUrlItem
            // 
            openUrlItem.Caption = "Filter Before";
            openUrlItem.Description = "Filter all log entries which were written before the selected log entry.";
            openUrlItem.Hint = "Filter all log entries which were written before the selected log entry.";
            openUrlItem.Id = 39;
            openUrlItem.ImageOptions.ImageIndex = 12;
            openUrlItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.RButton | Keys.MButton | Keys.Space);
            openUrlItem.Name = "btnDateBefore";
            openUrlItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            openUrlItem.ItemClick += btnDateBefore_ItemClick;
            // 
            // reloadItem
            // 
            reloadItem.Caption = "Filter Between";
            reloadItem.Description = "Filter all log entries in the current view written between the two selected log entries.";
            reloadItem.Hint = "Filter all log entries in the current view written between the two selected log entries.";
            reloadItem.Id = 40;
            reloadItem.ImageOptions.ImageIndex = 13;
            reloadItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space);
            reloadItem.Name = "btnDateBetween";
            reloadItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            reloadItem.ItemClick += btnDateBetween_ItemClick;
            // 
            // followTailItem
            // 
            followTailItem.Caption = "Calculate Elapsed";
            followTailItem.Description = "Calculate and show the elapsed time between two selected log entries.";
            followTailItem.Hint = "Calculate and show the elapsed time between two selected log entries.";
            followTailItem.Id = 41;
            followTailItem.ImageOptions.ImageIndex = 14;
            followTailItem.ImageOptions.LargeImageIndex = 29;
            followTailItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.LButton | Keys.RButton | Keys.MButton | Keys.Back | Keys.Space | Keys.ShiftKey | Keys.F17);
            followTailItem.Name = "btnDateElapsed";
            followTailItem.RibbonStyle = RibbonItemStyles.SmallWithText;
            followTailItem.ItemClick += btnDateElapsed_ItemClick;
            // 
            // scrollTopItem
            // 
            scrollTopItem.Caption = "Filter After";
            scrollTopItem.Description = "Filter all log entries which were written after the selected log entry.";
            scrollTopItem.Hint = "Filter all log entries which were written after the selected log entry.";
            scrollTopItem.Id = 42;
            scrollTopItem.ImageOptions.ImageIndex = 11;
            scrollTopItem.Name = "btnDateAfterBookmark";
            scrollTopItem.RibbonStyle = RibbonItemStyles.SmallWithText;
            scrollTopItem.ItemClick += btnDateAfterBookmark_ItemClick;
            // 
            // scrollBottomItem
            // 
            scrollBottomItem.Caption = "Filter Before";
            scrollBottomItem.Description = "Filter all log entries which were written before the selected log entry.";
            scrollBottomItem.Hint = "Filter all log entries which were written before the selected log entry.";
            scrollBottomItem.Id = 43;
            scrollBottomItem.ImageOptions.ImageIndex = 12;
            scrollBottomItem.Name = "btnDateBeforeBookmark";
            scrollBottomItem.ItemClick += btnDateBeforeBookmark_ItemClick;
            // 
            // pageUpItem
            // 
            pageUpItem.Caption = "Filter All Between";
            pageUpItem.Description = "Filter all log entries written between the two selected bookmarks.";
            pageUpItem.Hint = "Filter all log entries written between the two selected bookmarks.";
            pageUpItem.Id = 44;
            pageUpItem.ImageOptions.ImageIndex = 13;
            pageUpItem.Name = "btnDateBetweenBookmark";
            pageUpItem.ItemClick += btnDateBetweenBookmark_ItemClick;
            // 
            // pageDownItem
            // 
            pageDownItem.Caption = "Calculate Elapsed";
            pageDownItem.Description = "Calculate and show the elapsed time between two selected log entries.";
            pageDownItem.Hint = "Calculate and show the elapsed time between two selected log entries.";
            pageDownItem.Id = 45;
            pageDownItem.ImageOptions.ImageIndex = 14;
            pageDownItem.Name = "btnDateElapsedBookmark";
            pageDownItem.ItemClick += btnDateElapsedBookmark_ItemClick;
            // 
            // markItem
            // 
            markItem.Caption = "Delete";
            markItem.Description = "Deletes the selected log bookmark.";
            markItem.Hint = "Deletes the selected log bookmark.";
            markItem.Id = 46;
            markItem.ImageOptions.ImageIndex = 72;
            markItem.Name = "btnBookmarkDelete";
            markItem.ShortcutKeyDisplayString = "Delete";
            markItem.ItemClick += btnBookmarkDelete_ItemClick;
            // 
            // unmarkItem
            // 
            unmarkItem.Caption = "Bookmark Notes";
            unmarkItem.Description = "Add a note to the selected log entry.  Notes are for your reference only.";
            unmarkItem.Hint = "Add a note to the selected log entry.  Notes are for your reference only.";
            unmarkItem.Id = 47;
            unmarkItem.ImageOptions.ImageIndex = 68;
            unmarkItem.Name = "btnNoteBookmark";
            unmarkItem.ItemClick += btnNoteBookmark_ItemClick;
            // 
            // noteItem
            // 
            noteItem.Caption = "Find";
            noteItem.Description = "Find the bookmark in the target log file.";
            noteItem.Hint = "Find the bookmark in the target log file.";
            noteItem.Id = 48;
            noteItem.ImageOptions.ImageIndex = 73;
            noteItem.Name = "btnBookmarkFind";
            noteItem.ShortcutKeyDisplayString = "Double-Click";
            noteItem.ItemClick += btnBookmarkFind_ItemClick;
            // 
            // removeNoteItem
            // 
            removeNoteItem.Caption = "Find in Origin Log";
            removeNoteItem.Description = "Find the bookmark in the origin log file.";
            removeNoteItem.Hint = "Find the bookmark in the origin log file.";
            removeNoteItem.Id = 48;
            removeNoteItem.Name = "btnBookmarkFindInSource";
            removeNoteItem.ShortcutKeyDisplayString = "Ctrl+Double-Click";
            removeNoteItem.ItemClick += btnBookmarkFindInSource_ItemClick;
            // 
            // showReportsItem
            // 
            showReportsItem.Caption = "Reports";
            showReportsItem.Description = "Generates reports based on the log entry data in the current filter.";
            showReportsItem.Hint = "Generates reports based on the log entry data in the current filter.";
            showReportsItem.Id = 49;
            showReportsItem.ImageOptions.ImageIndex = 74;
            showReportsItem.ImageOptions.LargeImageIndex = 30;
            showReportsItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.G);
            showReportsItem.Name = "btnGraph";
            showReportsItem.RibbonStyle = RibbonItemStyles.Large;
            showReportsItem.CheckedChanged += btnGraph_CheckedChanged;
            // 
            // fontIncreaseItem
            // 
            fontIncreaseItem.Caption = "Close All But This";
            fontIncreaseItem.Description = "Close all log files except for this one.";
            fontIncreaseItem.Hint = "Close all log files except for this one.";
            fontIncreaseItem.Id = 51;
            fontIncreaseItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.Alt | Keys.W);
            fontIncreaseItem.Name = "btnCloseAllButThis";
            fontIncreaseItem.ItemClick += btnCloseAllButThis_ItemClick;
            // 
            // fontDecreaseItem
            // 
            fontDecreaseItem.Caption = "Close All";
            fontDecreaseItem.Description = "Close all log files, filters and monitors.";
            fontDecreaseItem.Hint = "Close all log files, filters and monitors.";
            fontDecreaseItem.Id = 52;
            fontDecreaseItem.Name = "btnCloseAll";
            fontDecreaseItem.RibbonStyle = RibbonItemStyles.SmallWithText;
            fontDecreaseItem.ShortcutKeyDisplayString = "Ctrl+Delete";
            fontDecreaseItem.ItemClick += btnCloseAll_ItemClick;
            // 
            // statusEditItem
            // 
            statusEditItem.Alignment = BarItemLinkAlignment.Right;
            statusEditItem.Caption = "Loading {0}:";
            statusEditItem.Edit = marqueeProgressRepository;
            statusEditItem.EditWidth = 500;
            statusEditItem.Id = 55;
            statusEditItem.Name = "barProgressMarquee";
            statusEditItem.Visibility = BarItemVisibility.Never;
            // 
            // marqueeProgressRepository
            // 
            marqueeProgressRepository.Name = "repositoryItemMarqueeProgressBar1";
            // 
            // sessionItem
            // 
            sessionItem.Caption = "Start Session";
            sessionItem.Description = "Start filtering new log entries.";
            sessionItem.Enabled = false;
            sessionItem.Hint = "Start filtering new log entries.";
            sessionItem.Id = 57;
            sessionItem.ImageOptions.ImageIndex = 90;
            sessionItem.ImageOptions.LargeImageIndex = 21;
            sessionItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.S);
            sessionItem.Name = "btnSession";
            sessionItem.RibbonStyle = RibbonItemStyles.Large;
            sessionItem.CheckedChanged += btnSession_CheckedChanged;
            // 
            // newWorkspaceItem
            // 
            newWorkspaceItem.Caption = "Find Previous Bookmark";
            newWorkspaceItem.Description = "Find the previous bookmark in the current view.";
            newWorkspaceItem.Enabled = false;
            newWorkspaceItem.Hint = "Find the previous bookmark in the current view.";
            newWorkspaceItem.Id = 60;
            newWorkspaceItem.ImageOptions.ImageIndex = 71;
            newWorkspaceItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.Alt | Keys.MButton | Keys.Back | Keys.Space | Keys.ShiftKey | Keys.F17);
            newWorkspaceItem.Name = "btnPreviousBookmark";
            newWorkspaceItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            newWorkspaceItem.ItemClick += btnPreviousBookmark_ItemClick;
            // 
            // saveWorkspaceItem
            // 
            saveWorkspaceItem.Caption = "Find Next Bookmark";
            saveWorkspaceItem.Description = "Find the next bookmark in the current view.";
            saveWorkspaceItem.Enabled = false;
            saveWorkspaceItem.Hint = "Find the next bookmark in the current view.";
            saveWorkspaceItem.Id = 61;
            saveWorkspaceItem.ImageOptions.ImageIndex = 70;
            saveWorkspaceItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.Alt | Keys.RButton | Keys.MButton | Keys.Back | Keys.Space | Keys.ShiftKey | Keys.F17);
            saveWorkspaceItem.Name = "btnNextBookmark";
            saveWorkspaceItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            saveWorkspaceItem.ItemClick += btnNextBookmark_ItemClick;
            // 
            // gridViewMenu
            // 
            gridViewMenu.Caption = "Grid View";
            gridViewMenu.Description = "Change the grid view to display more or less of the log message.";
            gridViewMenu.Hint = "Change the grid view to display more or less of the log message.";
            gridViewMenu.Id = 67;
            gridViewMenu.ImageOptions.ImageIndex = 114;
            gridViewMenu.ImageOptions.LargeImageIndex = 28;
            gridViewMenu.Name = "btnGridView";
            gridViewMenu.RibbonStyle = RibbonItemStyles.Large;
            // 
            // messageSizeMenu
            // 
            messageSizeMenu.Caption = "Message Size";
            messageSizeMenu.Description = "Change the maximum display size for a log message in the grid.";
            messageSizeMenu.Hint = "Change the maximum display size for a log message in the grid.";
            messageSizeMenu.Id = 68;
            messageSizeMenu.ImageOptions.ImageIndex = 112;
            messageSizeMenu.ImageOptions.LargeImageIndex = 26;
            messageSizeMenu.Name = "btnGridMessageSize";
            messageSizeMenu.RibbonStyle = RibbonItemStyles.Large;
            // 
            // findPreviousItem
            // 
            findPreviousItem.Caption = "Find Previous";
            findPreviousItem.Description = "Find the previous highlight.  Hold down the shift key to find the previous selected highlight (Ctrl+Shift+,).";
            findPreviousItem.Enabled = false;
            findPreviousItem.Hint = "Find the previous highlight.  Hold down the shift key to find the previous selected highlight (Ctrl+Shift+,).";
            findPreviousItem.Id = 70;
            findPreviousItem.ImageOptions.ImageIndex = 94;
            findPreviousItem.Name = "btnPreviousHighlight";
            findPreviousItem.RibbonStyle = RibbonItemStyles.SmallWithText;
            findPreviousItem.ShortcutKeyDisplayString = "Ctrl+,";
            findPreviousItem.ItemClick += btnPreviousHighlight_ItemClick;
            // 
            // renameWorkspaceItem
            // 
            renameWorkspaceItem.Caption = "Find Next";
            renameWorkspaceItem.Description = "Find the next highlight.  Hold down the shift key to find the next selected highlight (Ctrl+Shift+.).";
            renameWorkspaceItem.Enabled = false;
            renameWorkspaceItem.Hint = "Find the next highlight.  Hold down the shift key to find the next selected highlight (Ctrl+Shift+.).";
            renameWorkspaceItem.Id = 71;
            renameWorkspaceItem.ImageOptions.ImageIndex = 93;
            renameWorkspaceItem.Name = "btnNextHighlight";
            renameWorkspaceItem.RibbonStyle = RibbonItemStyles.SmallWithText;
            renameWorkspaceItem.ShortcutKeyDisplayString = "Ctrl+.";
            renameWorkspaceItem.ItemClick += btnNextHighlight_ItemClick;
            // 
            // deleteWorkspaceItem
            // 
            deleteWorkspaceItem.Caption = "Close All Filters";
            deleteWorkspaceItem.Description = "Close all filters on all files.";
            deleteWorkspaceItem.Hint = "Close all filters on all files.";
            deleteWorkspaceItem.Id = 72;
            deleteWorkspaceItem.ItemShortcut = new BarShortcut(Keys.RButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift | Keys.Control);
            deleteWorkspaceItem.Name = "btnCloseFilters";
            deleteWorkspaceItem.RibbonStyle = RibbonItemStyles.SmallWithText;
            deleteWorkspaceItem.ItemClick += btnCloseFilters_ItemClick;
            // 
            // gridColumnsMenu
            // 
            gridColumnsMenu.Caption = "Grid Columns";
            gridColumnsMenu.Description = "Set the visible grid columns.";
            gridColumnsMenu.Hint = "Set the visible grid columns.";
            gridColumnsMenu.Id = 78;
            gridColumnsMenu.ImageOptions.ImageIndex = 113;
            gridColumnsMenu.ImageOptions.LargeImageIndex = 27;
            gridColumnsMenu.Name = "btnColumns";
            gridColumnsMenu.RibbonStyle = RibbonItemStyles.Large;
            // 
            // fullScreenItem
            // 
            fullScreenItem.Caption = "Full Screen";
            fullScreenItem.Description = "Toggle full screen mode.";
            fullScreenItem.Hint = "Toggle full screen mode.";
            fullScreenItem.Id = 80;
            fullScreenItem.ImageOptions.ImageIndex = 96;
            fullScreenItem.ImageOptions.LargeImageIndex = 33;
            fullScreenItem.ItemShortcut = new BarShortcut(Keys.F11);
            fullScreenItem.Name = "btnFullScreen";
            fullScreenItem.RibbonStyle = RibbonItemStyles.Large;
            fullScreenItem.CheckedChanged += btnFullScreen_CheckedChanged;
            // 
            // exportAllItem
            // 
            exportAllItem.Caption = "Rename";
            exportAllItem.Description = "Rename the selected filter or log file.";
            exportAllItem.Hint = "Rename the selected filter or log file.";
            exportAllItem.Id = 81;
            exportAllItem.ItemShortcut = new BarShortcut(Keys.F2);
            exportAllItem.Name = "btnRename";
            exportAllItem.RibbonStyle = RibbonItemStyles.SmallWithText;
            exportAllItem.ItemClick += btnRename_ItemClick;
            // 
            // zoomResetItem
            // 
            zoomResetItem.Caption = "Export Bookmarks";
            zoomResetItem.Description = "Saves all current bookmarks to a log file which is then opened.";
            zoomResetItem.Hint = "Saves all current bookmarks to a log file which is then opened.";
            zoomResetItem.Id = 82;
            zoomResetItem.Name = "btnExportBookmarks";
            zoomResetItem.ItemClick += btnExportBookmarks_ItemClick;
            // 
            // fitWidthItem
            // 
            fitWidthItem.Caption = "Compare Entries";
            fitWidthItem.Description = "Compares two log entries using an external comparison tool such as WinMerge.";
            fitWidthItem.Hint = "Compares two log entries using an external comparison tool such as WinMerge.";
            fitWidthItem.Id = 83;
            fitWidthItem.ImageOptions.ImageIndex = 97;
            fitWidthItem.ImageOptions.LargeImageIndex = 34;
            fitWidthItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.RButton | Keys.Back | Keys.Space | Keys.ShiftKey | Keys.F17);
            fitWidthItem.Name = "btnCompare";
            fitWidthItem.RibbonStyle = RibbonItemStyles.SmallWithText;
            fitWidthItem.ItemClick += btnCompare_ItemClick;
            // 
            // fitHeightItem
            // 
            fitHeightItem.Caption = "Compare Entries";
            fitHeightItem.Description = "Compares two log entries using an external comparison tool such as WinMerge.";
            fitHeightItem.Hint = "Compares two log entries using an external comparison tool such as WinMerge.";
            fitHeightItem.Id = 84;
            fitHeightItem.ImageOptions.ImageIndex = 97;
            fitHeightItem.ImageOptions.LargeImageIndex = 34;
            fitHeightItem.Name = "btnCompareBookmark";
            fitHeightItem.RibbonStyle = RibbonItemStyles.Large;
            fitHeightItem.ItemClick += btnCompareBookmark_ItemClick;
            // 
            // showBookmarkDetailItem
            // 
            showBookmarkDetailItem.Caption = "Show Bookmark Detail";
            showBookmarkDetailItem.Description = "Toggles the bookmark detail view.";
            showBookmarkDetailItem.Hint = "Toggles the bookmark detail view.";
            showBookmarkDetailItem.Id = 86;
            showBookmarkDetailItem.ImageOptions.ImageIndex = 98;
            showBookmarkDetailItem.ImageOptions.LargeImageIndex = 35;
            showBookmarkDetailItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.Alt | Keys.B);
            showBookmarkDetailItem.Name = "btnShowHideBookmarks";
            showBookmarkDetailItem.RibbonStyle = RibbonItemStyles.Large;
            showBookmarkDetailItem.CheckedChanged += btnShowHideBookmarks_CheckedChanged;
            // 
            // closeAllFilesItem
            // 
            closeAllFilesItem.Caption = "How To Videos";
            closeAllFilesItem.Description = "Quick videos that show you how to use LogViewPlus.";
            closeAllFilesItem.Hint = "Quick videos that show you how to use LogViewPlus.";
            closeAllFilesItem.Id = 88;
            closeAllFilesItem.ImageOptions.ImageIndex = 101;
            closeAllFilesItem.ImageOptions.LargeImageIndex = 37;
            closeAllFilesItem.Name = "btnVideos";
            closeAllFilesItem.RibbonStyle = RibbonItemStyles.Large;
            closeAllFilesItem.ItemClick += btnVideos_ItemClick;
            // 
            // reopenFileItem
            // 
            reopenFileItem.Caption = "Parser Wizard";
            reopenFileItem.Description = "The Parser Wizard can help you add or edit a parser configuration for your log file.";
            reopenFileItem.Hint = "The Parser Wizard can help you add or edit a parser configuration for your log file.";
            reopenFileItem.Id = 90;
            reopenFileItem.ImageOptions.ImageIndex = 76;
            reopenFileItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.P, Keys.Control | Keys.W);
            reopenFileItem.Name = "btnParserWizard";
            reopenFileItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            reopenFileItem.ItemClick += btnParserWizard_ItemClick;
            // 
            // fileCountItem
            // 
            fileCountItem.Alignment = BarItemLinkAlignment.Right;
            fileCountItem.Id = 91;
            fileCountItem.Name = "barStatusTextRight";
            // 
            // nextFileItem
            // 
            nextFileItem.Caption = "Invert Filter";
            nextFileItem.Description = "Convert filter from include to exclude or visa versa.";
            nextFileItem.Hint = "Convert filter from include to exclude or visa versa.";
            nextFileItem.Id = 92;
            nextFileItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.I);
            nextFileItem.Name = "btnInvertFilter";
            nextFileItem.ItemClick += btnInvertFilter_ItemClick;
            // 
            // previousFileItem
            // 
            previousFileItem.Caption = "Notify";
            previousFileItem.Description = "Adding a notification to a filter ensures you are alerted when matching log entries are detected.";
            previousFileItem.Enabled = false;
            previousFileItem.Hint = "Adding a notification to a filter ensures you are alerted when matching log entries are detected.";
            previousFileItem.Id = 93;
            previousFileItem.ImageOptions.ImageIndex = 103;
            previousFileItem.ImageOptions.LargeImageIndex = 40;
            previousFileItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.N);
            previousFileItem.Name = "btnNotifications";
            previousFileItem.RibbonStyle = RibbonItemStyles.Large;
            previousFileItem.ItemClick += btnNotifications_ItemClick;
            // 
            // pinItem
            // 
            pinItem.Caption = "Show in Search Results";
            pinItem.Description = "Displays the current filter in the Search Results view.";
            pinItem.Hint = "Displays the current filter in the Search Results view.";
            pinItem.Id = 94;
            pinItem.ImageOptions.ImageIndex = 104;
            pinItem.Name = "btnSearchResultsAdd";
            pinItem.RibbonStyle = RibbonItemStyles.SmallWithText;
            pinItem.ItemClick += btnSearchResultsAdd_ItemClick;
            // 
            // tabCloseItem
            // 
            tabCloseItem.Caption = "Set Auto-Scroll";
            tabCloseItem.Description = "When changes are detected in the log file automatically scroll to the bottom of the grid.  You can also click the bottom of the log level navigation bar.";
            tabCloseItem.Enabled = false;
            tabCloseItem.Hint = "When changes are detected in the log file automatically scroll to the bottom of the grid.  You can also click the bottom of the log level navigation bar.";
            tabCloseItem.Id = 95;
            tabCloseItem.ImageOptions.ImageIndex = 95;
            tabCloseItem.Name = "btnAutoScroll";
            tabCloseItem.RibbonStyle = RibbonItemStyles.SmallWithText;
            tabCloseItem.ShortcutKeyDisplayString = "End";
            tabCloseItem.ItemClick += btnAutoScroll_ItemClick;
            // 
            // showSearchResultsItem
            // 
            showSearchResultsItem.Caption = "Show Search Results";
            showSearchResultsItem.Description = "Toggles the search results view.";
            showSearchResultsItem.Hint = "Toggles the search results view.";
            showSearchResultsItem.Id = 96;
            showSearchResultsItem.ImageOptions.ImageIndex = 104;
            showSearchResultsItem.ImageOptions.LargeImageIndex = 41;
            showSearchResultsItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.Alt | Keys.S);
            showSearchResultsItem.Name = "btnShowHideSearchResults";
            showSearchResultsItem.RibbonStyle = RibbonItemStyles.Large;
            showSearchResultsItem.CheckedChanged += btnShowHideSearchResults_CheckedChanged;
            // 
            // xmlCheckItem
            // 
            xmlCheckItem.Caption = "XML";
            xmlCheckItem.Description = "Pretty print the log entry as XML.";
            xmlCheckItem.Hint = "Pretty print the log entry as XML.";
            xmlCheckItem.Id = 97;
            xmlCheckItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.P, Keys.Control | Keys.X);
            xmlCheckItem.Name = "btnPrettyXml";
            xmlCheckItem.CheckedChanged += btnPrettyXml_CheckedChanged;
            // 
            // jsonCheckItem
            // 
            jsonCheckItem.Caption = "JSON";
            jsonCheckItem.Description = "Pretty print the log entry as JSON.";
            jsonCheckItem.Hint = "Pretty print the log entry as JSON.";
            jsonCheckItem.Id = 98;
            jsonCheckItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.P, Keys.Control | Keys.J);
            jsonCheckItem.Name = "btnPrettyJson";
            jsonCheckItem.CheckedChanged += btnPrettyJson_CheckedChanged;
            // 
            // unformattedCheckItem
            // 
            unformattedCheckItem.Caption = "Unformatted";
            unformattedCheckItem.Description = "Remove all pretty printing.";
            unformattedCheckItem.Hint = "Remove all pretty printing.";
            unformattedCheckItem.Id = 99;
            unformattedCheckItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.P, Keys.Control | Keys.U);
            unformattedCheckItem.Name = "btnPrettyUnformatted";
            unformattedCheckItem.CheckedChanged += btnPrettyUnformatted_CheckedChanged;
            // 
            // prettyPrintMenu
            // 
            prettyPrintMenu.Caption = "Pretty Print";
            prettyPrintMenu.Description = "Pretty print the displayed log entry.";
            prettyPrintMenu.Hint = "Pretty print the displayed log entry.";
            prettyPrintMenu.Id = 101;
            prettyPrintMenu.ImageOptions.ImageIndex = 106;
            prettyPrintMenu.Name = "btnPrettyPrint";
            // 
            // numbersCheckItem
            // 
            numbersCheckItem.BindableChecked = true;
            numbersCheckItem.Caption = "Numbers && Symbols";
            numbersCheckItem.Checked = true;
            numbersCheckItem.Description = "Syntax highlight the symbols and numbers in the log entry.";
            numbersCheckItem.Hint = "Syntax highlight the symbols and numbers in the log entry.";
            numbersCheckItem.Id = 102;
            numbersCheckItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.P, Keys.Control | Keys.N);
            numbersCheckItem.Name = "btnPrettyNumbers";
            numbersCheckItem.CheckedChanged += btnPrettyNumbers_CheckedChanged;
            // 
            // openPartMenu
            // 
            openPartMenu.Caption = "Open Part";
            openPartMenu.Id = 2;
            openPartMenu.Name = "btnOpenPart";
            openPartMenu.Visibility = BarItemVisibility.Never;
            // 
            // resetLayoutItem
            // 
            resetLayoutItem.Caption = "Merge Filters";
            resetLayoutItem.Description = "Merge multiple filters into a single view.";
            resetLayoutItem.Enabled = false;
            resetLayoutItem.Hint = "Merge multiple filters into a single view.";
            resetLayoutItem.Id = 3;
            resetLayoutItem.ImageOptions.ImageIndex = 107;
            resetLayoutItem.ImageOptions.LargeImageIndex = 42;
            resetLayoutItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.M);
            resetLayoutItem.Name = "btnMergeFilters";
            resetLayoutItem.RibbonStyle = RibbonItemStyles.Large;
            resetLayoutItem.ItemClick += btnMergeFilters_ItemClick;
            // 
            // excludeThisItem
            // 
            excludeThisItem.Caption = "Exclude This";
            excludeThisItem.Description = "Creates a new text filter that excludes the selected text.";
            excludeThisItem.Hint = "Creates a new text filter that excludes the selected text.";
            excludeThisItem.Id = 4;
            excludeThisItem.ImageOptions.ImageIndex = 109;
            excludeThisItem.Name = "btnExcludeThis";
            excludeThisItem.ItemClick += btnExcludeThis_ItemClick;
            // 
            // themeItem
            // 
            themeItem.Caption = "Merge Log File";
            themeItem.Description = "Create or edit a merged log file.";
            themeItem.Hint = "Create or edit a merged log file.";
            themeItem.Id = 5;
            themeItem.Name = "btnMergeFiles";
            themeItem.ShortcutKeyDisplayString = "Double-Click";
            themeItem.ItemClick += btnMergeFiles_ItemClick;
            // 
            // setCategoryMenu
            // 
            setCategoryMenu.Caption = "Set Category";
            setCategoryMenu.Id = 7;
            setCategoryMenu.Name = "btnSetCategory";
            setCategoryMenu.Popup += btnSetCategory_Popup;
            // 
            // hideDockItem
            // 
            hideDockItem.Caption = "Expand All";
            hideDockItem.Description = "Expand all log files, nodes and filters.";
            hideDockItem.Hint = "Expand all log files, nodes and filters.";
            hideDockItem.Id = 8;
            hideDockItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.Shift | Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space);
            hideDockItem.Name = "btnExpandAll";
            hideDockItem.ItemClick += btnExpandAll_ItemClick;
            // 
            // showDockItem
            // 
            showDockItem.Caption = "Collapse All";
            showDockItem.Description = "Collapse all log files, nodes and filters.";
            showDockItem.Hint = "Collapse all log files, nodes and filters.";
            showDockItem.Id = 9;
            showDockItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.Shift | Keys.LButton | Keys.MButton | Keys.Space);
            showDockItem.Name = "btnCollapseAll";
            showDockItem.ItemClick += btnCollapseAll_ItemClick;
            // 
            // gotoTopItem
            // 
            gotoTopItem.Caption = "Filter All Between";
            gotoTopItem.Description = "Filter all log entries written between the two selected log entries.";
            gotoTopItem.Hint = "Filter all log entries written between the two selected log entries.";
            gotoTopItem.Id = 10;
            gotoTopItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.LButton | Keys.MButton | Keys.Space);
            gotoTopItem.Name = "btnDateBetweenAll";
            gotoTopItem.ItemClick += btnDateBetweenAll_ItemClick;
            // 
            // gotoBottomItem
            // 
            gotoBottomItem.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            gotoBottomItem.Caption = "Save<br> Workspace";
            gotoBottomItem.Description = "Save the current workspace including all log files, filters and directory monitors.";
            gotoBottomItem.Enabled = false;
            gotoBottomItem.Hint = "Save the current workspace including all log files, filters and directory monitors.";
            gotoBottomItem.Id = 12;
            gotoBottomItem.ImageOptions.ImageIndex = 116;
            gotoBottomItem.ImageOptions.LargeImageIndex = 45;
            gotoBottomItem.Name = "btnSaveWorkspace";
            gotoBottomItem.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem3.AllowHtmlText = DevExpress.Utils.DefaultBoolean.False;
            toolTipTitleItem3.Text = "Save Workspace";
            toolTipItem3.AllowHtmlText = DevExpress.Utils.DefaultBoolean.False;
            toolTipItem3.Text = "Save the current workspace including all log files, filters and directory monitors.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            gotoBottomItem.SuperTip = superToolTip3;
            gotoBottomItem.ItemClick += btnSaveWorkspace_ItemClick;
            // 
            // closeWorkspaceItem
            // 
            closeWorkspaceItem.Caption = "Close Workspace";
            closeWorkspaceItem.Description = "Close all log files, filters and monitors.";
            closeWorkspaceItem.Enabled = false;
            closeWorkspaceItem.Hint = "Close all log files, filters and monitors.";
            closeWorkspaceItem.Id = 13;
            closeWorkspaceItem.ImageOptions.ImageIndex = 61;
            closeWorkspaceItem.Name = "btnCloseWorkspace";
            closeWorkspaceItem.RibbonStyle = RibbonItemStyles.SmallWithText;
            closeWorkspaceItem.ShortcutKeyDisplayString = "Ctrl+Delete";
            closeWorkspaceItem.ItemClick += btnCloseAll_ItemClick;
            // 
            // previousBookmarkItem
            // 
            previousBookmarkItem.Caption = "Parser Editor";
            previousBookmarkItem.Description = "Edit the parser configuration.";
            previousBookmarkItem.Hint = "Edit the parser configuration.";
            previousBookmarkItem.Id = 14;
            previousBookmarkItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.P, Keys.Control | Keys.E);
            previousBookmarkItem.Name = "btnParserEdit";
            previousBookmarkItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            previousBookmarkItem.ItemClick += btnParserEdit_ItemClick;
            // 
            // clearBookmarksItem
            // 
            clearBookmarksItem.Caption = "File From Clipboard";
            clearBookmarksItem.Id = 15;
            clearBookmarksItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.Alt | Keys.V);
            clearBookmarksItem.Name = "btnFileFromClipboard";
            clearBookmarksItem.ItemClick += btnFileFromClipboard_ItemClick;
            // 
            // exportBookmarksItem
            // 
            exportBookmarksItem.Caption = "Close Source Files";
            exportBookmarksItem.Id = 16;
            exportBookmarksItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.Shift | Keys.W);
            exportBookmarksItem.Name = "btnCloseSourceLogs";
            exportBookmarksItem.ItemClick += btnCloseSourceLogs_ItemClick;
            // 
            // bookmarkSubMenu
            // 
            bookmarkSubMenu.Caption = "Close";
            bookmarkSubMenu.Id = 17;
            bookmarkSubMenu.Name = "btnCloseOptions";
            // 
            // importBookmarksItem
            // 
            importBookmarksItem.Caption = "Open in Text Editor";
            importBookmarksItem.Description = "Opens the selected message in your default text editor.";
            importBookmarksItem.Hint = "Opens the selected message in your default text editor.";
            importBookmarksItem.Id = 18;
            importBookmarksItem.ImageOptions.ImageIndex = 55;
            importBookmarksItem.ItemShortcut = new BarShortcut(Keys.F8);
            importBookmarksItem.Name = "btnOpenMessageInTextEditor";
            importBookmarksItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            importBookmarksItem.ItemClick += btnOpenMessageInTextEditor_ItemClick;
            // 
            // helpLinkItem
            // 
            helpLinkItem.Caption = "Save Template";
            helpLinkItem.Description = "Save the current filter (including sub-filters) as a template.";
            helpLinkItem.Hint = "Save the current filter (including sub-filters) as a template.";
            helpLinkItem.Id = 19;
            helpLinkItem.ImageOptions.ImageIndex = 39;
            helpLinkItem.Name = "btnSaveTemplate";
            helpLinkItem.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            helpLinkItem.ItemClick += btnSaveTemplate_ItemClick;
            // 
            // addressItem
            // 
            addressItem.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            addressItem.Caption = " Save<br> Analysis";
            addressItem.Description = "Export log entries, bookmarks, notes and filters to a zip file format that can be opened directly by LogViewPlus.";
            addressItem.Enabled = false;
            addressItem.Hint = "Export log entries, bookmarks, notes and filters to a zip file format that can be opened directly by LogViewPlus.";
            addressItem.Id = 20;
            addressItem.ImageOptions.ImageIndex = 124;
            addressItem.ImageOptions.LargeImageIndex = 46;
            addressItem.Name = "btnArchive";
            addressItem.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem4.Text = "Save Analysis";
            toolTipItem4.Text = "Export log entries, bookmarks, notes and filters to a zip file format that can be opened directly by LogViewPlus.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            addressItem.SuperTip = superToolTip4;
            addressItem.ItemClick += btnArchive_ItemClick;
            // 
            // backItem
            // 
            backItem.Caption = "Rules";
            backItem.Description = "Rules can be used to add an action to a filter.";
            backItem.Hint = "Rules can be used to add an action to a filter.";
            backItem.Id = 21;
            backItem.ImageOptions.ImageIndex = 45;
            backItem.ImageOptions.LargeImageIndex = 47;
            backItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.R);
            backItem.Name = "btnRules";
            backItem.RibbonStyle = RibbonItemStyles.Large;
            backItem.ItemClick += btnRules_ItemClick;
            // 
            // forwardItem
            // 
            forwardItem.Caption = "Explore Directory";
            forwardItem.Description = "Open the local directory in Windows Explorer.";
            forwardItem.Hint = "Open the local directory in Windows Explorer.";
            forwardItem.Id = 22;
            forwardItem.ImageOptions.ImageIndex = 132;
            forwardItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.Shift | Keys.O);
            forwardItem.Name = "btnExploreDirectory";
            forwardItem.ItemClick += btnExploreDirectory_ItemClick;
            // 
            // upItem
            // 
            upItem.Caption = "Delete File";
            upItem.Description = "Permanently deletes the source log file.";
            upItem.Hint = "Permanently deletes the source log file.";
            upItem.Id = 23;
            upItem.ImageOptions.ImageIndex = 72;
            upItem.Name = "btnDeleteFile";
            upItem.ItemClick += btnDeleteFile_ItemClick;
            // 
            // mainPage
            // 
            mainPage.Groups.AddRange(new RibbonPageGroup[] { editGroup, workspaceGroup, addressGroup, fileGroup });
            mainPage.Name = "homeRibbonPage";
            mainPage.Text = "Home";
            // 
            // editGroup
            // 
            editGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            editGroup.ItemLinks.Add(openButton);
            editGroup.ItemLinks.Add(gotoBottomItem);
            editGroup.ItemLinks.Add(workspacesMenu);
            editGroup.ItemLinks.Add(refreshItem);
            editGroup.ItemLinks.Add(closeWorkspaceItem);
            editGroup.ItemLinks.Add(commandsMenu);
            editGroup.Name = "workspacesRibbonPageGroup";
            editGroup.Text = "Workspace";
            // 
            // workspaceGroup
            // 
            workspaceGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            workspaceGroup.Enabled = false;
            workspaceGroup.ItemLinks.Add(filterItem);
            workspaceGroup.ItemLinks.Add(sortDescendingItem);
            workspaceGroup.ItemLinks.Add(zoomOutItem);
            workspaceGroup.ItemLinks.Add(pasteItem);
            workspaceGroup.ItemLinks.Add(copyLineItem);
            workspaceGroup.Name = "filePageGroup";
            workspaceGroup.Text = "File";
            // 
            // addressGroup
            // 
            addressGroup.ItemLinks.Add(addressItem);
            addressGroup.ItemLinks.Add(helpItem);
            addressGroup.Name = "exportPageGroup";
            addressGroup.Text = "Save";
            // 
            // fileGroup
            // 
            fileGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            fileGroup.ItemLinks.Add(closeAllFilesItem);
            fileGroup.ItemLinks.Add(checkUpdatesItem);
            fileGroup.ItemLinks.Add(clearFilterItem);
            fileGroup.ItemLinks.Add(selectAllItem);
            fileGroup.ItemLinks.Add(skinLinks);
            fileGroup.ItemLinks.Add(findItem, true);
            fileGroup.Name = "settingsPageGroup";
            fileGroup.Text = "Program";
            // 
            // workspacePage
            // 
            workspacePage.Groups.AddRange(new RibbonPageGroup[] { navigationGroup, viewGroup, toolsGroup });
            workspacePage.Name = "filterRibbonPage";
            workspacePage.Text = "Filter";
            // 
            // navigationGroup
            // 
            navigationGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            navigationGroup.ItemLinks.Add(exportCsvItem);
            navigationGroup.ItemLinks.Add(printItem);
            navigationGroup.ItemLinks.Add(printPreviewItem);
            navigationGroup.ItemLinks.Add(zoomInItem);
            navigationGroup.Name = "navPageGroup";
            // 
            // viewGroup
            // 
            viewGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            viewGroup.Enabled = false;
            viewGroup.ItemLinks.Add(resetLayoutItem);
            viewGroup.ItemLinks.Add(sessionItem);
            viewGroup.ItemLinks.Add(customFiltersMenu);
            viewGroup.ItemLinks.Add(closeFileItem, true);
            viewGroup.ItemLinks.Add(newFileItem);
            viewGroup.ItemLinks.Add(openFileItem);
            viewGroup.ItemLinks.Add(exitItem);
            viewGroup.ItemLinks.Add(openUrlItem);
            viewGroup.ItemLinks.Add(openFolderItem);
            viewGroup.ItemLinks.Add(reloadItem);
            viewGroup.ItemLinks.Add(closeAllItem, true);
            viewGroup.ItemLinks.Add(showTimestampsItem);
            viewGroup.ItemLinks.Add(showLevelItem);
            viewGroup.ItemLinks.Add(showSourceItem);
            viewGroup.ItemLinks.Add(showThreadItem);
            viewGroup.ItemLinks.Add(showMessageItem);
            viewGroup.ItemLinks.Add(sortAscendingItem);
            viewGroup.ItemLinks.Add(templatesMenu, true);
            viewGroup.ItemLinks.Add(helpLinkItem);
            viewGroup.ItemLinks.Add(removeTemplateItem);
            viewGroup.Name = "filterPageGroup";
            viewGroup.Text = "Filters";
            // 
            // toolsGroup
            // 
            toolsGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            toolsGroup.Enabled = false;
            toolsGroup.ItemLinks.Add(exportTextItem);
            toolsGroup.ItemLinks.Add(autoFilterItem);
            toolsGroup.ItemLinks.Add(renameWorkspaceItem);
            toolsGroup.ItemLinks.Add(findPreviousItem);
            toolsGroup.Name = "gridPageGroup";
            toolsGroup.Text = "Find";
            // 
            // settingsPage
            // 
            settingsPage.Groups.AddRange(new RibbonPageGroup[] { helpGroup, layoutGroup, panelGroup });
            settingsPage.Name = "actionRibbonPage";
            settingsPage.Text = "Action";
            // 
            // helpGroup
            // 
            helpGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            helpGroup.Enabled = false;
            helpGroup.ItemLinks.Add(tailItem);
            helpGroup.ItemLinks.Add(copyItem, true);
            helpGroup.ItemLinks.Add(showReportsItem);
            helpGroup.ItemLinks.Add(reportsMenu);
            helpGroup.ItemLinks.Add(backItem);
            helpGroup.ItemLinks.Add(previousFileItem);
            helpGroup.ItemLinks.Add(followTailItem);
            helpGroup.ItemLinks.Add(fitWidthItem);
            helpGroup.ItemLinks.Add(aboutItem);
            helpGroup.Name = "actionsPageGroup";
            helpGroup.Text = "Tools";
            // 
            // layoutGroup
            // 
            layoutGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            layoutGroup.Enabled = false;
            layoutGroup.ItemLinks.Add(showBookmarkDetailItem);
            layoutGroup.ItemLinks.Add(showNavBarItem);
            layoutGroup.ItemLinks.Add(selectLineItem);
            layoutGroup.ItemLinks.Add(saveWorkspaceItem);
            layoutGroup.ItemLinks.Add(newWorkspaceItem);
            layoutGroup.Name = "bookmarksPageGroup1";
            layoutGroup.Text = "Bookmarks";
            // 
            // panelGroup
            // 
            panelGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            panelGroup.Enabled = false;
            panelGroup.ItemLinks.Add(showSearchResultsItem);
            panelGroup.ItemLinks.Add(fullScreenItem);
            panelGroup.ItemLinks.Add(gridColumnsMenu, true);
            panelGroup.ItemLinks.Add(gridViewMenu);
            panelGroup.ItemLinks.Add(messageSizeMenu);
            panelGroup.Name = "viewPageView";
            panelGroup.Text = "View";
            // 
            // statusBar
            // 
            statusBar.ItemLinks.Add(loadingEditItem);
            statusBar.ItemLinks.Add(statusLabelItem);
            statusBar.ItemLinks.Add(statusEditItem);
            statusBar.ItemLinks.Add(fileCountItem);
            statusBar.Location = new System.Drawing.Point(0, 711);
            statusBar.Name = "ribbonStatusBar";
            statusBar.Ribbon = ribbonControl;
            statusBar.Size = new System.Drawing.Size(1139, 24);
            // 
            // mainSplitter
            // 
            mainSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            mainSplitter.FixedPanel = SplitFixedPanel.Panel2;
            mainSplitter.Horizontal = false;
            mainSplitter.Location = new System.Drawing.Point(0, 158);
            mainSplitter.Name = "splitBody";
            // 
            // mainSplitter.Panel1
            // 
            mainSplitter.Panel1.Controls.Add(shortcutBinder);
            mainSplitter.Panel1.MinSize = 50;
            mainSplitter.Panel1.Text = "Panel1";
            // 
            // mainSplitter.Panel2
            // 
            mainSplitter.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            mainSplitter.Panel2.Controls.Add(entryTextBox);
            mainSplitter.Panel2.Controls.Add(statusInfoLabel);
            mainSplitter.Panel2.MinSize = 50;
            mainSplitter.Panel2.Text = "Panel2";
            mainSplitter.Size = new System.Drawing.Size(1139, 553);
            mainSplitter.SplitterPosition = 173;
            mainSplitter.TabIndex = 3;
            mainSplitter.Text = "splitContainerControl1";
            mainSplitter.SplitterPositionChanged += SplitBodySplitterPositionChanged;
            // 
            // shortcutBinder
            // 
            shortcutBinder.Dock = System.Windows.Forms.DockStyle.Right;
            shortcutBinder.IgnorePaint = false;
            shortcutBinder.Location = new System.Drawing.Point(1127, 0);
            shortcutBinder.Name = "navBarControl1";
            shortcutBinder.Size = new System.Drawing.Size(12, 370);
            shortcutBinder.TabIndex = 0;
            // 
            // entryTextBox
            // 
            entryTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            entryTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            entryTextBox.Location = new System.Drawing.Point(0, 22);
            entryTextBox.Name = "txtLogItem";
            entryTextBox.ReadOnly = true;
            entryTextBox.Size = new System.Drawing.Size(1135, 147);
            entryTextBox.TabIndex = 2;
            entryTextBox.Text = "";
            entryTextBox.LinkClicked += TxtLogItem_LinkClicked;
            entryTextBox.SelectionChanged += TxtLogItem_SelectionChanged;
            entryTextBox.MouseUp += txtLogItem_MouseUp;
            // 
            // statusInfoLabel
            // 
            statusInfoLabel.AllowHtmlString = true;
            statusInfoLabel.Dock = System.Windows.Forms.DockStyle.Top;
            statusInfoLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            statusInfoLabel.Location = new System.Drawing.Point(0, 0);
            statusInfoLabel.Name = "lblLogEntryMessgeWarning";
            statusInfoLabel.Padding = new System.Windows.Forms.Padding(3, 3, 3, 6);
            statusInfoLabel.Size = new System.Drawing.Size(375, 22);
            statusInfoLabel.TabIndex = 3;
            statusInfoLabel.Text = "Showing focused entry only.  10000 log line selection limit reached.  <href=overridelimit><color=LinkColor>Override</color></href>";
            statusInfoLabel.Visible = false;
            statusInfoLabel.HyperlinkClick += lblWarningLogEntry_HyperlinkClick;
            // 
            // contentSplitter
            // 
            contentSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            contentSplitter.FixedPanel = SplitFixedPanel.Panel2;
            contentSplitter.Horizontal = false;
            contentSplitter.Location = new System.Drawing.Point(0, 0);
            contentSplitter.Name = "splitNavigation";
            // 
            // contentSplitter.Panel1
            // 
            contentSplitter.Panel1.Controls.Add(treeList);
            contentSplitter.Panel1.Text = "Panel1";
            contentSplitter.Panel2.Text = "Panel2";
            contentSplitter.Size = new System.Drawing.Size(293, 503);
            contentSplitter.SplitterPosition = 237;
            contentSplitter.TabIndex = 1;
            contentSplitter.Text = "splitContainerControl1";
            // 
            // Workspace
            // 
            Workspace.Dock = System.Windows.Forms.DockStyle.Fill;
            Workspace.Location = new System.Drawing.Point(0, 0);
            Workspace.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Workspace.Name = "WorkspaceSettings";
            Workspace.Size = new System.Drawing.Size(260, 230);
            Workspace.TabIndex = 0;
            // 
            // uiTimer
            // 
            uiTimer.Interval = 5000;
            // 
            // contextMenu
            // 
            contextMenu.Name = "popupLogFile";
            contextMenu.Ribbon = ribbonControl;
            contextMenu.BeforePopup += popupMenu_BeforePopup;

            // 
            // taskbarAssistant
            // 
            taskbarAssistant.ParentControl = this;
            // 
            // bookmarkMenu
            // 
            bookmarkMenu.Name = "popupGrid";
            bookmarkMenu.Ribbon = ribbonControl;
            bookmarkMenu.CloseUp += popupMenu_CloseUp;
            // 
            // highlightMenu
            // 
            highlightMenu.Name = "popupText";
            highlightMenu.Ribbon = ribbonControl;
            highlightMenu.CloseUp += popupMenu_CloseUp;
            // 
            // sortContextMenu
            // 
            sortContextMenu.Name = "popupTreeMissed";
            sortContextMenu.Ribbon = ribbonControl;
            // 
            // columnsMenu
            // 
            columnsMenu.Name = "popupFilter";
            columnsMenu.Ribbon = ribbonControl;
            columnsMenu.BeforePopup += popupMenu_BeforePopup;
            // 
            // rowMenu
            // 
            rowMenu.Name = "popupBookmarks";
            rowMenu.Ribbon = ribbonControl;
            rowMenu.CloseUp += popupMenu_CloseUp;
            // 
            // rightSplitter
            // 
            rightSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            rightSplitter.Location = new System.Drawing.Point(0, 158);
            rightSplitter.Name = "splitEmpty";
            // 
            // rightSplitter.Panel1
            // 
            rightSplitter.Panel1.Controls.Add(lowerSplitter);
            rightSplitter.Panel1.Text = "Panel1";
            // 
            // rightSplitter.Panel2
            // 
            rightSplitter.Panel2.Controls.Add(ViewportHost);
            rightSplitter.Panel2.Text = "Panel2";
            rightSplitter.Size = new System.Drawing.Size(1139, 553);
            rightSplitter.SplitterPosition = 260;
            rightSplitter.TabIndex = 1;
            rightSplitter.Text = "splitEmpty";
            // 
            // lowerSplitter
            // 
            lowerSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            lowerSplitter.FixedPanel = SplitFixedPanel.Panel2;
            lowerSplitter.Horizontal = false;
            lowerSplitter.Location = new System.Drawing.Point(0, 0);
            lowerSplitter.Name = "splitEmptyNavigation";
            // 
            // lowerSplitter.Panel1
            // 
            lowerSplitter.Panel1.Controls.Add(WorkspaceHost);
            lowerSplitter.Panel1.Text = "Panel1";
            // 
            // lowerSplitter.Panel2
            // 
            lowerSplitter.Panel2.Controls.Add(Workspace);
            lowerSplitter.Panel2.Text = "Panel2";
            lowerSplitter.Size = new System.Drawing.Size(260, 553);
            lowerSplitter.SplitterPosition = 230;
            lowerSplitter.TabIndex = 1;
            lowerSplitter.Text = "splitEmptyNavigation";
            // 
            // WorkspaceHost
            // 
            WorkspaceHost.Dock = System.Windows.Forms.DockStyle.Fill;
            WorkspaceHost.Location = new System.Drawing.Point(0, 0);
            WorkspaceHost.Name = "workspaceGrid1";
            WorkspaceHost.Size = new System.Drawing.Size(260, 313);
            WorkspaceHost.TabIndex = 0;
            // 
            // ViewportHost
            // 
            ViewportHost.Dock = System.Windows.Forms.DockStyle.Fill;
            ViewportHost.Location = new System.Drawing.Point(0, 0);
            ViewportHost.Name = "recentView1";
            ViewportHost.Size = new System.Drawing.Size(869, 553);
            ViewportHost.TabIndex = 0;
            // 
            // messageTimer
            // 
            messageTimer.Interval = 500;
            messageTimer.Tick += _tmrFormState_Tick;
            // 
            // dockManager
            // 
            dockManager.AutoHideSpeed = 10000;
            dockManager.Controller = barDockingController;
            dockManager.DockingOptions.HidePanelsImmediately = DevExpress.XtraBars.Docking.Helpers.HidePanelsImmediatelyMode.Always;
            dockManager.Form = this;
            dockManager.HiddenPanels.AddRange(new DockPanel[] { rightDockPanel, leftDockPanel, bottomDockPanel });
            dockManager.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.StatusBar", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl", "DevExpress.XtraBars.Navigation.OfficeNavigationBar", "DevExpress.XtraBars.Navigation.TileNavPane", "DevExpress.XtraBars.TabFormControl" });
            dockManager.VisibilityChanged += dockManager1_VisibilityChanged;
            dockManager.Docking += dockManager1_Docking;
            // 
            // rightDockPanel
            // 
            rightDockPanel.Controls.Add(bottomContainer);
            rightDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            rightDockPanel.FloatSize = new System.Drawing.Size(350, 700);
            rightDockPanel.ID = new System.Guid("9f094802-7c67-4683-874b-b712df11fe89");
            rightDockPanel.Location = new System.Drawing.Point(0, 158);
            rightDockPanel.Name = "dockNavigation";
            rightDockPanel.Options.AllowDockBottom = false;
            rightDockPanel.Options.AllowDockFill = false;
            rightDockPanel.Options.AllowDockTop = false;
            rightDockPanel.Options.ShowCloseButton = false;
            rightDockPanel.Options.ShowMaximizeButton = false;
            rightDockPanel.OriginalSize = new System.Drawing.Size(300, 200);
            rightDockPanel.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            rightDockPanel.SavedIndex = 0;
            rightDockPanel.Size = new System.Drawing.Size(300, 532);
            rightDockPanel.Text = "Log Files & Filters";
            rightDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            // 
            // bottomContainer
            // 
            bottomContainer.Controls.Add(contentSplitter);
            bottomContainer.Location = new System.Drawing.Point(3, 26);
            bottomContainer.Name = "navigationContainer";
            bottomContainer.Size = new System.Drawing.Size(293, 503);
            bottomContainer.TabIndex = 0;
            // 
            // leftDockPanel
            // 
            leftDockPanel.Controls.Add(leftContainer);
            leftDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            leftDockPanel.FloatSize = new System.Drawing.Size(550, 600);
            leftDockPanel.FloatVertical = true;
            leftDockPanel.ID = new System.Guid("9cd7158f-1461-4c95-a6e0-e0a9e36b3c8b");
            leftDockPanel.Location = new System.Drawing.Point(0, 0);
            leftDockPanel.Name = "dockBookmarks";
            leftDockPanel.OriginalSize = new System.Drawing.Size(1131, 372);
            leftDockPanel.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            leftDockPanel.SavedIndex = 0;
            leftDockPanel.Size = new System.Drawing.Size(0, 0);
            leftDockPanel.Text = "Bookmark Details";
            leftDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            leftDockPanel.VisibilityChanged += dockBookmarks_VisibilityChanged;
            leftDockPanel.DockChanged += dockBookmarks_DockChanged;
            leftDockPanel.Resize += dockBookmarks_Resize;
            // 
            // leftContainer
            // 
            leftContainer.Controls.Add(LogGridHost);
            leftContainer.Location = new System.Drawing.Point(0, 0);
            leftContainer.Name = "dockPanel1_Container";
            leftContainer.Size = new System.Drawing.Size(0, 0);
            leftContainer.TabIndex = 0;
            // 
            // LogGridHost
            // 
            LogGridHost.Dock = System.Windows.Forms.DockStyle.Fill;
            LogGridHost.Location = new System.Drawing.Point(0, 0);
            LogGridHost.Name = "bookmarkDetailView1";
            LogGridHost.Size = new System.Drawing.Size(0, 0);
            LogGridHost.TabIndex = 0;
            LogGridHost.Visible = false;
            // 
            // bottomDockPanel
            // 
            bottomDockPanel.Controls.Add(documentContainer);
            bottomDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            bottomDockPanel.FloatSize = new System.Drawing.Size(500, 400);
            bottomDockPanel.ID = new System.Guid("2d9308b0-47f0-4aa1-8a25-068c06dce773");
            bottomDockPanel.Location = new System.Drawing.Point(0, 0);
            bottomDockPanel.Name = "dockSearchResults";
            bottomDockPanel.OriginalSize = new System.Drawing.Size(1131, 372);
            bottomDockPanel.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            bottomDockPanel.SavedIndex = 1;
            bottomDockPanel.SavedParent = leftDockPanel;
            bottomDockPanel.SavedTabbed = true;
            bottomDockPanel.Size = new System.Drawing.Size(0, 0);
            bottomDockPanel.Text = "Search Results";
            bottomDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            // 
            // documentContainer
            // 
            documentContainer.Controls.Add(documentTabs);
            documentContainer.Controls.Add(emptyStateLabel);
            documentContainer.Location = new System.Drawing.Point(0, 0);
            documentContainer.Name = "controlContainer2";
            documentContainer.Size = new System.Drawing.Size(0, 0);
            documentContainer.TabIndex = 0;
            // 
            // documentTabs
            // 
            documentTabs.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            documentTabs.ClosePageButtonShowMode = ClosePageButtonShowMode.InAllTabPagesAndTabControlHeader;
            documentTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            documentTabs.Location = new System.Drawing.Point(0, 0);
            documentTabs.Name = "tabSearchResults";
            documentTabs.Size = new System.Drawing.Size(0, 0);
            documentTabs.TabIndex = 0;
            documentTabs.Visible = false;
            // 
            // emptyStateLabel
            // 
            emptyStateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            emptyStateLabel.Location = new System.Drawing.Point(0, 0);
            emptyStateLabel.Name = "lblSearchResultsEmpty";
            emptyStateLabel.Padding = new System.Windows.Forms.Padding(10);
            emptyStateLabel.Size = new System.Drawing.Size(265, 33);
            emptyStateLabel.TabIndex = 1;
            emptyStateLabel.Text = "Right click on a filter to add it to the search results.";
            // 
            // dockMenu
            // 
            dockMenu.Name = "popupCategory";
            dockMenu.Ribbon = ribbonControl;
            // 
            // breadCrumbEdit
            // 
            breadCrumbEdit.Location = new System.Drawing.Point(13, 174);
            breadCrumbEdit.MenuManager = ribbonControl;
            breadCrumbEdit.Name = "breadCrumbTreeGraph";
            breadCrumbEdit.Properties.AllowEdit = false;
            breadCrumbEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            breadCrumbEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.DropDown, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            breadCrumbEdit.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(Keys.None);
            breadCrumbNode1.Caption = "Root";
            breadCrumbNode1.Value = "Root";
            breadCrumbEdit.Properties.Nodes.AddRange(new BreadCrumbNode[] { breadCrumbNode1 });
            breadCrumbEdit.Properties.Padding = new System.Windows.Forms.Padding(5);
            breadCrumbEdit.Properties.ShowUserActionMenu += breadCrumbTreeGraph_Properties_ShowUserActionMenu;
            breadCrumbEdit.SelectedNode = breadCrumbNode1;
            breadCrumbEdit.Size = new System.Drawing.Size(100, 30);
            breadCrumbEdit.TabIndex = 5;
            // 
            // breadCrumbEvents
            // 
            breadCrumbEvents.CustomItemContents += bcBehavior_CustomItemContents;
            // 
            // LogViewer
            // 
            AllowDrop = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1139, 735);
            Controls.Add(rightSplitter);
            Controls.Add(mainSplitter);
            Controls.Add(breadCrumbEdit);
            Controls.Add(statusBar);
            Controls.Add(ribbonControl);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("LogViewer.IconOptions.Icon");
            KeyPreview = true;
            Name = "LogViewer";
            Ribbon = ribbonControl;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            StatusBar = statusBar;
            Text = "LogViewPlus";
            Deactivate += LogViewerForm_Deactivate;
            FormClosing += LogViewerForm_FormClosing;
            Load += LogViewerForm_Load;
            Shown += LogViewerForm_Shown;
            DragDrop += LogViewer_DragDrop;
            DragEnter += LogViewer_DragEnter;
            DragOver += LogViewer_DragOver;
            KeyDown += LogViewerForm_KeyDown;
            KeyUp += LogViewerForm_KeyUp;
            ((ISupportInitialize)treeList).EndInit();
            ((ISupportInitialize)imageComboRepository).EndInit();
            ((ISupportInitialize)ribbonControl).EndInit();
            ((ISupportInitialize)barDockingController).EndInit();
            ((ISupportInitialize)progressBarRepository).EndInit();
            ((ISupportInitialize)marqueeProgressRepository).EndInit();
            ((ISupportInitialize)mainSplitter.Panel1).EndInit();
            mainSplitter.Panel1.ResumeLayout(false);
            ((ISupportInitialize)mainSplitter.Panel2).EndInit();
            mainSplitter.Panel2.ResumeLayout(false);
            mainSplitter.Panel2.PerformLayout();
            ((ISupportInitialize)mainSplitter).EndInit();
            mainSplitter.ResumeLayout(false);
            ((ISupportInitialize)contentSplitter.Panel1).EndInit();
            contentSplitter.Panel1.ResumeLayout(false);
            ((ISupportInitialize)contentSplitter.Panel2).EndInit();
            ((ISupportInitialize)contentSplitter).EndInit();
            contentSplitter.ResumeLayout(false);
            ((ISupportInitialize)contextMenu).EndInit();
            ((ISupportInitialize)bookmarkMenu).EndInit();
            ((ISupportInitialize)highlightMenu).EndInit();
            ((ISupportInitialize)sortContextMenu).EndInit();
            ((ISupportInitialize)columnsMenu).EndInit();
            ((ISupportInitialize)rowMenu).EndInit();
            ((ISupportInitialize)rightSplitter.Panel1).EndInit();
            rightSplitter.Panel1.ResumeLayout(false);
            ((ISupportInitialize)rightSplitter.Panel2).EndInit();
            rightSplitter.Panel2.ResumeLayout(false);
            ((ISupportInitialize)rightSplitter).EndInit();
            rightSplitter.ResumeLayout(false);
            ((ISupportInitialize)lowerSplitter.Panel1).EndInit();
            lowerSplitter.Panel1.ResumeLayout(false);
            ((ISupportInitialize)lowerSplitter.Panel2).EndInit();
            lowerSplitter.Panel2.ResumeLayout(false);
            ((ISupportInitialize)lowerSplitter).EndInit();
            lowerSplitter.ResumeLayout(false);
            ((ISupportInitialize)dockManager).EndInit();
            rightDockPanel.ResumeLayout(false);
            bottomContainer.ResumeLayout(false);
            leftDockPanel.ResumeLayout(false);
            leftContainer.ResumeLayout(false);
            bottomDockPanel.ResumeLayout(false);
            documentContainer.ResumeLayout(false);
            documentContainer.PerformLayout();
            ((ISupportInitialize)documentTabs).EndInit();
            ((ISupportInitialize)dockMenu).EndInit();
            ((ISupportInitialize)behaviorManager).EndInit();
            ((ISupportInitialize)breadCrumbEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
