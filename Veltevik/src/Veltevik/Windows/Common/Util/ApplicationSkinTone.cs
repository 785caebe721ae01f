namespace Veltevik.Windows.Common.Util
{
	/// <summary>
	/// Represents the application's skin tone.
	/// </summary>
	public enum ApplicationSkinTone
	{
		/// <summary>
		/// A light color scheme.
		/// </summary>
		Light,
		/// <summary>
		/// A gray color scheme.
		/// </summary>
		Gray,
		/// <summary>
		/// A dark color scheme.
		/// </summary>
		Dark
	}
}
