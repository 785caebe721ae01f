namespace Veltevik.LogViewer.Viewer
{
	/// <summary>
	/// An entry of the main window's recent cache: a file opened before.
	/// </summary>
	internal sealed class RecentFile
	{
		internal RecentFile(string path)
		{
			Path = path;
		}

		public string Path { get; }

		public override bool Equals(object obj)
		{
			return obj is RecentFile other && string.Equals(other.Path, Path, System.StringComparison.OrdinalIgnoreCase);
		}

		public override int GetHashCode()
		{
			return Path.ToUpperInvariant().GetHashCode();
		}
	}
}
