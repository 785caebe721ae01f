/*
 * Declares shared types for the rest of the program: enums, interfaces, delegates and two small
 * static holders, spread over many namespaces. None of them has a method body, so all behavior
 * lives in the types that implement or use them. The types connect mainly through signatures.
 * ILogReader.ReadItems takes a FileSystems.NavigationKind, IRuleAction.Type is a Levels.LogLevel2,
 * IBindingSink extends IConfigSink, both take a Configuration.ConfigScope, and IFolderNode extends
 * IFileSystemNode. Most enums leave their values implicit, counting up from zero in declaration
 * order, so their numbers depend on member order. Others, such as ServerType, FilterType,
 * ParserTypeId, KeyCode and the native enums, pin each value explicitly.
 */
namespace Parsing {
    #region IPositionInfo
    /// <summary>
    /// HasLineInfo reports whether LineNumber and LinePosition hold a position. Check it before
    /// reading the two numbers, because the interface gives no other way to tell a real position
    /// from an absent one.
    /// </summary>
    internal interface IPositionInfo {
        bool HasLineInfo();

        int LineNumber { get; }

        int LinePosition { get; }
    }
    #endregion

    #region ParseMode
    /// <summary>
    /// Values are implicit, so Option0 is 0 up to Option3 at 3, and Option0 is also what an
    /// unassigned ParseMode field holds.
    /// </summary>
    internal enum ParseMode {
        Option0,

        Option1,

        Option2,

        Option3,
    }
    #endregion

    #region ParseStage
    /// <summary>
    /// Nine implicit values, Option0 = 0 through Option8 = 8. Inserting a member in the middle
    /// shifts every later number, which matters wherever these values are stored or compared as
    /// integers.
    /// </summary>
    internal enum ParseStage {
        Option0,

        Option1,

        Option2,

        Option3,

        Option4,

        Option5,

        Option6,

        Option7,

        Option8,
    }
    #endregion

    #region TokenKind
    /// <summary>
    /// Eighteen members numbered 0 to 17 in declaration order; default(TokenKind) is Option0.
    /// </summary>
    internal enum TokenKind {
        Option0,
        Option1,
        Option2,
        Option3,
        Option4,
        Option5,
        Option6,
        Option7,
        Option8,
        Option9,
        Option10,
        Option11,
        Option12,
        Option13,
        Option14,
        Option15,
        Option16,
        Option17,
    }
    #endregion

    #region ScanState
    /// <summary>
    /// Three implicit states, 0 to 2, with Option0 as the default.
    /// </summary>
    internal enum ScanState {
        Option0,

        Option1,

        Option2,
    }
    #endregion
}

namespace Options {
    #region OptionSource
    /// <summary>
    /// Two members, Option0 = 0 and Option1 = 1.
    /// </summary>
    internal enum OptionSource {
        Option0, Option1
    }
    #endregion
}

namespace Mapping {
    #region IMappingSource
    using System.Collections.Generic;

    /// <summary>
    /// Implementers expose one mapping in several shapes: as Kvp pairs, as a dictionary, as a key
    /// sequence and as a single default key. Because GetDictionary returns a Dictionary&lt;string,
    /// string&gt;, a key can appear in it at most once, even if GetPairs yields that key twice.
    /// </summary>
    internal interface IMappingSource {
        string NamespacePrefix { get; }

        IEnumerable<Veltevik.Collections.Kvp> GetPairs();

        // Returns a Dictionary of prefix-namespace mapping
        Dictionary<string, string> GetDictionary();

        // Returns a collection of namespaces
        IEnumerable<string> GetKeys();

        string GetDefaultKey();
    }
    #endregion
}

namespace Options {
    #region OptionTarget
    /// <summary>
    /// Four implicit values, 0 to 3.
    /// </summary>
    internal enum OptionTarget {
        Option0,

        Option1,

        Option2,

        Option3,
    }
    #endregion
}

namespace Segments {
    #region ISegment
    /// <summary>
    /// Previous and Next are both settable, so segments link in both directions. Code that sets one
    /// segment's Next must also set the other's Previous, because the interface does not tie the
    /// two together. SetOffset is the only other mutator; Start, Stop, Length and Key are
    /// read-only.
    /// </summary>
    internal interface ISegment {
        ISegment Previous { get; set; }
        ISegment Next { get; set; }
        bool HasNext { get; }
        bool HasPrevious { get; }
        bool IsEmpty { get; }
        int Start { get; }
        int Stop { get; }
        int Length { get; }
        string Key { get; }
        void SetOffset(int offset);
    }
    #endregion
}

namespace Codes {
    #region CodeKind
    /// <summary>
    /// Fourteen members numbered 0 to 13 in declaration order.
    /// </summary>
    internal enum CodeKind {
        Option0,

        Option1,

        Option2,

        Option3,

        Option4,

        Option5,

        Option6,

        Option7,

        Option8,

        Option9,

        Option10,

        Option11,

        Option12,

        Option13,
    }
    #endregion
}

namespace Transport {
    #region TransferStatus
    /// <summary>
    /// TransferStatus and TransferPhase each hold three implicit values, 0 to 2. They are distinct
    /// types, so a value of one needs an explicit cast to be used as the other.
    /// </summary>
    internal enum TransferStatus {
        Option0,
        Option1,
        Option2,
    }
    #endregion
    #region TransferPhase
    internal enum TransferPhase {
        Option0,
        Option1,
        Option2
    }
    #endregion
}

namespace Requests {
    #region IRequestWriter
    using System.Net;

    /// <summary>
    /// The HttpWebRequest is passed in rather than returned, so the caller creates it and the
    /// writer works on that same instance.
    /// </summary>
    internal interface IRequestWriter {
        void WriteRequest(RequestContext context, HttpWebRequest request);
    }
    #endregion
}

namespace App.TextFilters {
    #region ViewMode
    /// <summary>
    /// Range is 0 and therefore the default ViewMode; Tail is 1 and PointInTime is 2.
    /// </summary>
    internal enum ViewMode {
        Range,

        Tail,

        PointInTime,
    }
    #endregion

    #region SortMode
    /// <summary>
    /// Four implicit values, 0 to 3.
    /// </summary>
    internal enum SortMode {
        Option0,

        Option1,

        Option2,

        Option3,
    }
    #endregion
}

namespace Flags {
    #region FlagKind
    /// <summary>
    /// The single member, Option0 = 0, is also the default, so any other FlagKind value can only
    /// come from an integer cast and has no name.
    /// </summary>
    internal enum FlagKind {
        Option0,
    }
    #endregion
}

namespace Fonts {
    #region FontSettings
    using System.Drawing;

    /// <summary>
    /// DefaultFont has no initializer, so it is null until some code assigns it. Being static, one
    /// instance is shared by every reader in the process.
    /// </summary>
    internal static class FontSettings {
        public static Font DefaultFont;
    }
    #endregion
}

namespace Selection {
    #region ISelectable
    /// <summary>
    /// Selected is the only settable member; Name and Description are read-only.
    /// </summary>
    internal interface ISelectable {
        string Name { get; }
        string Description { get; }

        bool Selected { get; set; }
    }
    #endregion
}

namespace Highlights {
    #region HighlightKind
    /// <summary>
    /// Five implicit values, 0 to 4.
    /// </summary>
    internal enum HighlightKind {
        Option0,

        Option1,

        Option2,

        Option3,

        Option4,
    }
    #endregion
}

namespace Veltevik.FileSystem.Nodes {
    using System;
    using System.Drawing;

    /// <summary>
    /// Represents a file, folder, category or computer in the file system.
    /// </summary>
    public interface IFileSystemNode {
        /// <summary>
        /// Name of the node (e.g. c:\ssd\sample1.log would have "sample1.log")
        /// </summary>
        string Name { get; }

        string SizeDescription { get; }

        string TypeDescription { get; }

        string FileSystemTypeDescription { get; }

        bool IsFolder { get; }

        bool IsCategory { get; }

        DateTime LastWrite { get; }

        FileSystems.ResourceLocator Uri { get; }

        int IconId { get; }

        Image Image { get; }

        /// <summary>
        /// Size is a long, so sizes above int.MaxValue (2,147,483,647) still fit.
        /// </summary>
        long Size { get; }

        string FullPath { get; }

        string RelativePath { get; }

        bool IsLocal { get; }
    }
}

namespace Veltevik.FileSystem.Remote {
    /// <summary>
    /// Specifies the type of the remote server.
    /// </summary>
    public enum ServerType {
        /// <summary>
        /// None is 0 and so the default ServerType. Every member carries an explicit value from 0
        /// to 11 with no gaps, so reordering the declarations changes no number.
        /// </summary>
        None = 0,
        Ftp = 1,
        Scp = 2,
        SFtp = 3,
        WinEvent = 4,
        Database = 5,
        Syslog = 6,
        Udp = 7,
        Tcp = 8,
        Etw = 9,
        Http = 10,
        Https = 11,
    }
}

namespace Veltevik.LogViewer.Files {
    /// <summary>
    /// Specifies a unique code indicating the type of filter being requested.
    /// </summary>
    public enum FilterType {
        /// <summary>
        /// Values are explicit and not contiguous: after ByValueFilter = 12 come SessionFilter = 20
        /// and Category = 24. Casting any integer from 13 to 19 or from 21 to 23 gives an unnamed
        /// FilterType for which Enum.IsDefined returns false.
        /// </summary>
        LogFile = 0,
        TextFilter = 1,
        LoggerFilter = 2,
        ThreadFilter = 3,
        DateFilter = 4,
        LogLevelFilter = 5,
        Merged = 6,
        Custom = 7,
        Root = 8,
        DirectoryMonitor = 9,
        TailDateFilter = 10,
        DeprecatedFilter1 = 11,
        ByValueFilter = 12,
        SessionFilter = 20,

        Category = 24,
    }
}

namespace Veltevik.LogViewer.LogParsers.Scan {
    /// <summary>
    /// Defines the way a date/time format is stored by a parser
    /// </summary>
    public enum DateFormatDefinition {
        /// <summary>
        /// Field uses a standard date and time format e.g. "yyyy-MM-dd" or "yyyy-MM-ddTHH:mm:ss.FFFZ",
        /// </summary>
        Standard = 0,

        /// <summary>
        /// Field  uses a elapsed time format
        /// </summary>
        Elapsed,

        /// <summary>
        /// Field  uses a elapsed time format with decimal fractions
        /// </summary>
        ElapsedDecimal,

        /// <summary>
        /// Field  uses a TAI time format
        /// </summary>
        Tai,
    }
}

namespace Veltevik.LogViewer.Plugins {
    /// <summary>
    /// Unknown = 0 is the default; the nine members carry explicit values 0 to 8.
    /// </summary>
    internal enum ParserTypeId {
        Unknown = 0,
        Basic = 1,
        Pattern = 2,
        Json = 3,
        Xml = 4,
        Log4Xml = 5,
        Dsv = 6,
        Lvp = 7,
        Regex = 8,
    }
}

namespace Veltevik.LogViewer.Rules {
    using Log;
    using System.Collections.Generic;
    using System.Windows.Forms;
    /// <summary>
    /// Type is a Levels.LogLevel2, whose members start at 1, so an unassigned LogLevel2 holds 0,
    /// which names no member.
    /// </summary>
    internal interface IRuleAction {
        Levels.LogLevel2 Type { get; }
        /// <summary>
        /// GetDescription and ShowEditor both take an int index; the interface itself places no
        /// bound on it.
        /// </summary>
        string GetDescription(int index);
        bool ShowEditor(IWin32Window owner, int index);
        bool IsEnabled();
        Levels.RuleResult GetResult();
        byte[] GetBytes();
        /// <summary>
        /// Clone returns the interface type, so callers receive the copy as an IRuleAction, not as
        /// the implementing class.
        /// </summary>
        IRuleAction Clone();
        /// <summary>
        /// ApplyTo and RemoveFrom receive the items as an IReadOnlyList. An action can therefore
        /// change the LogItem objects but cannot add to or remove from the list through that
        /// reference.
        /// </summary>
        void ApplyTo(IReadOnlyList<LogItem> items);
        void RemoveFrom(IReadOnlyList<LogItem> items);
        void Reset();
        Filter GetFilter();
        LogFile GetLogFile();
    }
}

namespace Veltevik.LogViewer.Settings {
    internal interface ISettingIdentifier {
        string Id { get; }
    }
}

namespace Veltevik.LogViewer.Settings.Notification {
    /// <summary>
    /// Specifies the type of notifier to use
    /// </summary>
    public enum NotificationType {
        /// <summary>
        /// Unknown method
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Execute a custom plugin
        /// </summary>
        Custom = 1,

        /// <summary>
        /// Displays a popup notification on-screen
        /// </summary>
        Popup = 2,

        /// <summary>
        /// Sends an email via SMTP
        /// </summary>
        Smtp = 3,

        /// <summary>
        /// Sends a simple http request
        /// </summary>
        Simple = 4,
    }
}

namespace Veltevik.LogViewer.Util {
    /// <summary>
    /// Specifies the current state of the license.
    /// </summary>
    internal enum LicenseState {
        /// <summary>
        /// Unlicensed is 0, so a LicenseState field that is never assigned reads as Unlicensed.
        /// </summary>
        Unlicensed,
        Licensed,
        Invalid,
        Expired,
    }
}

namespace Veltevik.Logging {
    using System;

    /// <summary>
    /// MessageReceived uses EventHandler&lt;string&gt;, so each handler gets the message text
    /// directly as a string rather than inside an EventArgs subclass.
    /// </summary>
    public interface INetworkListener : IDisposable {
        event EventHandler<string> MessageReceived;
        bool IsListening();
        void Start();
        void Stop();

        bool IsDisposed { get; }
    }
}

namespace Veltevik.Text.Syntax {
    /// <summary>
    /// A specific type of code element
    /// </summary>
    public enum TagType : byte {
        /// <summary>
        /// No tag type was matched.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Undefined characters
        /// </summary>
        Undefined = 1,

        /// <summary>
        /// Keyword type
        /// </summary>
        Keyword = 2,

        /// <summary>
        /// Attribute or property type
        /// </summary>
        Attribute = 3,

        /// <summary>
        /// Symbol type
        /// </summary>
        Symbol = 4,

        /// <summary>
        /// Literal type
        /// </summary>
        Literal = 5,

        /// <summary>
        /// Quoted string type
        /// </summary>
        Quoted = 6,

        /// <summary>
        /// Comment type
        /// </summary>
        Comment = 7,

        /// <summary>
        /// Number or range type
        /// </summary>
        Number = 8
    }
}

namespace Sorting {
    #region SortDirection
    /// <summary>
    /// Two values, 0 and 1; Option0 is the default.
    /// </summary>
    internal enum SortDirection {
        Option0, Option1
    }
    #endregion
}

namespace Views {
    #region ViewKind
    /// <summary>
    /// Four implicit values, 0 to 3.
    /// </summary>
    internal enum ViewKind {
        Option0,
        Option1,
        Option2,
        Option3,
    }
    #endregion
}

namespace Palettes {
    #region ColorRole
    /// <summary>
    /// Fourteen implicit values, 0 to 13.
    /// </summary>
    internal enum ColorRole {
        Option0,
        Option1,
        Option2,
        Option3,
        Option4,
        Option5,
        Option6,
        Option7,
        Option8,
        Option9,
        Option10,
        Option11,
        Option12,
        Option13,
    }
    #endregion
    #region PaletteKind
    /// <summary>
    /// Two values, 0 and 1.
    /// </summary>
    internal enum PaletteKind {
        Option0,
        Option1,
    }
    #endregion
}

namespace States {
    #region StateKind
    /// <summary>
    /// Three implicit values, 0 to 2.
    /// </summary>
    internal enum StateKind {
        Option0,

        Option1,

        Option2,
    }
    #endregion
}

namespace Callbacks {
    #region ResultHandler
    /// <summary>
    /// Follows the (object sender, args) event-handler shape, with ResultArgs as the argument type.
    /// </summary>
    internal delegate void ResultHandler(object sender, ResultArgs e);
    #endregion
    #region MessageHandler
    internal delegate void MessageHandler(string message);
    #endregion
    #region CallbackDefaults
    /// <summary>
    /// DefaultSource has no initializer, so it is null until assigned, and one value is shared by
    /// all code that reads it.
    /// </summary>
    internal sealed class CallbackDefaults {
        public static string DefaultSource;
    }
    #endregion
    #region EventHandlerCallback
    internal delegate void EventHandlerCallback(object sender, CallbackArgs e);
    #endregion
    #region CallbackMode
    /// <summary>
    /// The first member is pinned to 1, so the rest follow as 2, 3 and 4. That leaves
    /// default(CallbackMode) at 0, which matches no member.
    /// </summary>
    internal enum CallbackMode {
        Option1 = 1,

        Option2,

        Option3,

        Option4,
    }
    #endregion
}

namespace Readers {
    using Veltevik.LogViewer.Common;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Extends IDisposable, so whoever creates a reader is responsible for disposing it.
    /// </summary>
    internal interface ILogReader : IDisposable {
        long ProgressPosition { get; }

        int LineNumber { get; }

        string EncodingName { get; }

        bool AllowTail { get; }

        bool SaveColumnOrientation { get; }

        string ParserName { get; }

        /// <summary>
        /// PostProcessors has a setter, so the whole list can be replaced. Being a List, it can
        /// also be changed in place by anyone holding it.
        /// </summary>
        List<ILogPostProcessor> PostProcessors { get; set; }

        ILogParser GetParser();

        /// <summary>
        /// Start and end positions are longs, the same type as ProgressPosition.
        /// </summary>
        List<Veltevik.LogViewer.Log.LogItem> ReadItems(FileSystems.NavigationKind kind, long startPosition, long endPosition, bool force);

        void Reset();

        /// <summary>
        /// ReadItemsAt takes its position as object, the same type that GetReadPosition and
        /// GetStopPosition return.
        /// </summary>
        List<Veltevik.LogViewer.Log.LogItem> ReadItemsAt(object position);

        // Some readers need to provide a custom object to identify the position where
        // the next line should be read from e.g. when the data being read is itself indexed
        // e.g. a text file line number.
        object GetReadPosition(long position);

        // Returns a object that is used to terminate reading at a particular line. Readers should provide
        // a object that will be at or higher than the value provided by this function
        // when reading has reached the specified position.
        object GetStopPosition(long position);

        void SetTailing(bool tailing);
    }
}

namespace Bookmarks {
    using System.Collections.Generic;

    using Veltevik.LogViewer.Util;

    /// <summary>
    /// GetBookmark returns a single Workspace.Bookmark, GetBookmarks a read-only collection, and
    /// GetBookmarkCount an int.
    /// </summary>
    internal interface IBookmarkStore {
        Workspace.Bookmark GetBookmark();

        IReadOnlyCollection<Workspace.Bookmark> GetBookmarks();

        int GetBookmarkCount();
    }
}

namespace GridStyling {
    using Veltevik.LogViewer.Log.Columns;

    internal interface IColumnHost {
        ColumnCollection GetColumns();

        void SetColumns(ColumnCollection columns);

        void ResetColumns();
    }
}

namespace Markers {
    #region MarkerKind
    /// <summary>
    /// Eight implicit values, 0 to 7.
    /// </summary>
    internal enum MarkerKind {
        Option0,
        Option1,
        Option2,
        Option3,
        Option4,
        Option5,
        Option6,
        Option7,
    }
    #endregion

    #region MarkerStyle
    /// <summary>
    /// Four implicit values, 0 to 3.
    /// </summary>
    internal enum MarkerStyle {
        Option0,
        Option1,
        Option2,
        Option3,
    }
    #endregion
}

namespace Cancellation {
    #region ICancellable
    /// <summary>
    /// Cancelled is read-only, so an ICancellable only reports cancellation; nothing in this
    /// interface sets it.
    /// </summary>
    internal interface ICancellable {
        bool Cancelled { get; }
    }
    #endregion
}

namespace KeyConflict.Forms {
    using System;
    using System.Collections.Generic;

    using Veltevik.FileSystem.Nodes;

    using DevExpress.XtraBars;

    /// <summary>
    /// ConfigureView takes the same types as the settable Notifier, BeginRename, SelectChild and
    /// InFilterMode properties, plus an ISelectionSource that has no matching property here.
    /// </summary>
    public interface IBrowserView {
        void Refresh();

        void RenameItem(string name, bool isFolder);

        void HandleKeyDown(System.Windows.Forms.KeyEventArgs e);

        void BindBarManager(BarManager barManager);

        BrowserViewNotifier Notifier { get; set; }

        Func<System.Drawing.Point> GetRowPosition { get; set; }

        Action BeginRename { get; set; }

        Action<string> SelectChild { get; set; }

        Action<Veltevik.FileSystem.Browser.OpenRequest> HandleOpenRequest { get; set; }

        bool InFilterMode { get; set; }

        bool AllowMultiSelect { get; }

        bool HandleDirectoryDoubleClick { get; }

        /// <summary>
        /// Nodes arrive as an IReadOnlyList, so the view cannot add or remove entries through that
        /// reference.
        /// </summary>
        void SetNodes(IReadOnlyList<IFileSystemNode> nodes);

        bool IsUriAccessible(Uri uri);

        bool ShowSizeAndDate { get; }

        bool IsHistory { get; }

        void ConfigureView(BrowserViewNotifier notifier, ISelectionSource selectionSource, Action beginRename, Action<string> selectChild, bool inFilterMode);
    }

    internal interface IUriListReceiver {
        void ReceiveUris(IReadOnlyList<Uri> uris);
    }
}

namespace LineConstants {
    #region TextKind
    /// <summary>
    /// Forty-two implicit values, 0 to 41.
    /// </summary>
    internal enum TextKind {
        Option0,
        Option1,
        Option2,
        Option3,
        Option4,
        Option5,
        Option6,
        Option7,
        Option8,
        Option9,
        Option10,
        Option11,
        Option12,
        Option13,
        Option14,
        Option15,
        Option16,
        Option17,
        Option18,
        Option19,
        Option20,
        Option21,
        Option22,
        Option23,
        Option24,
        Option25,
        Option26,
        Option27,
        Option28,
        Option29,
        Option30,
        Option31,
        Option32,
        Option33,
        Option34,
        Option35,
        Option36,
        Option37,
        Option38,
        Option39,
        Option40,
        Option41,
    }
    #endregion
    #region TextConstants
    internal static class TextConstants {
        /// <summary>
        /// NewLine is fixed at carriage return followed by line feed, the same as CarriageReturn
        /// then LineFeed. It does not follow Environment.NewLine on the running platform.
        /// </summary>
        public const string NewLine = "\r\n";
        public const string Empty = "";
        public const char CarriageReturn = '\r';
        public const char LineFeed = '\n';
        /// <summary>
        /// The hex escape 0009 is the same character as '\t'.
        /// </summary>
        public const char Tab = '\x0009';
    }
    #endregion
    #region LineEnding
    /// <summary>
    /// Four implicit values, 0 to 3.
    /// </summary>
    internal enum LineEnding {
        Option0,
        Option1,
        Option2,
        Option3,
    }
    #endregion
}

namespace Masks {
    #region ParseFlags
    /// <summary>
    /// Marked [Flags], so members combine as bits. Flag1 | Flag4 is 5 and prints as "Flag1, Flag4".
    /// AllFlags is 1 + 2 + 4 + 8 = 15, and a value of 15 prints as "AllFlags".
    /// </summary>
    [System.Flags]
    internal enum ParseFlags {
        /// <summary>
        /// None has no bits set, so HasFlag(None) returns true for every value; test against a
        /// specific flag instead.
        /// </summary>
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8,
        AllFlags = Flag1 | Flag2 | Flag4 | Flag8,
    }
    #endregion
}

namespace Configuration {
    #region IConfigurable
    /// <summary>
    /// Only HasChanges and ValidateChildren return a result; Initialize, Apply, Save and Reset
    /// return nothing.
    /// </summary>
    internal interface IConfigurable {
        void Initialize();
        void Apply();
        void Save();
        bool HasChanges();
        void Reset();
        bool ValidateChildren();
    }
    #endregion
    #region IConfigSink
    /// <summary>
    /// SetConfig takes a scope along with the configuration, while the Configuration getter returns
    /// the value alone without a scope.
    /// </summary>
    internal interface IConfigSink<T0> {
        void SetConfig(ConfigScope scope, T0 configuration);

        T0 Configuration { get; }
    }
    #endregion
    #region ConfigScope
    /// <summary>
    /// Four implicit values, 0 to 3. The enum is public although the interfaces that take it are
    /// internal.
    /// </summary>
    public enum ConfigScope {
        Option0,
        Option1,
        Option2,
        Option3,
    }
    #endregion
}

namespace Shell {
    using System;
    using System.Collections.Generic;
    using System.IO;

    using Veltevik.FileSystem.Nodes;

    /// <summary>
    /// GetItemByPath and GetItemByName take a string just as GetItem(string path) does. They need
    /// distinct names because a second GetItem(string) overload would clash with the first.
    /// </summary>
    public interface IShellInfoLookup {
        ShellItem GetItem(Environment.SpecialFolder folder);
        ShellItem GetItem(string path);
        ShellItem GetItem(FileInfo file);
        ShellItem GetRootItem();
        ShellItem GetItem(DirectoryInfo directory);
        ShellItem GetItem(DriveInfo drive);
        ShellItem GetItem(Uri uri);
        ShellItem GetItemByPath(string path);
        ShellItem GetItemByName(string name);
    }

    /// <summary>
    /// Adds child lists typed as the concrete FolderNode and FileNode classes; as Lists, they can
    /// be changed in place by any holder.
    /// </summary>
    public interface IFolderNode : IFileSystemNode {
        List<FolderNode> Folders { get; }
        List<FileNode> Files { get; }
        bool HasChildren { get; }
    }

    internal interface IMenuProvider {
        MenuKind MenuType { get; }
    }

    #region MenuKind
    /// <summary>
    /// Four values, 0 to 3.
    /// </summary>
    public enum MenuKind {
        Option0, Option1, Option2, Option3
    }
    #endregion
}

namespace Archives {
    #region ArchiveMethod
    using System;

    /// <summary>
    /// Option0 and Option2 carry Obsolete with a message naming a replacement, so each use of those
    /// names is flagged when building. A stored 0 or 2 still converts to them. Option1 = 1 and
    /// Option3 = 3 are unmarked.
    /// </summary>
    internal enum ArchiveMethod {
        [Obsolete("Use `RawZip`.")]
        Option0 = 0,
        Option1 = 1,
        [Obsolete("Use `RawZipAndAes`.")]
        Option2 = 2,
        Option3 = 3,
    }
    #endregion
}

namespace Veltevik.LogViewer.Filters {
    using System;

    using Veltevik.LogViewer.Log;

    internal interface IPropertyLookupHolder {
        LookupProperty PropertyLookup { get; set; }
    }

    internal interface INamed {
        string GetName();
    }

    /// <summary>
    /// C# fills an optional parameter's default from the declaration the call is compiled against.
    /// A call through IFilterSettings therefore passes null for enabled, even if an implementing
    /// class declares a different default.
    /// </summary>
    internal interface IFilterSettings {
        Filter CreateFilter(bool? enabled = null);

        string Notes { get; set; }

        Veltevik.LogViewer.Settings.Notification.Notification Notification { get; set; }

        bool ShowInSearchResults { get; set; }

        Predicate<LogItem> GetPredicate();
    }
}

namespace Priorities {
    #region PriorityLevel
    /// <summary>
    /// Three implicit values, 0 to 2.
    /// </summary>
    internal enum PriorityLevel {
        Option0,
        Option1,
        Option2,
    }
    #endregion
}

namespace Rows {
    using Veltevik.LogViewer.Log;

    internal interface IRowSelection {
        LogItem SelectedRow { get; set; }
    }
}

namespace Hierarchy {
    using System.Collections.Generic;

    /// <summary>
    /// The constraint names Scanning.ITreeNode&lt;T0&gt;, not this Hierarchy interface, so T0 must
    /// implement the Scanning interface.
    /// </summary>
    internal interface ITreeNode<T0> where T0 : Scanning.ITreeNode<T0> { 
        T0 Parent { get; }
        List<T0> Children { get; }
    }

    internal interface IByteBuffer {
        byte[] GetBytes();
        void SetBytes(byte[] bytes);
    }
}

namespace FileSystems {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using Veltevik.FileSystem;
    using Veltevik.FileSystem.Nodes;
    using Veltevik.FileSystem.Remote;
    using Veltevik.Logging;

    #region NavigationKind
    /// <summary>
    /// Three implicit values, 0 to 2; passed as the first argument of ILogReader.ReadItems.
    /// </summary>
    public enum NavigationKind {
        Option0,

        Option1,

        Option2,
    }
    #endregion

    #region FileSystemKind
    /// <summary>
    /// Nine implicit values, 0 to 8; returned by IFileSystem.FileSystemType.
    /// </summary>
    public enum FileSystemKind {
        Option0,

        Option1,

        Option2,

        Option3,

        Option4,

        Option5,

        Option6,

        Option7,

        Option8
    }
    #endregion

    /// <summary>
    /// QuickAccess is a BindingList, which raises ListChanged when items are added or removed, so
    /// bound controls can follow changes. The property has no setter, so the list itself cannot be
    /// replaced through this interface.
    /// </summary>
    internal interface IQuickAccessHost {
        BindingList<QuickAccessItem> QuickAccess { get; }
        IHistoryProvider History { get; }
    }

    public interface IHistoryProvider {
        IEnumerable<HistoryItem> GetBackHistory();
        IEnumerable<HistoryItem> GetForwardHistory();
        bool ContainsUri(Uri uri);
    }

    internal interface IFileSystemRegistry {
        IFileSystem FindFileSystem(Uri uri);

        IEnumerable<IFileSystem> FileSystems { get; }
    }

    /// <summary>
    /// Extends IDisposable and raises NodeCreated and LogMessageAdded. Selected is a settable
    /// List&lt;Uri&gt;, read and written as a whole.
    /// </summary>
    public interface IFileSystem : IDisposable {
        event EventHandler<NodeEventArgs> NodeCreated;
        event EventHandler<LogMessageInfo> LogMessageAdded;

        Shell.IShellInfoLookup ShellInfoLookup { get; }

        LogSession Log { get; }

        int IconId { get; }

        Uri RootUri { get; }

        string Name { get; }

        string Id { get; }

        string UserName { get; }

        string HostName { get; }

        string Protocol { get; }

        int Port { get; }

        string Category { get; }

        bool IsLocal { get; }

        bool IsFavourites { get; }

        Shell.ShellMenu GetShellMenu();

        Shell.FolderNode RootFolder { get; }

        List<Uri> Selected { get; set; }

        IFileSystemNode CurrentFolder { get; }

        RemoteUpdateManager UpdateManager { get; set; }

        FileSystemKind FileSystemType { get; }

        /// <summary>
        /// Five of these flags match methods below by name: IsEnabledCut, IsEnabledCopy,
        /// IsEnabledPaste, IsEnabledDelete and IsEnabledRename correspond to CutSelection,
        /// CopySelection, PasteSelection, DeleteSelection and RenameItem.
        /// </summary>
        bool IsEnabledCut { get; }
        bool IsEnabledCopy { get; }
        bool IsEnabledPaste { get; }
        bool IsEnabledDelete { get; }
        bool IsEnabledOpen { get; }
        bool IsEnabledOpenWith { get; }
        bool IsEnabledTail { get; }
        bool IsEnabledAddToAccess { get; }
        bool IsEnabledProperties { get; }
        bool IsEnabledNewFolder { get; }
        bool IsEnabledRename { get; }
        bool IsEnabledSearch { get; }

        IEnumerable<Shell.IFolderNode> GetFolderNodes(List<IFileSystemNode> nodes);
        IEnumerable<Shell.FileNode> GetFileNodes(List<IFileSystemNode> spec);

        IFileSystemNode GetNode(Uri uri);

        IFileSystemNode GetNode(Uri uri, bool create);

        IFileSystemNode GetNode(NodeQuery query);

        List<IFileSystemNode> GetChildNodes(NodeQuery query);

        List<IFileSystemNode> GetMatchingNodes(NodeQuery query);

        void SetIconId(int iconId);

        void AddUris(IFileSystemNode node, Uri[] uris);

        void CutSelection();

        void CopySelection();

        void PasteSelection();

        bool IsConnected();

        void DeleteSelection();

        string GetCurrentPath();

        bool CanNavigateUp();

        bool CanNavigateTo(Uri uri);

        bool IsNameValid(string name);   

        bool HasSelection();

        bool RenameItem(string name, bool isFolder);

        bool IsFolder(Uri uri);

        bool IsFile(Uri uri);

        bool Exists(Uri uri);
        /// <summary>
        /// The callback has the shape Task.ContinueWith uses with a state object. Reading Result on
        /// a faulted or canceled Task throws AggregateException, so a callback should check
        /// IsFaulted or IsCanceled before reading Result.
        /// </summary>
        void BeginGetTransferTargets(Uri uri, TransferOptions options, System.Action<System.Threading.Tasks.Task<List<Veltevik.FileSystem.Remote.TransferTarget>>, object> callback, object state);
    }
}

namespace Durations {
    #region TimeUnit
    /// <summary>
    /// Four implicit values, 0 to 3.
    /// </summary>
    public enum TimeUnit {
        Option0,
        Option1,
        Option2,
        Option3,
    }
    #endregion
}

namespace NativeCodes {
    #region NativeMessage
    /// <summary>
    /// Each value is pinned explicitly, so the declaration order, which is not numeric, changes
    /// nothing.
    /// </summary>
    internal enum NativeMessage {
        Option131097 = 131097,
        Option131078 = 131078,

        Option131103 = 131103,
    }
    #endregion

    #region NativeResult
    /// <summary>
    /// Five explicit values from -2 to 2; Zero is the default.
    /// </summary>
    internal enum NativeResult {
        MinusTwo = -2,
        MinusOne = -1,

        Zero = 0,
        One = 1,

        Two = 2,
    }
    #endregion

    #region NativeStyle
    /// <summary>
    /// The values are 0, 256 and 512, and the enum is not marked [Flags]. A cast of 256 | 512 = 768
    /// is therefore allowed but prints as "768", not as member names.
    /// </summary>
    internal enum NativeStyle {
        Option0 = 0,
        Option256 = 256,

        Option512 = 512,
    }
    #endregion
}

namespace Levels {
    #region LogLevel2
    /// <summary>
    /// Seven members running 1 to 7, since only the first is pinned and the rest count up from it.
    /// </summary>
    internal enum LogLevel2 {
        Option1 = 1,
        Option2,
        Option3,
        Option4,
        Option5,
        Option6,
        Option7,
    }
    #endregion
}

namespace Modes {
    #region ToggleMode
    /// <summary>
    /// ToggleMode has two implicit values and CheckMode three, each starting at 0.
    /// </summary>
    internal enum ToggleMode {
        Option0, Option1
    }
    #endregion
    #region CheckMode
    internal enum CheckMode {
        Option0, Option1, Option2
    }
    #endregion
}

namespace Tasks {
    #region ITaskProgress
    /// <summary>
    /// ReportProgress pairs a state object with an int percent; ReportMessage carries text only.
    /// </summary>
    internal interface ITaskProgress {
        void ReportProgress(object state, int percent);
        void ReportMessage(string message);
    }
    #endregion

    #region ITaskRunner
    internal interface ITaskRunner {
        /// <summary>
        /// RunTask returns nothing. The outcome comes back through the completed callback as a
        /// TaskResult, and the CancellationToken lets the caller request an early stop.
        /// </summary>
        void RunTask(System.Threading.CancellationToken cancellationToken, System.Action<TaskResult> completed);

        string GetTaskName();
    }
    #endregion
}

namespace ConfigLoading {
    using System.Collections.Generic;

    internal interface IConfigLoader {
        List<ConfigEntry> ParsedEntries { get; }

        bool IsValidConfiguration { get; }

        void LoadConfig(string text);

        string ErrorReport { get; }

        /// <summary>
        /// ParseEntry, ValidateEntry and FormatEntry each work on a single entry's text, while
        /// LoadConfig takes the whole text.
        /// </summary>
        ConfigLoading.ParseResult ParseEntry(string text);

        bool ValidateEntry(string text);

        string FormatEntry(string text, int index, Veltevik.Collections.Kvp pair);
    }
}

namespace CommandSettingsUi {
    using Veltevik.LogViewer.Settings.Sets;

    using System.Windows.Forms;

    internal interface ICommandHandler {
        void ExecuteCommand(CommandMode mode, CommandDetail detail, string argument, bool confirm);

        DialogResult ShowDialog(IWin32Window owner);
        
        CommandDetail GetCommandDetail();
    }

    #region CommandMode
    /// <summary>
    /// Byte-based, with implicit values 0, 1 and 2.
    /// </summary>
    internal enum CommandMode : byte {
        OpenActionCommand,
        ExternalCommand,
        HotKey,
    }
    #endregion

    #region CommandFlags
    /// <summary>
    /// None (255) is the largest value a byte-based enum can hold, so a member added after it
    /// without an explicit value will not compile. The other members are 0, 1 and 2.
    /// </summary>
    internal enum CommandFlags : byte {
        /// <summary>
        /// default(CommandFlags) is 0, which is OpenFileInTargetDirectory rather than None, so code
        /// meaning "none" must assign None. There is no [Flags] attribute, so combining 1 and 2
        /// gives 3, which has no name.
        /// </summary>
        OpenFileInTargetDirectory,
        OpenFileInTempDirectory,
        OpenWorkspace,
        None = 255,
    }
    #endregion
}

namespace Scanning {
    #region ScanPhase
    /// <summary>
    /// Four implicit values, 0 to 3.
    /// </summary>
    internal enum ScanPhase {
        Option0,
        Option1,
        Option2,
        Option3,
    }
    #endregion
}

namespace Configuration {
    /// <summary>
    /// Inherits SetConfig and Configuration, and adds BindValue, which takes the same scope and
    /// configuration plus a save flag.
    /// </summary>
    internal interface IBindingSink<T0> : IConfigSink<T0> {
        void BindValue(ConfigScope scope, T0 configuration, bool save);
    }
}

namespace KeyCodes {
    #region KeyCode
    /// <summary>
    /// Every member has an explicit value equal to the number in its name, so declaration order
    /// does not matter. The top three are written in hex: 0xFC = 252, 0xFE = 254, 0xFF = 255. The
    /// named values are not contiguous; 12 and 15, for example, are absent.
    /// </summary>
    internal enum KeyCode {
        Option48 = 48,
        Option29 = 29,
        Option26 = 26,
        Option80 = 80,
        Option10 = 10,
        Option59 = 59,
        Option47 = 47,
        Option30 = 30,
        Option35 = 35,
        Option25 = 25,
        Option46 = 46,
        Option31 = 31,
        Option53 = 53,
        Option54 = 54,
        Option23 = 23,
        Option22 = 22,
        Option24 = 24,
        Option45 = 45,
        Option55 = 55,
        Option61 = 61,
        Option49 = 49,
        Option81 = 81,
        Option3 = 3,
        Option33 = 33,
        Option0 = 0,
        Option16 = 16,
        Option82 = 82,
        Option83 = 83,
        Option84 = 84,
        Option17 = 17,
        Option6 = 6,
        Option20 = 20,
        Option85 = 85,
        Option34 = 34,
        Option102 = 102,
        Option1 = 1,
        Option32 = 32,
        Option86 = 86,
        Option87 = 87,
        Option28 = 28,
        Option88 = 88,
        Option89 = 89,
        Option13 = 13,
        Option39 = 39,
        Option14 = 14,
        Option19 = 19,
        Option18 = 18,
        Option5 = 5,
        Option90 = 90,
        Option4 = 4,
        Option27 = 27,
        Option40 = 40,
        Option38 = 38,
        Option43 = 43,
        Option91 = 91,
        Option44 = 44,
        Option92 = 92,
        Option42 = 42,
        Option2 = 2,
        Option93 = 93,
        Option94 = 94,
        Option95 = 95,
        Option96 = 96,
        Option8 = 8,
        Option56 = 56,
        Option97 = 97,
        Option98 = 98,
        Option9 = 9,
        Option11 = 11,
        Option7 = 7,
        Option37 = 37,
        Option41 = 41,
        Option21 = 21,
        Option99 = 99,
        Option100 = 100,
        Option101 = 101,
        Option36 = 36,
        Option252 = 0xFC,
        Option254 = 0xFE,
        Option255 = 0xFF,
    }
    #endregion
}
