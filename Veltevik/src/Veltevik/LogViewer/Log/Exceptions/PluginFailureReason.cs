namespace Veltevik.LogViewer.Log.Exceptions
{
	/// <summary>
	/// Represents the various reasons there is an exception loading a plugin.
	/// </summary>
	internal enum PluginFailureReason
	{
		/// <summary>
		/// A generic reason.
		/// </summary>
		Generic,

		/// <summary>
		/// The plugin class or assembly has not been found.
		/// </summary>
		NotFound,
	}
}
