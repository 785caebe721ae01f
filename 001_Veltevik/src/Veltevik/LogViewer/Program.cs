using System;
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
			using (var viewer = new Viewer.LogViewer())
			{
				if (!viewer.SetupWorkspace())
					return;
				((ILvpCommandLine)viewer).OpenFilesAndDirectories(args, true);
				Application.Run(viewer);
			}
		}
	}
}
