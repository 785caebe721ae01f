namespace Veltevik.FileSystem.Remote
{
	/// <summary>
	///     Represents a response to a file problem.
	/// </summary>
	public enum ProblemReaction
	{
		/// <summary>
		///     The operation will be canceled.
		/// </summary>
		Cancel = 1,
		/// <summary>
		///     The operation will fail.
		/// </summary>
		Fail = 2,
		/// <summary>
		///     The operation will be continued without processing the <see cref="T:Veltevik.FileSystem.Remote.SftpFileTransfer" />.
		/// </summary>
		Skip = 4,
		/// <summary>
		///     Retry the action.
		/// </summary>
		Retry = 8,
		/// <summary>
		///     Overwrite file on the destination.
		/// </summary>
		Overwrite = 16, // 0x00000010
		/// <summary>
		///     The operation will be continued with renamed <see cref="T:Veltevik.FileSystem.Remote.SftpFileTransfer" />.
		/// </summary>
		Rename = 32, // 0x00000020
		/// <summary>
		///     The operation will be continued using resume capabilities.
		/// </summary>
		Resume = 64, // 0x00000040
		/// <summary>
		///     Follow a link.
		/// </summary>
		FollowLink = 128, // 0x00000080
	}
}
