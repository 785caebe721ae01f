namespace ConfigLoading
{
	/// <summary>
	/// The outcome of parsing a config entry.
	/// </summary>
	internal sealed class ParseResult
	{
	}
}
