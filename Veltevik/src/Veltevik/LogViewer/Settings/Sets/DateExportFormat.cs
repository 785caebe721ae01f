namespace Veltevik.LogViewer.Settings.Sets
{
	/// <summary>
	/// How a command's {Date} token writes dates.
	/// </summary>
	internal sealed class DateExportFormat
	{
		internal const string DefaultFormat = "yyyy-MM-dd HH:mm:ss.fff";

		private DateExportFormat(string format)
		{
			Format = format;
		}

		public string Format { get; }

		/// <summary>
		/// The format used when a command sets none.
		/// </summary>
		internal static DateExportFormat GetValues()
		{
			return new DateExportFormat(DefaultFormat);
		}
	}
}
