using CommandSettingsUi;

namespace Veltevik.LogViewer.Settings.Sets
{
	/// <summary>
	/// A command the user has set up to run on log files: a program with its arguments, when it
	/// runs (on demand, when a file whose name matches opens, or on its hot key) and what is done
	/// after it ran.
	/// </summary>
	public sealed class CommandDetail
	{
		public CommandDetail()
		{
		}

		internal CommandDetail(string name, string program, string arguments, bool runAsAdmin, bool prompt, byte commandType,
			string fileNamePattern, bool isRegEx, byte action, string actionArguments, string runDirectory, DateExportFormat dateFormat)
		{
			Name = name;
			Program = program;
			Arguments = arguments;
			RunAsAdmin = runAsAdmin;
			Prompt = prompt;
			CommandType = commandType;
			FileNamePattern = fileNamePattern;
			IsRegEx = isRegEx;
			ActionValue = action;
			ActionArguments = actionArguments;
			RunDirectory = runDirectory;
			DateFormat = dateFormat?.Format;
		}

		public string Name { get; set; }

		public string Program { get; set; }

		/// <summary>
		/// The command line's arguments, with {Token} parts for the values of the file and entry.
		/// </summary>
		public string Arguments { get; set; }

		public bool RunAsAdmin { get; set; }

		/// <summary>
		/// Whether the user is asked before the command runs.
		/// </summary>
		public bool Prompt { get; set; }

		public byte CommandType { get; set; }

		/// <summary>
		/// For an open action, the names of the files that run it: a wildcard or a regular
		/// expression.
		/// </summary>
		public string FileNamePattern { get; set; }

		public bool IsRegEx { get; set; }

		public byte ActionValue { get; set; } = (byte)CommandFlags.None;

		/// <summary>
		/// The file to open after the command ran, or the workspace to open.
		/// </summary>
		public string ActionArguments { get; set; }

		public string RunDirectory { get; set; }

		/// <summary>
		/// The format of the {Date} token, or null for the default.
		/// </summary>
		public string DateFormat { get; set; }

		internal CommandMode Mode => (CommandMode)CommandType;

		internal CommandFlags Action => (CommandFlags)ActionValue;

		public override string ToString()
		{
			return Name;
		}
	}
}
