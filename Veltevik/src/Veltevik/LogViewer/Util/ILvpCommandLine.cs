namespace Veltevik.LogViewer.Util
{
	/// <summary>
	/// Interface for processing command line arguments
	/// </summary>
	public interface ILvpCommandLine
	{
		/// <summary>
		/// Restores the form back to its previous unmaximized state
		/// </summary>
		void RestoreWindow();

		/// <summary>
		/// Opens files and directories
		/// </summary>
		/// <param name="args">File or directories</param>
		/// <param name="processDirectories">Processes directories just like a file</param>
		void OpenFilesAndDirectories(string[] args, bool processDirectories);
	}
}
