namespace Veltevik.Collections
{
	/// <summary>
	/// A pair of strings, such as a caption and the address it links to.
	/// </summary>
	public sealed class Kvp
	{
		public Kvp(string key, string value)
		{
			Key = key;
			Value = value;
		}

		public string Key { get; }

		public string Value { get; }
	}
}
