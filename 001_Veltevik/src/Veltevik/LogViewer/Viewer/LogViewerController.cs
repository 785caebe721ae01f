using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Veltevik.LogViewer.Log;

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
			Disposed = true;
		}

		/// <summary>
		/// The open in-memory log with the given name, or null.
		/// </summary>
		public LogFile cpk(string name)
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
