using System.Collections.Generic;

namespace Fonts
{
	/// <summary>
	/// The most recent items, up to a fixed number; adding past it drops the oldest.
	/// </summary>
	internal sealed class art<T>
	{
		private readonly int capacity;
		private readonly LinkedList<T> items = new LinkedList<T>();

		internal art(int capacity)
		{
			this.capacity = capacity;
		}
	}
}
