namespace ConfigLoading
{
	/// <summary>
	/// An entry parsed by a config loader.
	/// </summary>
	internal sealed class ConfigEntry
	{
	}
}
