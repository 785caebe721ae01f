namespace Fonts
{
	/// <summary>
	/// The most recent items, up to a fixed number; adding past it drops the oldest.
	/// </summary>
	internal sealed class art<T>
	{
		private readonly int capacity;

		internal art(int capacity)
		{
			this.capacity = capacity;
		}
	}
}
