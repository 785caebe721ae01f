using Veltevik.LogViewer.Common;

namespace Veltevik.LogViewer.Log
{
	/// <summary>
	/// The memory manager the viewer's readers build their entries with: entries start with no
	/// strings allocated and grow as they are parsed.
	/// </summary>
	internal sealed class LogMemoryManager : ILogMem
	{
		public byte RecommendedSize => 0;
	}
}
