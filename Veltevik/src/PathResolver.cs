using System;
using System.ComponentModel;
using System.Diagnostics;
using Veltevik.Windows.Common.Controls;

/// <summary>
/// Resolves the paths and addresses the program hands to the system.
/// </summary>
internal static class PathResolver
{
	/// <summary>
	/// The path with its %VARIABLE% parts replaced by the environment's values.
	/// </summary>
	internal static string MergeEnvironmentVariablesInPath(string path)
	{
		return Environment.ExpandEnvironmentVariables(path ?? string.Empty);
	}

	/// <summary>
	/// Opens the address or file with the system's default program, or starts the program with
	/// the arguments; false, with the reason given to the program's message, when it cannot.
	/// </summary>
	internal static bool OpenUrl(string url, string arguments = null)
	{
		try
		{
			Process.Start(url, arguments ?? string.Empty);
			return true;
		}
		catch (Exception e) when (e is Win32Exception || e is InvalidOperationException || e is System.IO.FileNotFoundException)
		{
			MessageDialog.Show(null, "Unable to open " + url + ": " + e.Message, "Open", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
			return false;
		}
	}
}
