/*
 * Defines four small add-ons and tests that the main window uses each one. They are a filter on
 * message text, a post-processor that rewrites messages, a notification provider that records
 * messages in a static list, and a parser that finalizes every entry. The filter and analyzer are
 * picked from menus, while the parser is named by type in a parser configuration. The notification
 * provider is never chosen in the test; it is only read back after an error is tailed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Veltevik.LogViewer.Common;
using Veltevik.LogViewer.Log;
using Veltevik.LogViewer.Settings;
using Xunit;

namespace Veltevik.Tests
{
    /// <summary>An add-on filter: the entries whose message holds the text given.</summary>
    public class MessageContains : IAddOn, ILogFilter
    {
        /// <summary>
        /// Set by Initialize with the text the user entered; Show matches it with string.Contains,
        /// which is ordinal and case-sensitive.
        /// </summary>
        public string Arguments { get; private set; }
        public string Name => "Message contains";
        public void Initialize(string arguments) => Arguments = arguments;
        public bool Show(LogEntry logEntry) => logEntry.Message.Contains(Arguments);
    }

    /// <summary>An add-on analyzer that upper-cases each message.</summary>
    public class UpperCaseMessages : IAddOn, ILogPostProcessor
    {
        /// <summary>
        /// Changes the entry in place; the test expects only entries in the current view to be
        /// changed.
        /// </summary>
        public void Modify(LogEntry newEntry) => newEntry.Message = newEntry.Message.ToUpperInvariant();
    }

    /// <summary>An add-on notification provider that keeps what it is shown.</summary>
    public class KeptNotifications : IAddOn, INotificationProvider
    {
        /// <summary>
        /// Static so the test can read what the program's own instance was shown; it grows across
        /// tests, so only the last message is checked.
        /// </summary>
        internal static readonly List<string> Shown = new List<string>();
        public bool Initialized { get; private set; }
        public bool IsDesktopAlert => false;
        public void Initialize(Action<INotificationArgs> showFilter) => Initialized = true;
        public void Show(INotificationArgs args) => Shown.Add(args.Message);
    }

    /// <summary>An add-on parser: each line an entry, its logger filled in when it is finalized.</summary>
    public class WholeLineParser : IAddOn, ILogParser, IFinalizeLogEntry
    {
        public string Arguments => null;
        public bool AcceptsConfiguration() => false;
        public void Initialize(string arguments) { }
        public List<string> GetWarnings() => new List<string>();
        public bool IsLogEntry(string logLine) => true;
        public ParseResult Parse(string logLine, LogEntry newEntry)
        {
            newEntry.Message = newEntry.OriginalLogEntry = logLine;
            // A line starting with a space is reported as a failure, but the entry still holds the
            // whole line as its message.
            return logLine.StartsWith(" ") ? ParseResult.Fail : ParseResult.Success;
        }
        /// <summary>
        /// Stores the result's name as the logger, so a parsed line ends up with "Success" there;
        /// this is how the test sees that finalizing ran.
        /// </summary>
        public void FinalizeLogEntry(LogEntry entry, string unparsedData, ParseResult result) => entry.Logger = result.ToString();
    }

    /// <summary>
    /// What add-ons hand the program: My Filters, My Analyzers, notification providers and parsers.
    /// </summary>
    [Collection("Main window")]
    public class AddOnHookTests : MainWindowTests
    {
        [Fact]
        public void MyFiltersKeepWhatTheAddOnShowsAndACopyKeepsItsArguments()
        {
            var logFile = Open(Copy("app.log"));
            AnswerText("Job");
            // The queued text "Job" reaches the add-on's Initialize, and the filter's name joins
            // the add-on name and its arguments.
            ChooseInMenu("btnCustomFilter", "Message contains");
            var filter = logFile.Filters.Single();
            Assert.Equal("Message contains: Job", filter.Name);
            Assert.Equal(new[] { 3 }, filter.Items.Select(i => i.Index));

            // Copying then pasting onto the log must find the same entry 3, which needs the
            // arguments carried along with the copy.
            Click("btnCopyFilter");
            viewer.Controller.Select(logFile);
            Click("btnPasteFilter");
            Assert.Equal(new[] { 3 }, logFile.Filters.Last().Items.Select(i => i.Index));
        }

        [Fact]
        public void MyAnalyzersChangeEachEntryOfTheCurrentView()
        {
            var logFile = Open(Copy("app.log"));
            Click("btnFilterError");
            ChooseInMenu("btnCustomAnalyzer", "UpperCaseMessages");
            // Only entry 3 is in the error view, so it alone is upper-cased while entry 0 keeps
            // its case.
            Assert.StartsWith("JOB 42 FAILED", logFile.Items[3].Entry.Message);
            Assert.Equal("Application started", logFile.Items[0].Entry.Message);
        }

        [Fact]
        public void AnAddOnsNotificationProviderIsShownEachNotification()
        {
            var path = Copy("app.log");
            var logFile = Open(path);
            Click("btnTailChanges");
            Click("btnFilterError");
            Click("btnNotifications");
            File.AppendAllText(path, "2026-12-01 10:00:05,000 [9] ERROR App.Main - Stopped\n");
            WaitFor(() => logFile.Items.Count == 7);
            Assert.Contains("1 new entry: Stopped", KeptNotifications.Shown.Last());
            Click("btnTailChanges");
        }

        [Fact]
        public void AnAddOnParserFinalizesEachEntryAndWithoutColumnsTheMessageIsShown()
        {
            // Opens through the controller with a configuration that names the add-on parser by
            // its full type name.
            var logFile = viewer.Controller.Open(new FileInfo(Copy("app.log")), new ParserConfiguration { ParserType = typeof(WholeLineParser).FullName });
            // Loading runs in the background; wait until it ends before reading columns and items.
            WaitFor(() => !logFile.Loading);
            // The parser fills nothing but the message, so the one column shown is Message.
            Assert.Equal(ElementType.Message, logFile.Columns.Single().Type);
            // Every line is accepted as an entry, giving seven, one more than the six entries the
            // sample yields in the other tests.
            Assert.Equal(7, logFile.Items.Count);
            Assert.Equal("Success", logFile.Items[0].Entry.Logger);
        }
    }
}
