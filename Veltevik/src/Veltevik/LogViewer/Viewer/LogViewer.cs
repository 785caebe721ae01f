/*
 * Partial ribbon form that acts as the log viewer's main window. The constructor starts image
 * loading, wires the ribbon menus and creates the managers that share the form's state; every
 * manager except loadManager receives this form. SetupWorkspace is the second startup stage. It
 * hooks settings, file browser and workspace events, takes the preloaded image lists and hands
 * them to the ribbon, tree and editors, then waits for parser definitions before applying settings
 * and loading plugins. Its bool result reports whether startup may go on. OnDpiChanged rescales
 * the shared images, the UI and dependent views when the display DPI changes.
 */
#pragma warning disable IDE1006 // Naming Styles

namespace Veltevik.LogViewer.Viewer {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Windows.Forms;
	using Controls.LogGrid;
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Ribbon;
	using DevExpress.XtraBars.ViewInfo;
	using DevExpress.XtraEditors;
	using DevExpress.XtraWizard;
	using Files;
	using Log;
	using Rules;
	using Settings;
	using Util;
	using Windows.Common.Util;
	using Windows.Common.Controls;
	using Windows.Common.Images;

	internal sealed partial class LogViewer : DevExpress.XtraBars.Ribbon.RibbonForm
		, Common.ILogViewer, ILvpCommandLine, Automation.IAutomation {

      #region Fields 

      private bool isLoadingWorkspace;
      private WorkspaceTracker WorkspaceTracker;
      /// <summary>
      /// Built in the constructor over dockManager and the right, left and bottom dock panels, so
      /// it can only be created after InitializeComponent has made those panels.
      /// </summary>
      private readonly DockState dockState;
      /// <summary>
      /// Holds the ribbon manager's non-public selection info, read by reflection in
      /// ReadRibbonSelection; it is null when that read fails.
      /// </summary>
      private readonly DevExpress.XtraBars.ViewInfo.RibbonSelectionInfo ribbonSelection;
      /// <summary>
      /// Created from documentTabs, bottomDockPanel and showSearchResultsItem; SetupWorkspace
      /// routes its FindLogItem to bookmarkHandler.ShowSearchResult and its floating-window key
      /// presses to HandleFloatingKeyDown.
      /// </summary>
      internal readonly SearchResultsHost TabHost;
      /// <summary>
      /// Its Timer is constructed with the components container, which registers the timer there so
      /// it is disposed along with that container.
      /// </summary>
      private readonly DatabaseHandle database;
      internal bool IsReady;
      private bool selectionChanging;
      private bool closingItem;
      private bool initialized;
      private bool formClosing;
      private Veltevik.LogViewer.Log.LogFile currentLogFile;
      private LogViewerController controller;
      /// <summary>
      /// Exposed through the LoadManager property; the constructor attaches
      /// LoadManager_LoadComplete to its LoadComplete event.
      /// </summary>
      private readonly LoadManager loadManager;
      private readonly BookmarkHandler bookmarkHandler;
      private readonly Veltevik.LogViewer.Viewer.Basic.ArchiveManagement archiveManager;
      internal readonly Veltevik.LogViewer.Viewer.Basic.VersionManagement Versions;
      internal readonly LogStore LogStore;
      internal readonly LogIndex LogIndex;
      internal readonly Veltevik.LogViewer.Viewer.Core.LogFileManagement LogFiles;
      internal readonly Veltevik.LogViewer.Viewer.Core.FilterManagement Filters;
      internal readonly NoteManager NoteManager;
      internal readonly SessionToolbarSync ToolbarSync;
      private readonly Veltevik.LogViewer.Rules.RuleManager ruleManager;
      /// <summary>
      /// Started in the constructor outside design mode and used once in SetupWorkspace, which
      /// takes its image lists, disposes it and sets the field to null.
      /// </summary>
      private Windows.Common.Images.Cache.ImageLoader imageLoader;
      private System.ComponentModel.IContainer components;
      private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
      private DevExpress.XtraBars.BarButtonItem openButton;
      private DevExpress.XtraBars.BarButtonItem closeViewButton;
      private RibbonPage mainPage;
      private RibbonPageGroup fileGroup;
      private RibbonStatusBar statusBar;
      private DevExpress.XtraTreeList.TreeList treeList;
      internal DevExpress.XtraTreeList.Columns.TreeListColumn TreeColumn;
      private BarCheckItem tailItem;
      private BarCheckItem showTimestampsItem;
      private BarCheckItem showLevelItem;
      private BarCheckItem showSourceItem;
      private BarCheckItem showThreadItem;
      private BarCheckItem showMessageItem;
      private RibbonPageGroup viewGroup;
      internal DevExpress.XtraBars.BarButtonItem newFileItem;
      internal DevExpress.XtraBars.BarButtonItem openFileItem;
      private DevExpress.XtraBars.BarButtonItem closeFileItem;
      private DevExpress.XtraBars.BarButtonItem closeAllItem;
      private DevExpress.XtraBars.BarSubItem filterOnMenu;
      private DevExpress.XtraBars.BarButtonItem exitItem;
      private DevExpress.XtraBars.BarEditItem loadingEditItem;
      private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar progressBarRepository;
      private DevExpress.XtraTreeList.Columns.TreeListColumn TreeColumnSecond;
      private DevExpress.XtraBars.BarButtonItem copyItem;
      private DevExpress.XtraBars.BarButtonItem selectAllItem;
      private DevExpress.XtraBars.BarButtonItem findItem;
      private DevExpress.XtraEditors.SplitContainerControl mainSplitter;
      private DevExpress.XtraBars.BarLinkContainerItem skinLinks;
      private DevExpress.XtraBars.BarLinkContainerItem customFiltersMenu;
      private DevExpress.XtraBars.BarSubItem customAnalyzersMenu;
      private DevExpress.XtraBars.BarCheckItem autoFilterItem;
      private RibbonPageGroup toolsGroup;
      private DevExpress.XtraBars.BarLinkContainerItem commandsMenu;
      private DevExpress.XtraBars.BarSubItem reportsMenu;
      private DevExpress.XtraBars.BarButtonItem clearFilterItem;
      private Selection.LogItemTextBox entryTextBox;
      private RibbonPageGroup helpGroup;
      private DevExpress.XtraBars.BarButtonItem aboutItem;
      private DevExpress.XtraBars.BarButtonItem removeTemplateItem;
      private DevExpress.XtraBars.BarButtonItem helpItem;
      private DevExpress.XtraBars.BarSubItem templatesMenu;
      private RibbonPage settingsPage;
      private DevExpress.XtraBars.BarButtonItem optionsItem;
      private DevExpress.XtraBars.BarButtonItem checkUpdatesItem;
      private DevExpress.XtraBars.BarStaticItem statusLabelItem;
      private System.Windows.Forms.Timer uiTimer;
      private DevExpress.XtraBars.PopupMenu contextMenu;
      private DevExpress.XtraBars.BarButtonItem pasteItem;
      private BarButtonItem deleteItem;
      private DevExpress.Utils.Taskbar.TaskbarAssistant taskbarAssistant;
      private DevExpress.XtraBars.BarButtonItem undoItem;
      private DevExpress.XtraBars.BarButtonItem redoItem;
      private PopupMenu bookmarkMenu;
      private BarCheckItem wordWrapItem;
      private DevExpress.XtraBars.BarButtonItem addBookmarkItem;
      private PopupMenu highlightMenu;
      private DevExpress.XtraBars.BarButtonItem highlightItem;
      private DevExpress.XtraBars.BarButtonItem removeHighlightItem;
      private DevExpress.XtraBars.BarSubItem instantFilterMenu;
      private DevExpress.XtraBars.BarButtonItem exportTextItem;
      private DevExpress.XtraBars.BarButtonItem exportCsvItem;
      private BarButtonItem printItem;
      private DevExpress.XtraBars.BarButtonItem printPreviewItem;
      private DevExpress.XtraBars.BarButtonItem zoomInItem;
      private DevExpress.XtraBars.BarButtonItem zoomOutItem;
      private BarButtonItem resetZoomItem;
      private BarButtonItem goToLineItem;
      private BarButtonItem nextMatchItem;
      private BarButtonItem previousMatchItem;
      private BarButtonItem filterItem;
      private BarButtonItem clearHighlightsItem;
      private RibbonPageGroup editGroup;
      private BarButtonItem refreshItem;
      private DevExpress.XtraBars.BarSubItem workspacesMenu;
      private PopupMenu sortContextMenu;
      private DevExpress.XtraBars.BarCheckItem sortAscendingItem;
      private DevExpress.XtraBars.BarButtonItem sortDescendingItem;
      private PopupMenu columnsMenu;
      private DevExpress.XtraBars.BarSubItem reloadWithEncodingMenu;
      private DevExpress.XtraBars.BarButtonItem showColumnsItem;
      private DevExpress.XtraBars.BarButtonItem hideColumnsItem;
      private DevExpress.XtraEditors.SplitContainerControl contentSplitter;
      /// <summary>
      /// Initialized in SetupWorkspace with the grid from LogGridHost and with callbacks into this
      /// form and LogFiles.
      /// </summary>
      internal Controls.WorkspaceSettings Workspace;
      private BarButtonItem copyLineItem;
      private BarButtonItem copyCommand;
      internal BarCheckItem showNavBarItem;
      private BarButtonItem selectLineItem;
      private BarButtonItem openFolderItem;
      private BarButtonItem openUrlItem;
      private BarButtonItem reloadItem;
      private BarButtonItem followTailItem;
      private BarButtonItem scrollTopItem;
      private BarButtonItem scrollBottomItem;
      private BarButtonItem pageUpItem;
      private BarButtonItem pageDownItem;
      private PopupMenu rowMenu;
      private BarButtonItem markItem;
      private DevExpress.XtraBars.BarButtonItem unmarkItem;
      private DevExpress.XtraBars.BarButtonItem noteItem;
      private BarButtonItem removeNoteItem;
      private Controls.NavBar.NavBarControl shortcutBinder;
      private BarCheckItem showReportsItem;
      private DevExpress.XtraBars.BarButtonItem fontIncreaseItem;
      private BarButtonItem fontDecreaseItem;
      private BarAndDockingController barDockingController;
      private DevExpress.XtraBars.BarEditItem statusEditItem;
      private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar marqueeProgressRepository;
      private BarCheckItem sessionItem;
      private Controls.RecentView ViewportHost;
      private SplitContainerControl rightSplitter;
      private Controls.WorkspaceGrid WorkspaceHost;
      private SplitContainerControl lowerSplitter;
      private RibbonPage workspacePage;
      private DevExpress.XtraBars.BarButtonItem newWorkspaceItem;
      private BarButtonItem saveWorkspaceItem;
      private RibbonPageGroup workspaceGroup;
      private RibbonPageGroup layoutGroup;
      private RibbonPageGroup panelGroup;
      private BarSubItem gridViewMenu;
      private BarSubItem messageSizeMenu;
      private DevExpress.XtraBars.BarButtonItem findPreviousItem;
      private BarButtonItem renameWorkspaceItem;
      private DevExpress.XtraBars.BarButtonItem deleteWorkspaceItem;
      private BarSubItem gridColumnsMenu;
      private BarCheckItem fullScreenItem;
      private DevExpress.Utils.ToolTipController toolTipController;
      private DevExpress.XtraBars.BarButtonItem exportAllItem;
      private System.Windows.Forms.Timer messageTimer;
      private DevExpress.XtraBars.BarButtonItem zoomResetItem;
      private BarButtonItem fitWidthItem;
      private DevExpress.XtraBars.BarButtonItem fitHeightItem;
      private BarCheckItem showBookmarkDetailItem;
      private BarCheckItem showSearchResultsItem;
      private DevExpress.XtraBars.Docking.DockPanel leftDockPanel;
      private DevExpress.XtraBars.Docking.DockPanel bottomDockPanel;
      private DevExpress.XtraBars.Docking.DockPanel rightDockPanel;
      private DevExpress.XtraBars.Docking.ControlContainer leftContainer;
      private DevExpress.XtraBars.Docking.DockManager dockManager;
      /// <summary>
      /// Supplies the Grid that SetupWorkspace passes to Workspace.Initialize and wires for
      /// bookmark popups; WireRibbonEvents hands it barDockingController.
      /// </summary>
      private Bookmarks.BookmarkDetailView LogGridHost;
      private DevExpress.XtraBars.Docking.ControlContainer bottomContainer;
      private BarButtonItem closeAllFilesItem;
      private DevExpress.XtraBars.BarButtonItem reopenFileItem;
      private BarStaticItem fileCountItem;
      private DevExpress.XtraBars.BarButtonItem nextFileItem;
      private DevExpress.XtraBars.BarButtonItem previousFileItem;
      internal DevExpress.XtraTreeList.Columns.TreeListColumn HiddenTreeColumn;
      private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox imageComboRepository;
      private BarButtonItem pinItem;
      private DevExpress.XtraBars.Docking.ControlContainer documentContainer;
      private DevExpress.XtraTab.XtraTabControl documentTabs;
      private BarButtonItem tabCloseItem;
      private LabelControl emptyStateLabel;
      private DevExpress.XtraBars.BarCheckItem xmlCheckItem;
      private DevExpress.XtraBars.BarCheckItem jsonCheckItem;
      private DevExpress.XtraBars.BarCheckItem unformattedCheckItem;
      private DevExpress.XtraBars.BarSubItem prettyPrintMenu;
      private DevExpress.XtraBars.BarCheckItem numbersCheckItem;
      private BarSubItem openPartMenu;
      private DevExpress.XtraBars.BarButtonItem resetLayoutItem;
      private DevExpress.XtraBars.BarButtonItem excludeThisItem;
      private DevExpress.XtraBars.BarButtonItem themeItem;
      private PopupMenu dockMenu;
      private BarSubItem setCategoryMenu;
      private DevExpress.XtraBars.BarButtonItem hideDockItem;
      private DevExpress.XtraBars.BarButtonItem showDockItem;
      private RibbonPageGroup navigationGroup;
      private BarButtonItem gotoTopItem;
      private BarButtonItem gotoBottomItem;
      private DevExpress.XtraBars.BarButtonItem closeWorkspaceItem;
      private DevExpress.XtraBars.BarButtonItem previousBookmarkItem;
      private DevExpress.XtraBars.BarButtonItem clearBookmarksItem;
      private DevExpress.XtraBars.BarButtonItem exportBookmarksItem;
      private BarSubItem bookmarkSubMenu;
      private DevExpress.XtraBars.BarButtonItem importBookmarksItem;
      internal DevExpress.XtraEditors.LabelControl statusInfoLabel;
      private DevExpress.XtraBars.BarButtonItem helpLinkItem;
      private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager;
      private DevExpress.XtraEditors.Behaviors.BreadCrumbEvents breadCrumbEvents;
      private BreadCrumbEdit breadCrumbEdit;
      private DevExpress.XtraBars.BarButtonItem addressItem;
      private RibbonPageGroup addressGroup;
      private DevExpress.XtraBars.BarButtonItem backItem;
		private DevExpress.XtraBars.BarButtonItem forwardItem;
      private DevExpress.XtraBars.BarButtonItem upItem;
		/// <summary>
		/// Closed, disposed and cleared by OnDpiChanged whenever it is set.
		/// </summary>
		private Veltevik.FileSystem.Browser.Settings.UI.ProgramSettings programSettings;

		#endregion Fields 

      #region Static Fields 

      private static PluginRegistry pluginRegistry;

		#endregion Static Fields 

      #region Instance Fields 

      private string lastErrorMessage;
      private bool isDirty;
		private List<object> pendingItems;
      private static bool isFirstRun;
      private readonly Dictionary<Log.Filter, Controls.LogGrid.LogItemGrid> filterGrids = new Dictionary<Log.Filter, Controls.LogGrid.LogItemGrid>();
      private bool autoScroll = true;
		private readonly Controls.NavBar.NavBarManager navBar = new Controls.NavBar.NavBarManager();
		/// <summary>
		/// Holds each object returned by the add-on loader, followed by the viewer plugin item, all
		/// added in AddPluginItems.
		/// </summary>
		private readonly List<object> disposables = new List<object>();
		private bool isBusy;
		private DateTime lastActivity;
		private string lastWorkspaceName;
		/// <summary>
		/// Maps each filter to its search highlight criteria and starts empty.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<Veltevik.LogViewer.Log.Filter
			, Veltevik.LogViewer.Common.SearchHighlightCriteria> highlightCriteria
			= new System.Collections.Generic.Dictionary
			<Veltevik.LogViewer.Log.Filter, Veltevik.LogViewer.Common.SearchHighlightCriteria>();
		private readonly Veltevik.Collections.RecentList<RecentFile> recentCache = new Veltevik.Collections.RecentList
			<RecentFile>(50);
		/// <summary>
		/// SetupWorkspace subscribes EnableBookmarkActions to its WorkspaceUserActionChange event.
		/// </summary>
		internal readonly WorkspaceEvents workspaceEvents = new WorkspaceEvents();

		#endregion Instance Fields 

      #region Constructors 

      /// <summary>
      /// Design-time instances skip DPI setup, image loading and file browser initialization, so
      /// imageLoader stays null in the designer.
      /// </summary>
      public LogViewer () {
         if (!DesignMode) {
            WindowDpi.SetDpi(DeviceDpi);
            // Loading begins here, and the resulting lists are collected later in SetupWorkspace
            // through GetImageLists.
            imageLoader = new Windows.Common.Images.Cache.ImageLoader(typeof(LogViewer), "Veltevik.LogViewer.Images.Data", 4);
            imageLoader.StartLoading();
            Veltevik.FileSystem.Browser.FileBrowser.Initialize();
         }

         // Startup status text advances stage by stage; SetupWorkspace posts the next stage.
         StartupStatus.SetStatus(@"Initializing...");

         DevExpress.XtraLayout.LayoutControl.AllowCustomizationDefaultValue = false;
         // IsDarkSkin and GetSkinTone are handed to static hooks as delegates, so other code calls
         // back into this form through them.
         ControlHelper.IsDarkSkin = IsDarkSkin;
         SkinToneProvider.GetSkinTone = GetSkinTone;
         // The default font takes its family from the appearance settings at 9.75 points, the
         // default unit of this Font constructor.
         Fonts.FontSettings.DefaultFont = new System.Drawing.Font(Settings.AppSettings.Appearance.FontFamily, 9.75f);

         // Every step after this reads controls such as dock panels, the tree list, tabs and
         // menus, so these steps must follow InitializeComponent.
         InitializeComponent();
         WireRibbonEvents();

         // Besides returning the selection info, this call gives ribbon items that show a shortcut
         // text but lack a real shortcut an Alt+F12 shortcut.
         ribbonSelection = ReadRibbonSelection();
         dockState = new DockState(dockManager, rightDockPanel, leftDockPanel, bottomDockPanel);
         TabHost = new SearchResultsHost(documentTabs, bottomDockPanel, showSearchResultsItem);

         loadManager = new LoadManager();
         // LoadManager here is the instance property, which returns the object assigned on the
         // line above, so the handler is attached to that object.
         LoadManager.LoadComplete += LoadManager_LoadComplete;

         database = new DatabaseHandle(this, new System.Windows.Forms.Timer(components));
         LogStore = new LogStore(this, entryTextBox);
         // LogIndex and NoteManager both receive TreeColumnSecond, so both work on the same tree
         // column.
         LogIndex = new LogIndex(this, treeList, TreeColumnSecond);
         LogFiles = new Veltevik.LogViewer.Viewer.Core.LogFileManagement(this);
         NoteManager = new NoteManager(this, TreeColumnSecond);
         Filters = new Veltevik.LogViewer.Viewer.Core.FilterManagement(this);
         ToolbarSync = new SessionToolbarSync(this, sessionItem);
         ruleManager = new Veltevik.LogViewer.Rules.RuleManager(this);
         bookmarkHandler = new BookmarkHandler(this);
         archiveManager = new Veltevik.LogViewer.Viewer.Basic.ArchiveManagement(this);
         // VersionManagement also receives checkUpdatesItem along with the form.
         Versions = new Veltevik.LogViewer.Viewer.Basic.VersionManagement(this, checkUpdatesItem);
      }

		#endregion Constructors 

      #region Properties 

      /// <summary>
      /// Readable within the assembly, but only this class can change it.
      /// </summary>
      internal bool SelectionChanging {
          get {
              return selectionChanging;
          }
          private set {
              selectionChanging = value;
          }
      }

      /// <summary>
      /// The setter has no modifier, so any code that can see the property can also set it, unlike
      /// the private setters of the neighbouring flags.
      /// </summary>
      internal bool ClosingItem {
          get {
              return closingItem;
          }
          set {
              closingItem = value;
          }
      }

      internal bool Initialized {
          get {
              return initialized;
          }
          private set {
              initialized = value;
          }
      }

      internal bool IsFormClosing {
          get {
              return formClosing;
          }
          private set {
              formClosing = value;
          }
      }

      /// <summary>
      /// Exposes the designer's components container, which also holds the timer given to the
      /// database handle.
      /// </summary>
      internal IContainer Components {
          get {
              return components;
          }
      }

      internal Log.LogFile CurrentLogFile {
          get {
              return currentLogFile;
          }
          private set {
              currentLogFile = value;
          }
      }

      internal LogViewerController Controller {
          get {
              return controller;
          }
          private set {
              controller = value;
          }
      }

      internal LoadManager LoadManager {
          get {
              return loadManager;
          }
      }

		#endregion Properties 

		#region Methods 

		/// <summary>
		/// Completes startup after construction. It returns false only when the parser definitions
		/// are not loaded within the wait below, after warning the user, and returns true once
		/// every step has run. It consumes imageLoader, so it relies on running once, outside
		/// design mode.
		/// </summary>
		internal bool SetupWorkspace() {
			StartupStatus.SetStatus(@"Setting Workspace...");

			// Subscribes to the application-wide default look and feel, so skin changes made
			// anywhere reach DefaultOnStyleChanged.
			DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += DefaultOnStyleChanged;

			// Makes sure the window handle exists before controller events are wired and the
			// controls are configured.
			if (!IsHandleCreated) {
				CreateHandle();
			}

			WireControllerEvents();

			// The task starts here and is awaited only near the end, so parser definitions load
			// while the rest of the setup runs.
			var parserSelectorTask = Plugins.ParserSelector.LoadDefinitions();

			Util.ProcessLog.SetEnabled(appSettings.Options.IsProcessLogging());

			Requests.WebProxySource.GetProxy = GetProxy;

			// Both callbacks and the resolution handler come from a single IssueResolver bound to
			// this form.
			var extensions = new IssueResolver(this);
			IssueReporter.SetCallbacks(extensions.First, extensions.Second);
			IssueReporter.IssueResolution += extensions.OnIssueResolution;

			// Files reported through this static deletion event are passed to
			// LogFiles.CloseDeleted.
			Veltevik.FileSystem.FileDeletion.OnItemsDeleted += LogFiles.CloseDeleted;

			Veltevik.LogViewer.Common.LogEntry.TemplateAlgorighm = new LogMemoryManager();

			contentSplitter.Panel2.MinSize = 202;

			// The assignment inside the call stores the array in Names and passes that same array to
			// SetEncodings.
			EncodingReader.SetEncodings(ReloadEncodings.Names = appSettings.Options.GetEncodings().ToArray());
			// Adds the analyzer menu and the pretty-print items and builds the skin menu, as laid
			// out in BuildMenuLinks.
			BuildMenuLinks();

         Veltevik.FileSystem.Browser.FileBrowser.Start();

			// Positions 0 to 3 are read as large, small, state and extra images, so the returned
			// collection must hold at least four lists in that order.
			var s = imageLoader.GetImageLists();
			// Once its lists are taken, the loader is disposed and nulled, so it cannot be read
			// again.
			imageLoader.Dispose();
			imageLoader = null;

			Settings.AppSettings.LargeImages = s[0];
			Settings.AppSettings.SmallImages = s[1];
			Settings.AppSettings.StateImages = s[2];
			Settings.AppSettings.ExtraImages = s[3];

			Veltevik.LogViewer.Controls.StartScreenImages.Images = Veltevik.FileSystem.Browser.Utils.FileSystemManager.SmallImages;
			ribbonControl.Images = Settings.AppSettings.SmallImages;
			ribbonControl.LargeImages = Settings.AppSettings.LargeImages;
			// The tree list and the image combo editor share the state images.
			treeList.StateImageList = Settings.AppSettings.StateImages;
			imageComboRepository.SmallImages = Settings.AppSettings.StateImages;
			imageComboRepository.AddImages(Settings.AppSettings.StateImages);

			ImageScaler.SmallImages = Settings.AppSettings.SmallImages;

			// The date mask is fixed here, while the time mask comes from the application
			// settings.
			Veltevik.LogViewer.Controls.RangeTimeEditor.DateMask = "%d MMM yyyy";
			Veltevik.LogViewer.Controls.RangeTimeEditor.TimeMask = Settings.AppSettings.TimeMask;

			statusInfoLabel.ImageOptions.Images = Settings.AppSettings.SmallImages;
			// The index refers to the SmallImages list assigned to Images just above, so that assignment
			// has to come first.
			statusInfoLabel.ImageOptions.ImageIndex = 86;

			// Static file-browser requests to add a directory workspace or to close a file are
			// routed to LogFiles.
			Veltevik.FileSystem.Browser.FileBrowserRequests.AddDirectoryWorkspace += LogFiles.OpenDirectory;
			Veltevik.FileSystem.Browser.FileBrowserRequests.CloseFile += LogFiles.CloseFile;

			FileSystems.BrowserTabImages.GetImage += GetTabImage;

			// Each tick of uiTimer calls UpdateStatus.
			uiTimer.Tick += UpdateStatus;

			SavedFileTypes.Register("LogViewPlus Template", "LVPTP");

			workspaceEvents.WorkspaceUserActionChange += EnableBookmarkActions;

			// Workspaces are loaded before OpenWorkspace is subscribed, so anything raised during
			// loading does not reach LogFiles.OpenWorkspace.
			WorkspaceHost.LoadWorkspaces();
			WorkspaceHost.OpenWorkspace += LogFiles.OpenWorkspace;

			BindTreeNodes();
			// Gives the nav bar control the shared NavBarManager and the filter, entry and refresh
			// navigation delegates in the order its Initialize expects.
			shortcutBinder.Initialize(navBar, Filters.PreviousFilter, Filters.NextFilter, Filters.PreviousEntry, RefreshActions, Filters.NextEntry);

			ResizeEnd += LogViewer_ResizeEnd;

			// Makes copyCommand the copy command shared by the selection commands.
			Selection.SelectionCommands.CopyCommand = copyCommand;

			// These events only deliver later changes; the current settings are applied once
			// directly near the end of this method.
			Settings.AppSettings.SkinChanged += AppSettings_SkinChanged;
			Settings.AppSettings.SettingsChanged += AppSettings_SettingsChanged;
			Settings.AppSettings.HighlightsChanged += AppSettings_HighlightsChanged;

         // This one grid feeds Workspace.Initialize and also gets its own bookmark, popup and
         // floating-window key handlers below.
         var grid = LogGridHost.Grid;
			Workspace.Initialize(grid, RunCommand, ShowWorkspacePanel, OnWorkspaceSearch, OnWorkspaceReset, LogFiles.GetOpenFiles);
			Workspace.SetHighLights += OnSetHighlights;
			Workspace.WorkspaceViewChanged += OnWorkspaceViewChanged;
			Workspace.NotesRefresh += NoteManager.RefreshNotes;

			Workspace.WorkspaceLogTracker.BookmarksUpdated += OnBookmarksUpdated;

			// Controller is dereferenced here, so it must already be assigned. Lookups flow from
			// the workspace tracker to the controller, and close notifications flow back from the
			// controller.
			Workspace.WorkspaceLogTracker.InMemoryFileLookup += Controller.FindInMemoryLog;
			Controller.LogClosed += Workspace.WorkspaceLogTracker.OnLogClosed;

			// A NotificationHandler is created for this form, and only its Notify method is kept
			// as the event handler.
			Settings.Notification.Notification.Notify += new NotificationHandler(this).Notify;
			Workspace.Bookmarks.FindBookmark += bookmarkHandler.ShowBookmark;
			// The bookmarks view and the grid both forward popups to ShowBookmarkPopup through
			// lambdas that pass the same three arguments unchanged.
			Workspace.Bookmarks.ShowPopup += (i, o, f) => ShowBookmarkPopup(i, o, f);

			grid.FindBookmark += bookmarkHandler.ShowBookmark;
			grid.ShowPopup += (i, o, f) => ShowBookmarkPopup(i, o, f);
			grid.HandleFloatingWindowKeyDown += HandleFloatingKeyDown;
			TabHost.HandleFloatingWindowKeyDown += HandleFloatingKeyDown;

			TabHost.FindLogItem += bookmarkHandler.ShowSearchResult;

			Workspace.SetActive(true);

			#region UI Helpers

			// Each server or event-source setup dialog of the file browser gets its help address
			// here as a static value.
			Veltevik.FileSystem.Browser.Settings.UI.CreateServerSetting.SftpHelpUri		= @"https://help.example/docs/sftp_servers.html";
			Veltevik.FileSystem.Browser.Settings.UI.CreateServerSetting.FtpHelpUri		= @"https://help.example/docs/ftp_servers.html";
			Veltevik.FileSystem.Browser.Settings.UI.CreateServerSettingScp.HelpUri			= @"https://help.example/docs/scp_access.html";
			Veltevik.FileSystem.Browser.Settings.UI.CreateServerSettingHttps.HelpUri		= @"https://help.example/docs/https_servers.html";
			Veltevik.FileSystem.Browser.Settings.UI.CreateServerSettingDatabase.HelpUri		= @"https://help.example/docs/databases.html";
			Veltevik.FileSystem.Browser.Settings.UI.CreateWindowsEventSource.HelpUri		= @"https://help.example/docs/windows_events.html";
			Veltevik.FileSystem.Browser.Settings.UI.CreateEtwSource.HelpUri			= @"https://help.example/docs/etw_event_tracing.html";
			Veltevik.FileSystem.Browser.Settings.UI.CreateUdpSource.HelpUri	= @"https://help.example/docs/udp.html";
			Veltevik.FileSystem.Browser.Settings.UI.CreateTcpSource.HelpUri	= @"https://help.example/docs/tcp.html";
			Veltevik.FileSystem.Browser.Settings.UI.CreateSyslogSource.HelpUri		= @"https://help.example/docs/syslog.html";

			#endregion

			// Categories announced through CategoryEvents are added to LogIndex.
			CategoryEvents.CategoryAddition += LogIndex.AddCategory;

			// Waits at most 30000 milliseconds for the parser definitions started earlier. On
			// timeout, DoEvents lets pending window messages run before the modal warning, and the
			// method returns false without applying settings, loading plugins or initializing
			// docking.
			if (!parserSelectorTask.Wait(30000)) {
				Application.DoEvents();
				MessageDialog.Show(this,
			       "Unable to load all parser type definitions.  If you have written a custom plugin, it may be that it is\r\n" +
			       "interfering with application start-up.  Please remove any plugins and try again.  If the problem persists\r\n" +
			       "please contact LogViewPlus support.",
			       @"Unable to Continue", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				return false;
			}
			// Applies the current settings once, because the SettingsChanged subscription above
			// covers only later changes.
			AppSettings_SettingsChanged(appSettings);

			// Plugins are loaded only after the parser definitions are ready.
			AddPluginItems();

			ApplyIconSettings();

			// Forces the dock manager to finish initializing before the method reports success.
			dockManager.ForceInitialize();

			return true;
		}

		/// <summary>
		/// Reads SmallImages, so it must run after the image lists are assigned in SetupWorkspace.
		/// </summary>
		private void ApplyIconSettings() {
			// Hands RangeTimeEditor the result of scaling the small images with the value 18.
			Veltevik.LogViewer.Controls.RangeTimeEditor.Images = ImageScaler.Scale(Settings.AppSettings.SmallImages, 18);
		}

		private void AddPluginItems() {
			// Every object the add-on loader returns is kept in disposables, then the viewer
			// plugin item created for this form is added after them.
			foreach (var o in Plugins.AddOnLoader.Load()) {
				disposables.Add(o);
			}
			disposables.Add(ViewerPluginItem.Create(this));
		}

		/// <summary>
		/// Called from the constructor straight after InitializeComponent, so every control it
		/// touches already exists.
		/// </summary>
		private void WireRibbonEvents() {
			// GetItemData is raised just before a sub-menu opens, so these menus are filled each
			// time they are shown rather than once at startup.
			gridViewMenu.GetItemData += GridViewMenu_GetItemData;
			messageSizeMenu.GetItemData += MessageSizeMenu_GetItemData;
			gridColumnsMenu.GetItemData += GridColumnsMenu_GetItemData;
			// instantFilterMenu and filterOnMenu share FillColumnMenu and differ only in the
			// action given for a column: an instant filter, or a by-value list filter.
			instantFilterMenu.GetItemData += (s, e) => FillColumnMenu(instantFilterMenu, AddInstantFilter);
			reloadWithEncodingMenu.GetItemData += ReloadWithMenu_GetItemData;
			openPartMenu.GetItemData += OpenPartMenu_GetItemData;
			workspacesMenu.GetItemData += WorkspacesMenu_GetItemData;
			commandsMenu.GetItemData += CommandsMenu_GetItemData;
			reportsMenu.GetItemData += ReportsMenu_GetItemData;
			templatesMenu.GetItemData += TemplatesMenu_GetItemData;
			customFiltersMenu.GetItemData += CustomFiltersMenu_GetItemData;
			customAnalyzersMenu.GetItemData += CustomAnalyzersMenu_GetItemData;
			filterOnMenu.GetItemData += (s, e) => FillColumnMenu(filterOnMenu, field => AddListFilter(FilterType.ByValueFilter, field));

			ribbonControl.Manager.ShortcutItemClick += Ribbon_ShortcutItemClick;

			excludeThisItem.Tag = Common.ElementType.BreadCrumbInfo;
			HiddenTreeColumn.Visible = false;
			// The breadcrumb editor is taken out of the form's control collection, while the field
			// still refers to it.
			Controls.Remove(breadCrumbEdit);

			LogGridHost.SetBarController(barDockingController);
		}

		private void BuildMenuLinks() {
			// My Analyzers goes beside My Filters.
			viewGroup.ItemLinks.Add(customAnalyzersMenu);
			// Numbers, JSON and XML are linked in that order; the true argument starts a new group
			// before unformatted, which shows as a separator.
			prettyPrintMenu.ItemLinks.Add(numbersCheckItem);
			prettyPrintMenu.ItemLinks.Add(jsonCheckItem);
			prettyPrintMenu.ItemLinks.Add(xmlCheckItem);
			prettyPrintMenu.ItemLinks.Add(unformattedCheckItem, true);

			// Check items sharing one GroupIndex act as a mutually exclusive group, so checking
			// one of the four pretty-print modes unchecks the other three.
			numbersCheckItem.GroupIndex 			= 1001;
			jsonCheckItem.GroupIndex 			= 1001;
			xmlCheckItem.GroupIndex 			= 1001;
			unformattedCheckItem.GroupIndex 			= 1001;

			// Fills skinLinks with the skin choices, using OnSkinSelected as the selection
			// callback.
			Util.SkinMenuBuilder.Build(skinLinks, OnSkinSelected);
		}

		/// <summary>
		/// Reads the non-public SelectionInfo property from the ribbon's bar manager by reflection.
		/// </summary>
		private RibbonSelectionInfo ReadRibbonSelection () {
         var m		= ribbonControl.Manager;
			RibbonSelectionInfo s = null;

         // Any failure is swallowed and leaves the result null. That includes a missing property,
         // where GetProperty returns null and GetValue then throws. A value of another type also
         // gives null through the as cast.
         try {
				s = m.GetType()
      	        	.GetProperty("SelectionInfo",
                  	  	System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .GetValue(m, null) as RibbonSelectionInfo;
			} catch (Exception) { }

			// Starts at index 1, so the first ribbon item is never changed. For example, an item
			// that displays a shortcut hint but whose ItemShortcut is BarShortcut.Empty ends up
			// with Alt+F12 as its actual shortcut.
			for (var i = 1; i < ribbonControl.Items.Count; i++) {
             var item = ribbonControl.Items[i];
				
             if(!string.IsNullOrEmpty(item.ShortcutKeyDisplayString) &&
				   item.ItemShortcut == BarShortcut.Empty) {
     				item.ItemShortcut = new BarShortcut(Keys.F12 | Keys.Alt);
				}
			}

			return s;
		}

		/// <inheritdoc />
		protected override void OnDpiChanged(DpiChangedEventArgs e) {
         // Records the new DPI first, so it is already set when the rescale steps below run.
         WindowDpi.SetDpi(DeviceDpi);

         // A null argument skips the base handling, so this method can be called directly just to
         // rescale.
         if (e != null) {
             base.OnDpiChanged(e);
         }

         // The shared file-system images are rescaled before the form's own UI.
         Veltevik.FileSystem.Browser.Utils.FileSystemManager.Rescale();

			RescaleUi();

			// An open program settings window is closed and disposed, and the field is cleared, so
			// the form no longer holds it after the DPI change.
			if (programSettings != null) {
				programSettings.Close();
				programSettings.Dispose();
				programSettings = null;
			}

			database.Rescale();
			ViewportHost.Rescale();
		}

		#endregion Methods 
	}
}
