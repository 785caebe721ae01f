using System;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Veltevik.LogViewer.Settings;
using Veltevik.Windows.Common.Controls;

namespace Veltevik.LogViewer.Viewer.Basic
{
	/// <summary>
	/// The program's version and its check for updates, behind the Check for Updates button: the
	/// update address gives the latest version on its first line and where to get it on its
	/// second.
	/// </summary>
	internal sealed class VersionManagement : IDisposable
	{
		private readonly LogViewer viewer;
		private readonly BarButtonItem checkForUpdates;

		internal VersionManagement(LogViewer viewer, BarButtonItem checkForUpdates)
		{
			this.viewer = viewer;
			this.checkForUpdates = checkForUpdates;
		}

		internal static Version Current => Assembly.GetExecutingAssembly().GetName().Version;

		/// <summary>
		/// The time between checks that run by themselves at start, for the frequency.
		/// </summary>
		internal static TimeSpan Interval(AppUpdateFrequency frequency)
		{
			return frequency == AppUpdateFrequency.VeryHigh ? TimeSpan.Zero
				: frequency == AppUpdateFrequency.High ? TimeSpan.FromDays(1)
				: frequency == AppUpdateFrequency.Medium ? TimeSpan.FromDays(7)
				: TimeSpan.FromDays(30);
		}

		/// <summary>
		/// At start: checks when the frequency's time has passed since the last check, saying
		/// something only when a newer version exists.
		/// </summary>
		internal void CheckWhenDue()
		{
			var options = AppSettings.Current.Options;
			if (DateTime.Now - options.LastUpdateCheck >= Interval(options.UpdateFrequency))
				Check(true);
		}

		/// <summary>
		/// Asks the update address for the latest version and says whether the program is up to
		/// date; a newer version's address is opened if the user wants. Quietly, only a newer
		/// version is told of.
		/// </summary>
		internal void Check(bool quiet)
		{
			var options = AppSettings.Current.Options;
			string[] latest;
			try
			{
				using (var client = new WebClient())
					latest = client.DownloadString(options.UpdateAddress).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			}
			catch (WebException e)
			{
				if (!quiet)
					MessageDialog.Show(viewer, "Unable to check for updates at " + options.UpdateAddress + ": " + e.Message, checkForUpdates.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			options.LastUpdateCheck = DateTime.Now;
			AppSettings.Save();
			if (latest.Length == 0 || !Version.TryParse(latest[0].Trim(), out var version) || version <= Current)
			{
				if (!quiet)
					MessageDialog.Show(viewer, "The program is up to date (version " + Current + ").", checkForUpdates.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			var address = latest.Length > 1 ? latest[1].Trim() : options.UpdateAddress;
			if (MessageDialog.Show(viewer, "Version " + version + " is available at " + address + ". Open it?", checkForUpdates.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
				PathResolver.OpenUrl(address);
		}

		public void Dispose()
		{
		}
	}
}
