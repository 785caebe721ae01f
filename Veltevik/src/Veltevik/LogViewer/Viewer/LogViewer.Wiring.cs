/*
 * Connects the log viewer form to its controller and to its other sources of events. Numbered
 * commands are turned into tail, merged-tail, tail-filter and view-all-by-level actions, and they
 * are ignored while the viewer is busy. WireControllerEvents creates the controller, hooks
 * handlers for its events, for exception reports and for entry lookups, and then starts it.
 * UnwireControllerEvents removes those handlers and stops the controller. BindTreeNodes shows the
 * controller's tree of log files and filters in the tree list. Dispose releases the controller and
 * the other resources the form holds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Veltevik.LogViewer.Common;
using Veltevik.LogViewer.Log;
using Veltevik.LogViewer.Plugins;
using Veltevik.LogViewer.Util;

namespace Veltevik.LogViewer.Viewer {

    /// <summary>
    /// Provides the UI services.</summary>
    internal sealed partial class LogViewer :
        DevExpress.XtraBars.Ribbon.RibbonForm,
        ILogViewer,
        ILvpCommandLine,
        Veltevik.Automation.IAutomation {

        /// <summary>
        /// Runs a numbered viewer command.</summary>
        /// <param name="command">The number of the command to run.</param>
        private void RunCommand(int command) {
            // A busy viewer drops the command entirely. It is not queued, so the caller has to
            // send it again later.
            if (IsBusy()) {
                return;
            }
            // Only 0 to 7 are recognised. For example, 5 calls ViewAll(LogLevel.Warn, false),
            // while 8 or -1 falls to the default case and does nothing.
            switch (command) {
                case 0: // filter tail
                    // This relies on CurrentLogFile being set, because its TailEntry is read with
                    // no null check.
                    Filters.CreateTailFilter(CurrentLogFile.TailEntry);
                    break;
                case 1: // tail
                    // The click handlers are called with null sender and null arguments, so they
                    // must not depend on either.
                    OnTailClick(null, null);
                    break;
                case 2: // merged tails
                    OnMergedTailsClick(null, null);
                    break;
                case 3: //view all debug
                    ViewAll(LogLevel.Debug, false);
                    break;
                case 4: //view all info
                    ViewAll(LogLevel.Info, false);
                    break;
                case 5: //view all warnings
                    ViewAll(LogLevel.Warn, false);
                    break;
                case 6: // view all errors
                    ViewAll(LogLevel.Error, false);
                    break;
                case 7: // view all fatal errors
                    ViewAll(LogLevel.Fatal, false);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Creates the controller and subscribes to its events and to the
        /// exception reports.</summary>
        private void WireControllerEvents() {
            // A new controller replaces any earlier one. Handlers hooked to the earlier controller
            // are not moved over.
            Controller = new LogViewerController(this);
            Controller.BeginGridReload += new Action<LogFile>(OnBeginGridReload);
            Controller.EndGridReload += new Action<LogFile>(OnEndGridReload);
            Controller.EndTailLoad += new Action<LogFile, bool>(OnEndTailLoad);
            Controller.FileLoaded += new Action<LogFile, bool>(OnFileLoaded);
            Controller.CloseGrid += new Action<LogFile>(OnCloseGrid);
            Controller.BatchAdded += new Action<LogFile, List<LogItem>>(OnBatchAdded);
            // Both the name change and the change in available actions just refresh the log's node
            // in the index.
            Controller.NameChanged += new Action<LogFile>(LogIndex.RefreshNode);
            Controller.AvailableLogActionsChanged += new Action<LogFile>(LogIndex.RefreshNode);
            Controller.LoadProgress += new Action<LogFile, long, long>(OnLoadProgress);
            Controller.LogSelectionChanged += new Action<LogFile, bool>(OnLogSelectionChanged);
            Controller.FilterAdded += new Action<Filter>(OnFilterAdded);
            Controller.FilterRemoved += new Action<Filter>(OnFilterRemoved);
            Controller.RollDetected += new Action<FileInfo>(OnRollDetected);

            // This report source takes an Action with a message string. The ones below take a Func
            // that receives a flag and returns a bool.
            ExceptionReporter.ReportException += new Action<Exception, string>(OnLoggedException);

            ParserSelector.ReportException += new Func<Exception, bool, bool>(OnParserException);
            ReportingService.ReportException += new Func<Exception, bool, bool>(OnReportException);
            Controller.ReportException += new Func<Exception, bool, bool>(OnReportException);
            FilterExceptionReporter.ReportException += new Func<Exception, bool, bool>(OnReportException);
            // Entry navigation for next and previous is delegated to this form's lookup methods.
            LogEntry.LookupNext += new LogEntryLookup(LookupNextEntry);
            LogEntry.LookupPrevious += new LogEntryLookup(LookupPreviousEntry);
            // Start runs after the handlers above are in place, so events raised while starting
            // reach them.
            Controller.Start();
            // This handler is added only after Start, so a file-count change raised during Start
            // does not reach it.
            Controller.LogFileCountChanged += new Action(OnLogFileCountChanged);
        }

        /// <summary>
        /// Unsubscribes from the controller events and the exception reports.</summary>
        private void UnwireControllerEvents() {
            // With no controller, or one already disposed, nothing is unsubscribed and Stop is not
            // called.
            if (Controller != null && !Controller.Disposed) {
                // Removing a newly created delegate works because delegates compare equal when
                // they have the same target and method.
                Controller.BeginGridReload -= new Action<LogFile>(OnBeginGridReload);
                Controller.EndGridReload -= new Action<LogFile>(OnEndGridReload);
                Controller.EndTailLoad -= new Action<LogFile, bool>(OnEndTailLoad);
                Controller.FileLoaded -= new Action<LogFile, bool>(OnFileLoaded);
                Controller.CloseGrid -= new Action<LogFile>(OnCloseGrid);
                Controller.BatchAdded -= new Action<LogFile, List<LogItem>>(OnBatchAdded);
                Controller.NameChanged -= new Action<LogFile>(LogIndex.RefreshNode);
                Controller.AvailableLogActionsChanged -= new Action<LogFile>(LogIndex.RefreshNode);
                Controller.LoadProgress -= new Action<LogFile, long, long>(OnLoadProgress);
                Controller.LogSelectionChanged -= new Action<LogFile, bool>(OnLogSelectionChanged);
                Controller.FilterAdded -= new Action<Filter>(OnFilterAdded);
                Controller.FilterRemoved -= new Action<Filter>(OnFilterRemoved);
                Controller.RollDetected -= new Action<FileInfo>(OnRollDetected);
                Controller.LogClosed -= new Action<LogFile>(Workspace.WorkspaceLogTracker.OnLogClosed);
                ExceptionReporter.ReportException -= new Action<Exception, string>(OnLoggedException);
                ParserSelector.ReportException -= new Func<Exception, bool, bool>(OnParserException);
                ReportingService.ReportException -= new Func<Exception, bool, bool>(OnReportException);
                Controller.ReportException -= new Func<Exception, bool, bool>(OnReportException);
                FilterExceptionReporter.ReportException -= new Func<Exception, bool, bool>(OnReportException);
                LogEntry.LookupNext -= new LogEntryLookup(LookupNextEntry);
                LogEntry.LookupPrevious -= new LogEntryLookup(LookupPreviousEntry);
                // The controller is stopped only after its handlers are detached, so events raised
                // while it stops no longer reach this form.
                Controller.Stop();
            }
        }

        /// <summary>
        /// Requests hierarchy of log files and filters from the <see cref="LogViewerController"/> 
        /// and builds the display tree structure in the tree list.</summary>
        private void BindTreeNodes() {
            // The tree list is bound to the controller's root object itself, not to a copy of it.
            TreeNodeRoot root = Controller.TreeNodes;
            treeList.DataSource = root;
            treeList.ExpandAll();

            // Column widths are fitted only when there is at least one top-level node. An empty
            // tree keeps its current widths.
            if (root.Children.Count > 0) {
                treeList.BestFitColumns();
            }
        }

        /// <summary>
        /// Returns a MarshalByRefObject which a viewer provider program will
        /// wrap in a transparent proxy. The MarshalByRefObject will serve
        /// to marshal commands to the viewer.</summary>
        /// <returns>The object that performs the Automation marshaling,
        /// null if automation is disabled or not supported.</returns>
        public MarshalByRefObject GetAutomationInterface() {
            // This always returns null, which the contract above reads as automation being
            // disabled or unsupported.
            return null;
        }

        /// <summary>
        /// Cleans up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_nodeCutManager")]
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_parserLoadManager")]
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_controller")]
        protected override void Dispose(bool disposing) {
            // Owned objects are released only when disposing and when the designer components
            // exist. If components is null, none of them are disposed here.
            if (disposing && components != null) {
                // The flag is set before any disposal, so code that checks it during the teardown
                // already sees the form as closing.
                IsFormClosing = true;
                components.Dispose();
                Controller?.Dispose();
                database?.Dispose();
                // LoadManager is disposed without a null check, unlike its neighbours, so it must
                // be set by this point.
                LoadManager.Dispose();
                Versions?.Dispose();
                LogStore?.Dispose();
                // The index is shut down rather than disposed.
                LogIndex?.Shutdown();
                LogFiles?.Dispose();
                imageLoader?.Dispose();
                programSettings?.Dispose();

                // Each item is disposed only if it implements IDisposable, and any other item is
                // skipped.
                foreach (var i in disposables) {
                    (i as IDisposable)?.Dispose();
                }
            }

            // The base form is disposed in every case, including finalization and a null
            // components.
            base.Dispose(disposing);
        }
    }
}
