namespace Veltevik.Database
{
	/// <summary>
	/// Various flavors of database ORM providers we support. Adding more providers will require additional work.
	/// </summary>
	public enum DatabaseProvider
	{
		/// <summary>
		/// Can't determine which provider we are using.
		/// </summary>
		Unknown,
		/// <summary>
		/// Microsoft SQL Server
		/// </summary>
		SqlServer,
		/// <summary>
		/// MySQL
		/// </summary>
		MySql,
		/// <summary>
		/// Oracle
		/// </summary>
		Oracle,
		/// <summary>
		/// SQLite
		/// </summary>
		SqLite,
		/// <summary>
		/// Postgres
		/// </summary>
		PostgreSql,
		/// <summary>
		/// OLE DB
		/// </summary>
		OleDb,
		/// <summary>
		/// ODBC
		/// </summary>
		Odbc
	}
}
