using System;
using System.Windows.Forms;
using Veltevik.LogViewer.Log;

namespace LogViewer.Dialogs
{
	/// <summary>
	/// The part of the properties dialog that shows one kind of log source: the log's name, which
	/// the user can change, and what is known about its source.
	/// </summary>
	internal abstract class LogPropertiesControl : UserControl
	{
		private readonly TextBox name = new TextBox { Dock = DockStyle.Top };
		private readonly Label details = new Label { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(0, 8, 0, 0) };

		protected LogPropertiesControl()
		{
			Controls.Add(details);
			Controls.Add(name);
			Controls.Add(new Label { Text = "Name:", Dock = DockStyle.Top, AutoSize = true });
		}

		/// <summary>
		/// The name as the user left it.
		/// </summary>
		public string LogFileName => name.Text;

		protected void Show(LogFile logFile, string source)
		{
			name.Text = logFile?.Name ?? string.Empty;
			details.Text = logFile == null ? string.Empty : source + Environment.NewLine + "Entries: " + logFile.Items.Count;
		}
	}

	internal sealed class LogFilePropertiesControl : LogPropertiesControl
	{
		private Action openSettings;

		public void LoadLogFile(DatabaseLogFileSource logFile, Action openSettings)
		{
			this.openSettings = openSettings;
			logFile?.File.Refresh();
			Show(logFile, logFile == null ? null : "File: " + logFile.File.FullName + Environment.NewLine + "Size: " + (logFile.File.Exists ? logFile.File.Length : 0) + " bytes");
		}
	}

	internal sealed class InMemoryPropertiesControl : LogPropertiesControl
	{
		private LogFileInMemory logFile;

		/// <summary>
		/// True once the user has deleted the in-memory log's content.
		/// </summary>
		public bool FileDeleted { get; set; }

		public void LoadLogFile(LogFileInMemory logFile)
		{
			this.logFile = logFile;
			Show(logFile, "In memory");
		}

		/// <summary>
		/// Applies what the user changed besides the name.
		/// </summary>
		public void ApplyChanges()
		{
			if (FileDeleted)
				logFile?.Items.Clear();
		}
	}

	internal sealed class DatabasePropertiesControl : LogPropertiesControl
	{
		public void LoadLogFile(DatabaseLogFile logFile)
		{
			Show(logFile, "Database");
		}
	}
}
