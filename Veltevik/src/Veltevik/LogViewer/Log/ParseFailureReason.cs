/*
 * Lists the reasons a log parse can fail, for internal use.
 */
namespace Veltevik.LogViewer.Log
{
	internal enum ParseFailureReason
	{
		/// <summary>
		/// Numbering starts at one, so the default value zero matches no member.
		/// </summary>
		NoEntriesFound = 1,
		NoMessages,
		AddOnNotInstalled,
		Security
	}
}
