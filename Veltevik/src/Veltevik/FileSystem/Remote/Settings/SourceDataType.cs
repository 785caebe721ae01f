namespace Veltevik.FileSystem.Remote.Settings
{
	/// <summary>
	/// Represents data types for columns in a <see cref="LogTable"/>
	/// </summary>
	public enum SourceDataType
	{

		/// <summary>
		/// A string.
		/// </summary>
		String,

		/// <summary>
		/// A time stamp.
		/// </summary>
		Timestamp,

		/// <summary>
		/// An integer (4 bytes).
		/// </summary>
		Integer,

		/// <summary>
		/// A small integer (0 to 65,535, a 2 byte integer).
		/// </summary>
		SmallInteger,

		/// <summary>
		/// A big integer (0 to 18,446,744,073,709,551,615, an 8 byte integer).
		/// </summary>
		BigInteger,

		/// <summary>
		/// A decimal.
		/// </summary>
		Decimal,
	}
}
