namespace Veltevik.FileSystem.Remote.Settings
{
	/// <summary>
	/// A column of a data source's table: its name, the entry field it fills and its type.
	/// </summary>
	public sealed class LogTableColumn
	{
		public string Name { get; set; }

		public string Field { get; set; }

		public SourceDataType Type { get; set; }
	}
}
