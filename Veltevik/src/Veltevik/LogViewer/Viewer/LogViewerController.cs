using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Veltevik.LogViewer.Common;
using Veltevik.LogViewer.Log;
using Veltevik.LogViewer.LogParsers;
using Veltevik.LogViewer.Plugins;
using Veltevik.LogViewer.Settings;

namespace Veltevik.LogViewer.Viewer
{
	/// <summary>
	/// Owns the open log files and does the work on them on its own worker thread. What it does
	/// is reported through its events, which are raised on the viewer's thread.
	/// </summary>
	internal sealed class LogViewerController : IDisposable
	{
		private readonly LogViewer viewer;
		private BlockingCollection<Action> work;
		private Thread worker;

		public LogViewerController(LogViewer viewer)
		{
			this.viewer = viewer;
		}

		public event Action<LogFile> BeginGridReload;
		public event Action<LogFile> EndGridReload;
		public event Action<LogFile, bool> EndTailLoad;
		public event Action<LogFile, bool> FileLoaded;
		public event Action<LogFile> CloseGrid;
		public event Action<LogFile, List<LogItem>> BatchAdded;
		public event Action<LogFile> NameChanged;
		public event Action<LogFile> AvailableLogActionsChanged;
		public event Action<LogFile, long, long> LoadProgress;
		public event Action<LogFile, bool> LogSelectionChanged;
		public event Action<Filter> FilterAdded;
		public event Action<Filter> FilterRemoved;
		public event Action<FileInfo> RollDetected;
		public event Func<Exception, bool, bool> ReportException;
		public event Action<LogFile> LogClosed;
		public event Action LogFileCountChanged;

		/// <summary>
		/// The open log files with their filters, as the tree shows them.
		/// </summary>
		public TreeNodeRoot TreeNodes { get; } = new TreeNodeRoot();

		public bool Disposed { get; private set; }

		/// <summary>
		/// The view the user works on: a log file, a filter, or null.
		/// </summary>
		public object Selection { get; private set; }

		/// <summary>
		/// Starts the worker thread that the controller's work runs on.
		/// </summary>
		public void Start()
		{
			if (worker != null)
				return;
			work = new BlockingCollection<Action>();
			worker = new Thread(Run) { IsBackground = true, Name = "Log worker" };
			worker.Start();
		}

		/// <summary>
		/// Lets the work already queued finish, then ends the worker thread.
		/// </summary>
		public void Stop()
		{
			if (worker == null)
				return;
			work.CompleteAdding();
			if (Thread.CurrentThread != worker)
				worker.Join();
			worker = null;
		}

		public void Dispose()
		{
			if (Disposed)
				return;
			Stop();
			work?.Dispose();
			tailTimer?.Dispose();
			Disposed = true;
		}

		/// <summary>
		/// Opens the file, or returns it when it is open already. It is read on the worker
		/// thread; BatchAdded reports each batch of items, LoadProgress the bytes read, and
		/// FileLoaded the end.
		/// </summary>
		public LogFile Open(FileInfo file, ParserConfiguration configuration = null)
		{
			var open = TreeNodes.Children.Find(f => string.Equals(f.File.FullName, file.FullName, StringComparison.OrdinalIgnoreCase) && f.StartPosition == 0 && f.StopPosition == long.MaxValue);
			if (open != null)
				return open;
			return Add(new DatabaseLogFileSource(file) { Configuration = configuration });
		}

		/// <summary>
		/// Opens the part of the file from start to stop as a log of its own.
		/// </summary>
		public LogFile OpenPart(FileInfo file, long start, long stop, string part)
		{
			var logFile = new DatabaseLogFileSource(file) { StartPosition = start, StopPosition = stop };
			logFile.Rename(file.Name + " (" + part + ")");
			return Add(logFile);
		}

		/// <summary>
		/// Opens a log whose entries the data source's reader reads.
		/// </summary>
		public LogFile OpenDataSource(string name, Func<ILogReader> createReader)
		{
			return Add(new DatabaseLogFile(new FileInfo(name)) { CreateReader = createReader });
		}

		/// <summary>
		/// Opens the file as an in-memory log, such as the text of the clipboard.
		/// </summary>
		public LogFile OpenInMemory(FileInfo file)
		{
			return Add(new LogFileInMemory(file));
		}

		private LogFile Add(LogFile logFile)
		{
			TreeNodes.Children.Add(logFile);
			LogFileCountChanged?.Invoke();
			Load(logFile, false);
			return logFile;
		}

		/// <summary>
		/// Reads the file again from its start.
		/// </summary>
		public void Reload(LogFile logFile)
		{
			if (logFile is LogFileInMemory merge && merge.Sources.Count > 0)
			{
				BeginGridReload?.Invoke(logFile);
				Remerge(merge);
				EndGridReload?.Invoke(logFile);
				return;
			}
			logFile.Items.Clear();
			logFile.Counters.Reset();
			logFile.Filters.ForEach(f => f.Clear());
			BeginGridReload?.Invoke(logFile);
			Load(logFile, true);
		}

		/// <summary>
		/// Drops the items read so far; the file itself is untouched.
		/// </summary>
		public void ClearEntries(LogFile logFile)
		{
			logFile.Items.Clear();
			logFile.Counters.Reset();
			logFile.Filters.ForEach(f => f.Clear());
			BeginGridReload?.Invoke(logFile);
			EndGridReload?.Invoke(logFile);
		}

		public void Close(LogFile logFile)
		{
			if (!TreeNodes.Children.Remove(logFile))
				return;
			logFile.Closed = true;
			logFile.Filters.ForEach(RaiseFilterRemoved);
			CloseGrid?.Invoke(logFile);
			LogClosed?.Invoke(logFile);
			LogFileCountChanged?.Invoke();
		}

		/// <summary>
		/// A new log of the entries of the sources, log files or filters, in time order.
		/// </summary>
		public LogFileInMemory Merge(IEnumerable<object> sources)
		{
			var merge = new LogFileInMemory(new FileInfo(Path.Combine(Path.GetTempPath(), "Merged Log " + ++merges)));
			merge.Sources.AddRange(sources);
			Remerge(merge);
			TreeNodes.Children.Add(merge);
			LogFileCountChanged?.Invoke();
			return merge;
		}

		private int merges;

		/// <summary>
		/// Takes the entries of the merge's sources again; entries of the same time keep the
		/// order of the sources.
		/// </summary>
		private static void Remerge(LogFileInMemory merge)
		{
			var items = merge.Sources.SelectMany(s => (s as Filter)?.Items ?? ((LogFile)s).Items).OrderBy(i => i.Date).ToList();
			merge.Columns = ((merge.Sources[0] as Filter)?.LogFile ?? (LogFile)merge.Sources[0]).Columns;
			merge.Items.Clear();
			merge.Items.AddRange(items);
			merge.Counters.Reset();
			merge.Counters.Count(items);
			merge.Filters.ForEach(f => f.Refresh());
		}

		/// <summary>
		/// Puts the filter below its parent view, a log file or a filter, and selects it.
		/// </summary>
		public void AddFilter(object parent, Filter filter)
		{
			filter.Attach(parent);
			FilterAdded?.Invoke(filter);
			Select(filter);
		}

		/// <summary>
		/// Takes the filter, and those below it, out of the tree; when one of them was selected,
		/// the view it filtered is selected.
		/// </summary>
		public void RemoveFilter(Filter filter)
		{
			var parent = filter.Parent ?? (object)filter.LogFile;
			var selected = false;
			for (var view = Selection as Filter; view != null; view = view.Parent)
				selected |= view == filter;
			(filter.Parent?.Filters ?? filter.LogFile.Filters).Remove(filter);
			RaiseFilterRemoved(filter);
			if (selected)
				Select(parent);
		}

		/// <summary>
		/// Whether the view, a log file or a filter, is still in the tree.
		/// </summary>
		public bool IsOpen(object view)
		{
			return view is Filter filter
				? (filter.Parent?.Filters ?? filter.LogFile.Filters).Contains(filter) && IsOpen(filter.Parent ?? (object)filter.LogFile)
				: TreeNodes.Children.Contains(view as LogFile);
		}

		private void RaiseFilterRemoved(Filter filter)
		{
			filter.Filters.ForEach(RaiseFilterRemoved);
			FilterRemoved?.Invoke(filter);
		}

		/// <summary>
		/// Makes the view, a log file or a filter, the one the user works on.
		/// </summary>
		public void Select(object view)
		{
			if (Equals(view, Selection))
				return;
			Selection = view;
			LogSelectionChanged?.Invoke(view as LogFile ?? (view as Filter)?.LogFile, view != null);
		}

		/// <summary>
		/// Gives the log a new name.
		/// </summary>
		public void Rename(LogFile logFile, string name)
		{
			logFile.Rename(name);
			NameChanged?.Invoke(logFile);
		}

		private void Load(LogFile logFile, bool reload)
		{
			logFile.Loading = true;
			logFile.LoadError = null;
			work.Add(() => Read(logFile, reload));
		}

		private void Read(LogFile logFile, bool reload)
		{
			var file = logFile.File;
			try
			{
				if (logFile is DatabaseLogFile source)
				{
					ReadSource(source, true);
					Raise(() => Loaded(logFile, reload, null));
					return;
				}
				logFile.Fetch?.Invoke();
				file.Refresh();
				if (!file.Exists)
					throw new LogFileLoadException("The file " + file.FullName + " does not exist.", 0, new FileNotFoundException(null, file.FullName));
				var length = Math.Min(file.Length, logFile.StopPosition);
				logFile.Configuration = logFile.Configuration ?? ChooseConfiguration(file);
				logFile.Parser = logFile.Configuration.CreateParser(file);
				// A reload that finds the file empty, as after a roll, keeps the log open.
				if (!ReadRange(logFile, file, logFile.StartPosition, length, out var lines) && (!reload || length > 0))
					throw new LogFileLoadException(Describe(ParseFailureReason.NoEntriesFound, file), lines, null);
				logFile.ReadPosition = length;
				Raise(() => Loaded(logFile, reload, null));
			}
			catch (Exception e) when (e is LogFileLoadException || e is IOException || e is UnauthorizedAccessException)
			{
				var error = e as LogFileLoadException
					?? new LogFileLoadException(e is UnauthorizedAccessException ? Describe(ParseFailureReason.Security, file) : e.Message, 0, e);
				Raise(() => Loaded(logFile, reload, error));
			}
		}

		/// <summary>
		/// Adds what the data source's reader reads: on a load, a new reader's first read, else the
		/// reader's next batch. What fails there is a load error.
		/// </summary>
		private bool ReadSource(DatabaseLogFile logFile, bool load)
		{
			List<LogEntry> entries;
			try
			{
				if (load)
				{
					logFile.Reader?.Dispose();
					logFile.Reader = logFile.CreateReader();
					(logFile.Reader as ITailChangedNotification)?.SetTailInitialValue(logFile.Tailing);
				}
				entries = (load ? logFile.Reader.InitializeRead(LogEntry.TemplateAlgorighm, logFile.File, 0, long.MaxValue) : logFile.Reader.NextBatch()) ?? new List<LogEntry>();
			}
			catch (Exception e)
			{
				throw new LogFileLoadException(logFile.Name + ": " + e.Message, 0, e);
			}
			var columns = logFile.Reader as IColumnManagement;
			Raise(() => AddBatch(logFile, columns, entries, 0, 0));
			return entries.Count > 0;
		}

		/// <summary>
		/// Reads the file from start to stop through the log's parser and adds the entries to the
		/// log, batch by batch; false when it found none. lines is the number of lines read.
		/// </summary>
		private bool ReadRange(LogFile logFile, FileInfo file, long start, long stop, out int lines)
		{
			var found = false;
			using (var reader = new TextLogReader(logFile.Parser, logFile.Encoding))
			{
				var batch = reader.InitializeRead(LogEntry.TemplateAlgorighm, file, start, stop);
				while (!logFile.Closed)
				{
					var entries = batch;
					found |= entries.Count > 0;
					var position = reader.ProgressPosition;
					Raise(() => AddBatch(logFile, logFile.Parser as IColumnManagement, entries, position, stop));
					if (!reader.HasNextBatch(stop))
						break;
					batch = reader.NextBatch();
				}
				lines = reader.LineNumber;
			}
			return found;
		}

		/// <summary>
		/// Shifts the log's dates by the offset; its filters, and the merges it is part of, take
		/// its entries again.
		/// </summary>
		public void SetTimeOffset(LogFile logFile, TimeSpan offset)
		{
			logFile.TimeOffset = offset;
			logFile.Filters.ForEach(f => f.Refresh());
			EndGridReload?.Invoke(logFile);
			foreach (var merge in TreeNodes.Children.OfType<LogFileInMemory>().Where(m => m.Sources.Any(s => s == logFile || (s as Filter)?.LogFile == logFile)).ToList())
				Reload(merge);
		}

		/// <summary>
		/// Turns tailing of the log on or off: while on, what is appended to its file is read
		/// every half second.
		/// </summary>
		public void SetTailing(LogFile logFile, bool tailing)
		{
			logFile.Tailing = tailing;
			((logFile as DatabaseLogFile)?.Reader as ITailChangedNotification)?.SetTailChanged(tailing);
			if (tailTimer == null)
			{
				tailTimer = new System.Windows.Forms.Timer { Interval = 500 };
				tailTimer.Tick += (s, e) => TailAll();
				tailTimer.Start();
			}
		}

		private System.Windows.Forms.Timer tailTimer;
		private readonly HashSet<LogFile> tailReads = new HashSet<LogFile>();

		private void TailAll()
		{
			foreach (var logFile in TreeNodes.Children.Where(l => l.Tailing && !l.Loading && tailReads.Add(l)).ToList())
				work.Add(() => Tail(logFile));
		}

		/// <summary>
		/// Reads what was appended to the log's file since the last read. A file that shrank was
		/// rolled over; a file that is gone stops the tail.
		/// </summary>
		private void Tail(LogFile logFile)
		{
			var file = logFile.File;
			try
			{
				logFile.Fetch?.Invoke();
				if (logFile is DatabaseLogFile source)
				{
					var added = ReadSource(source, false);
					Raise(() =>
					{
						tailReads.Remove(logFile);
						if (!logFile.Closed)
							EndTailLoad?.Invoke(logFile, added);
					});
					return;
				}
			}
			catch (Exception e) when (e is IOException || e is LogFileLoadException)
			{
				Raise(() =>
				{
					tailReads.Remove(logFile);
					logFile.Tailing = false;
					ReportException?.Invoke(e, false);
				});
				return;
			}
			file.Refresh();
			var length = file.Exists ? Math.Min(file.Length, logFile.StopPosition) : 0;
			var changed = false;
			if (file.Exists && length > logFile.ReadPosition)
				changed = ReadRange(logFile, file, logFile.ReadPosition, length, out _);
			Raise(() =>
			{
				tailReads.Remove(logFile);
				if (logFile.Closed)
					return;
				if (!file.Exists)
				{
					logFile.Tailing = false;
					ReportException?.Invoke(new LogFileLoadException("The file " + file.FullName + " was deleted, so it is no longer tailed.", 0, null), false);
				}
				else if (length < logFile.ReadPosition)
					RollDetected?.Invoke(file);
				else
				{
					logFile.ReadPosition = length;
					EndTailLoad?.Invoke(logFile, changed);
				}
			});
		}

		/// <summary>
		/// The first configuration whose parser reads one of the file's first lines; the default
		/// pattern's when none does.
		/// </summary>
		private static ParserConfiguration ChooseConfiguration(FileInfo file)
		{
			return RankConfigurations(file).FirstOrDefault(c => c.Value > 0).Key ?? new ParserConfiguration { Pattern = ParserSelector.DefaultPattern };
		}

		/// <summary>
		/// The known configurations with the number of the file's first lines that their parsers
		/// read as entries, the most first; of those that read as many, the one whose parser has more
		/// columns first. The sort keeps the order of equal ones.
		/// </summary>
		internal static List<KeyValuePair<ParserConfiguration, int>> RankConfigurations(FileInfo file)
		{
			var lines = File.ReadLines(file.FullName).Take(50).ToList();
			return ParserSelector.Configurations
				.Select(c => new { Configuration = c, Parser = c.CreateParser(file) })
				.Select(c => new { c.Configuration, Read = lines.Count(c.Parser.IsLogEntry), Columns = (c.Parser as IColumnManagement)?.GetSupportedTypes().Count ?? 0 })
				.OrderByDescending(c => c.Read).ThenByDescending(c => c.Columns)
				.Select(c => new KeyValuePair<ParserConfiguration, int>(c.Configuration, c.Read)).ToList();
		}

		internal static string Describe(ParseFailureReason reason, FileInfo file)
		{
			switch (reason)
			{
				case ParseFailureReason.NoEntriesFound:
					return "No log entries were found in " + file.FullName + ". The file may be empty, or its lines may not match any parser pattern.";
				case ParseFailureReason.NoMessages:
					return "The log entries in " + file.FullName + " have no messages.";
				case ParseFailureReason.AddOnNotInstalled:
					return "No add-on that opens " + file.Extension + " files is installed, so " + file.FullName + " cannot be opened.";
				default:
					return "You do not have permission to read " + file.FullName + ".";
			}
		}

		/// <summary>
		/// On the viewer's thread: adds the entries to the log as items, counts them and reports
		/// the batch and the progress.
		/// </summary>
		private void AddBatch(LogFile logFile, IColumnManagement columns, List<LogEntry> entries, long position, long length)
		{
			if (logFile.Closed)
				return;
			if (logFile.Items.Count == 0)
				logFile.Columns = columns?.GetSupportedTypes() ?? new List<FieldColumnInfo> { new FieldColumnInfo(ElementType.Message, true) };
			var items = new List<LogItem>(entries.Count);
			foreach (var entry in entries)
				items.Add(new LogItem(entry, logFile.Items.Count + items.Count) { LogFile = logFile });
			logFile.Items.AddRange(items);
			logFile.Counters.Count(items);
			logFile.Filters.ForEach(f => f.Add(items, tailReads.Contains(logFile)));
			foreach (var merge in TreeNodes.Children.OfType<LogFileInMemory>().Where(m => m.Sources.Any(s => s == logFile || (s as Filter)?.LogFile == logFile)).ToList())
			{
				Remerge(merge);
				EndGridReload?.Invoke(merge);
			}
			if (items.Count > 0)
				BatchAdded?.Invoke(logFile, items);
			LoadProgress?.Invoke(logFile, position, length);
		}

		private void Loaded(LogFile logFile, bool reload, LogFileLoadException error)
		{
			logFile.Loading = false;
			logFile.LoadError = error;
			if (logFile.Closed)
				return;
			if (reload)
				EndGridReload?.Invoke(logFile);
			FileLoaded?.Invoke(logFile, error == null);
			if (error != null)
				ReportException?.Invoke(error, false);
		}

		/// <summary>
		/// The open in-memory log with the given name, or null.
		/// </summary>
		public LogFile FindInMemoryLog(string name)
		{
			return TreeNodes.Children.Find(f => f.IsInMemory() && string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		private void Run()
		{
			foreach (var action in work.GetConsumingEnumerable())
			{
				try
				{
					action();
				}
				catch (Exception e)
				{
					Raise(() => ReportException?.Invoke(e, false));
				}
			}
		}

		/// <summary>
		/// Runs the action on the viewer's thread, unless the viewer has gone.
		/// </summary>
		private void Raise(Action action)
		{
			if (viewer.IsDisposed || viewer.IsFormClosing || !viewer.IsHandleCreated)
				return;
			try
			{
				viewer.BeginInvoke(action);
			}
			catch (InvalidOperationException)
			{
			}
		}
	}
}
