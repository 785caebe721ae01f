/*
 * Holds a rectangle as its four edges, in the left, top, right, bottom order of RECT.
 */
using System;

namespace Veltevik.Windows.Common.Operations
{
	/// <summary>
	/// RECT structure.
	/// </summary>
	[Serializable]
	public struct RectStruct
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}
}
