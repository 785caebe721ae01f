namespace Veltevik.LogViewer.Util.Syntax
{
	/// <summary>
	///     Represents the various options of syntax formatting.
	/// </summary>
	public enum SyntaxType
	{
		/// <summary>
		/// Numbers is 0 and so is the default value of the enum.
		/// </summary>
		Numbers,
		Unformatted,
		Xml,
		Json
	}
}
