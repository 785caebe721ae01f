namespace Veltevik.LogViewer.Viewer.Basic
{
	/// <summary>
	/// A setting for how often the application should check for updates.
	/// </summary>
	public enum AppUpdateFrequency
	{
		/// <summary>
		/// Check rarely.
		/// </summary>
		Low,

		/// <summary>
		/// Check less.
		/// </summary>
		Medium,

		/// <summary>
		/// Check more.
		/// </summary>
		High,

		/// <summary>
		/// Check more often whenever application is opened.
		/// </summary>
		VeryHigh
	}
}
