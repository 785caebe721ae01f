namespace Veltevik.Security
{
	/// <summary>
	/// Represents different encryption options for serialization.
	/// </summary>
	internal enum SerializationEncryptionType : short
	{
		/// <summary>
		/// No encryption. Plain text data, protected only by NTFS folder permissions only.
		/// </summary>
		None,

		/// <summary>
		/// Windows per-user encryption. Can be read/written only by the same user that wrote it, and only on the same machine.
		/// </summary>
		User,

		/// <summary>
		/// Global encryption. Can be read/written by anyone, anywhere.
		/// </summary>
		Global
	}
}
