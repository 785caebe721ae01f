/*
 * Holds a Rectangle's edges as read-only fields; Right and Bottom are X plus Width and Y plus
 * Height.
 */
using System.Drawing;

namespace Ui.Extensions
{
	internal readonly struct RectEdges
	{
		public readonly int Left;
		public readonly int Top;
		public readonly int Right;
		public readonly int Bottom;

		private RectEdges( int left, int top, int right, int bottom )
		{
			this.Left = left;
			this.Top = top;
			this.Right = right;
			this.Bottom = bottom;
		}

		public RectEdges( Rectangle rect )
			: this( rect.Left, rect.Top, rect.Right, rect.Bottom )
		{
		}
	}
}
