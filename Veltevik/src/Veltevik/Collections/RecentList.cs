using System.Collections.Generic;

namespace Veltevik.Collections
{
	/// <summary>
	/// The most recent items, up to a fixed number; adding past it drops the oldest.
	/// </summary>
	internal sealed class RecentList<T>
	{
		private readonly int capacity;
		private readonly List<T> items = new List<T>();

		internal RecentList(int capacity)
		{
			this.capacity = capacity;
		}

		/// <summary>
		/// The items, the newest first.
		/// </summary>
		internal IReadOnlyList<T> Items => items;

		/// <summary>
		/// Makes the item the newest; one equal to it that was there goes.
		/// </summary>
		internal void Add(T item)
		{
			items.Remove(item);
			items.Insert(0, item);
			if (items.Count > capacity)
				items.RemoveAt(capacity);
		}

		internal void Remove(T item)
		{
			items.Remove(item);
		}
	}
}
