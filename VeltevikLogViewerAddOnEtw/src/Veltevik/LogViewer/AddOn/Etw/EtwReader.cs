/*
 * Turns live ETW events into log viewer entries. Initialize parses the JSON settings into level
 * and process filters. InitializeRead then opens a real-time TraceEventSession, enables the
 * configured user-mode providers and kernel keywords, and runs event processing on a background
 * task. Each event passes through AddEvent, which filters it, converts it to a LogEntry and
 * appends it to a locked cache. NextBatch drains that cache, and AtEndOfFile reports whether it is
 * empty. Initialize must run before InitializeRead, which reads _settings without a null check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Veltevik.LogViewer.Common;
using Microsoft.Diagnostics.Tracing;
using Microsoft.Diagnostics.Tracing.Parsers;
using Microsoft.Diagnostics.Tracing.Session;

namespace Veltevik.LogViewer.AddOn.Etw
{
    public class EtwReader : ILogReader, IDisposable, IColumnManagement, ITailChangedNotification, IAddOn
    {
        private EtwSettings _settings;
        /// <summary>
        /// Filled by the ETW processing thread and drained by the viewer, so every access locks on
        /// the list itself.
        /// </summary>
        private readonly List<LogEntry> _cache = new List<LogEntry>();
        private volatile int _entriesProcessed;
        private readonly HashSet<string> _processNames = new HashSet<string>(StringComparer.Ordinal);
        private TraceEventSession _userSession;
        private Task _listenTask;
        /// <summary>
        /// While false, incoming events are dropped rather than buffered, so nothing from that
        /// period shows up once tailing resumes.
        /// </summary>
        private bool _tailEnabled;
        private bool _traceFiltering;
        private bool _processFiltering;
        private TraceEventLevel _traceLevel;
        private ILogMem _memoryManager;

        public EtwReader()
        {
        }

        public void SetTailInitialValue(bool enabled)
        {
            _tailEnabled = enabled;
        }

        public void SetTailChanged(bool enabled)
        {
            _tailEnabled = enabled;
        }

        public List<FieldColumnInfo> GetSupportedTypes()
        {
            return new List<FieldColumnInfo>
            {
                new FieldColumnInfo(ElementType.Date, true),
                new FieldColumnInfo(ElementType.String, true),
                new FieldColumnInfo(ElementType.Logger, true),
                new FieldColumnInfo(ElementType.Message, true)
            };
        }

        public bool AllowProgressTracking => false;

        public long ProgressPosition => 0;

        /// <summary>
        /// Nothing counts the entries, so the reported line number stays zero.
        /// </summary>
        public int LineNumber => _entriesProcessed;

        public bool AllowTail => true;

        public bool AcceptsConfiguration()
        {
            return true;
        }

        public string Arguments { get; private set; }

        public void Initialize(string arguments)
        {
            Arguments = arguments;

            _settings = EtwSettings.FromJson(arguments);
            // A minimum of 0 turns level filtering off; any other value is cast directly, so 3
            // becomes TraceEventLevel.Warning.
            _traceFiltering = _settings.MinimumLogLevel != 0;
            _traceLevel = (TraceEventLevel)_settings.MinimumLogLevel;
            // A null filter list leaves the set empty. Duplicate names collapse, and matching is
            // ordinal, so it is case-sensitive.
            _settings.ProcessFilters?.ForEach(x => _processNames.Add(x));
            _processFiltering = _processNames.Count != 0;
        }

        public List<string> GetWarnings()
        {
            return null;
        }

        public bool HasNextBatch(long fileSize)
        {
            return false;
        }

        public bool AtEndOfFile(long fileSize)
        {
            lock (_cache)
            {
                // Reports data as available whenever the cache is non-empty, so the viewer keeps
                // calling NextBatch while events arrive.
                return _cache.Count == 0;
            }
        }

        public List<LogEntry> NextBatch()
        {
            lock (_cache)
            {
                // Copying and clearing under one lock means an event added concurrently lands in
                // this batch or the next, never neither.
                var results = _cache.ToList();

                _cache.Clear();

                return results;
            }
        }

        public List<LogEntry> InitializeRead(ILogMem memoryManager, FileInfo file, long start, long stop)
        {
            _memoryManager = memoryManager;

            // The session has a fixed name and no output file, so it is real-time; StopOnDispose
            // makes Close end the ETW session.
            _userSession = new TraceEventSession("ObserveEventSource")
            {
                StopOnDispose = true,
                BufferSizeMB = 128
            };

            // Filter By Level
            if (_settings.UserModeProviders != null)
            {
                foreach (var eventName in _settings.UserModeProviders)
                {
                    _userSession.EnableProvider(eventName, _traceLevel);
                }
            }

            if (_settings.KernalProviders != null)
            {
                KernelTraceEventParser.Keywords kernelProviders = 0;
                // Names that are not KernelTraceEventParser.Keywords members are silently skipped,
                // and valid ones are OR-ed together, so "Process" and "ImageLoad" combine into one
                // flags value.
                foreach (var providerName in _settings.KernalProviders)
                {
                    if (Enum.TryParse(providerName, out KernelTraceEventParser.Keywords providerEnumValue))
                        kernelProviders |= providerEnumValue;
                }

                // Kernel tracing is enabled only when at least one name parsed.
                if (kernelProviders != 0)
                {
                    _userSession.EnableKernelProvider(kernelProviders);
                }
            }

            // Dynamic.All delivers every event the dynamic parser can decode, from kernel and user
            // providers alike.
            _userSession.Source.Dynamic.All += AddEvent;
            // Process blocks until the session stops, so it runs on a pool thread. InitializeRead
            // returns null, and entries arrive later through NextBatch.
            _listenTask = Task.Run(() => _userSession.Source.Process());
            return null;
        }

        private void AddEvent(TraceEvent traceEvent)
        {
            // Runs on the listen thread; the _disposed check discards events that race with
            // shutdown.
            if (_disposed || !_tailEnabled)
            {
                return;
            }

            if (_processFiltering)
            {
                // An event is kept if either its task name or its process name is in the filter
                // set.
                if (!_processNames.Contains(traceEvent.TaskName) && !_processNames.Contains(traceEvent.ProcessName))
                {
                    return;
                }
            }

            if (_traceFiltering)
            {
                // Lower numeric levels are more severe, so events at the minimum or more severe
                // are kept. With a minimum of Warning (3), Warning and Error (2) pass but
                // Informational (4) is dropped.
                if (traceEvent.Level > _traceLevel)
                {
                    return;
                }
            }

            var logger = traceEvent.EventName;
            var date = traceEvent.TimeStamp;

            string level;
            switch (traceEvent.Level)
            {
                // Always shares INFO with Informational; any level outside these cases falls back
                // to the enum name.
                case TraceEventLevel.Always:
                case TraceEventLevel.Informational: level = "INFO"; break;
                case TraceEventLevel.Verbose: level = "DEBUG"; break;
                case TraceEventLevel.Warning: level = "WARN"; break;
                case TraceEventLevel.Error: level = "ERROR"; break;
                case TraceEventLevel.Critical: level = "FATAL"; break;
                default: level = traceEvent.Level.ToString(); break;
            }

            string message;
            if (!string.IsNullOrEmpty(traceEvent.FormattedMessage))
            {
                message = traceEvent.FormattedMessage;
            }
            else
            {

                // Without a formatted message, the payload is written one field per line as
                // name:value.
                var sb = new StringBuilder();
                foreach (var payload in traceEvent.PayloadNames)
                {
                    sb.AppendLine($"{payload}:{traceEvent.PayloadByName(payload)}");
                }
                message = sb.ToString();
            }

            var entry = new LogEntry(_memoryManager);
            entry.Date = date;
            entry.Priority = level;
            entry.Logger = logger;
            entry.Message = message;
            // The "O" format gives a round-trip ISO 8601 timestamp at the start of the raw line.
            entry.OriginalLogEntry = $"{date:O} {level} [{logger}] {message}";

            lock (_cache)
            {
                _cache.Add(entry);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private volatile bool _disposed;

        protected virtual void Dispose(bool managed)
        {
            if (_disposed)
            {
                return;
            }
            // Setting the flag before Close makes AddEvent ignore late events, and makes repeated
            // Dispose calls no-ops.
            _disposed = true;
            if (managed)
            {
                Close();
            }
        }

        protected virtual void Close()
        {
            // Disposing the session first stops it, which lets Process return; waiting on the task
            // before that would block forever.
            _userSession?.Dispose();
            _listenTask?.Wait();
        }
    }
}
