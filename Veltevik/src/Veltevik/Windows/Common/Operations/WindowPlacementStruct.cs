using System;

namespace Veltevik.Windows.Common.Operations
{
	/// <summary>
	/// WINDOWPLACEMENT structure.
	/// </summary>
	[Serializable]
	public struct WindowPlacementStruct
	{
		/// <summary>
		/// Length of entire struct in bytes.
		/// </summary>
		public int length;
		/// <summary>
		/// Misc flags.
		/// </summary>
		public int flags;
		/// <summary>
		/// Visibility and z-order.
		/// </summary>
		public int showCmd;
		/// <summary>
		/// Position of minimized window.
		/// </summary>
		public PointStruct minPosition;
		/// <summary>
		/// Position of maximized window.
		/// </summary>
		public PointStruct maxPosition;
		/// <summary>
		/// Position of unmaximized window.
		/// </summary>
		public RectStruct normalPosition;
	}
}
