using System;
using System.Threading;
using System.Windows.Forms;
using Veltevik.LogViewer.Util;

namespace Veltevik.LogViewer
{
	internal static class Program
	{
		/// <summary>
		/// Opens the main window with the files and folders named on the command line.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			// Exceptions of the window thread are shown and the program goes on; others end it.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ThreadException += (s, e) => ReportingService.Report(e.Exception, false);
			AppDomain.CurrentDomain.UnhandledException += (s, e) => ReportingService.Report((Exception)e.ExceptionObject, true);
			WindowsFormsSynchronizationContext.AutoInstall = false;
			SynchronizationContext.SetSynchronizationContext(new ReportingContext());
			using (var viewer = new Viewer.LogViewer())
			{
				if (!viewer.SetupWorkspace())
					return;
				((ILvpCommandLine)viewer).OpenFilesAndDirectories(args, true);
				Application.Run(viewer);
			}
		}

		/// <summary>
		/// The window thread's context, whose posted work (the rest of an async handler) hands
		/// what it throws to Application.ThreadException; Mono's own drops it.
		/// </summary>
		private sealed class ReportingContext : SynchronizationContext
		{
			private readonly SynchronizationContext window = new WindowsFormsSynchronizationContext();

			public override void Post(SendOrPostCallback d, object state)
			{
				window.Post(s =>
				{
					try
					{
						d(s);
					}
					catch (Exception e)
					{
						Application.OnThreadException(e);
					}
				}, state);
			}

			public override void Send(SendOrPostCallback d, object state)
			{
				window.Send(d, state);
			}

			public override SynchronizationContext CreateCopy()
			{
				return this;
			}
		}
	}
}
