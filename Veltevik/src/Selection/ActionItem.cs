using System;

namespace Selection
{
	/// <summary>
	/// A list item that shows its text and runs its action with its tag when chosen.
	/// </summary>
	internal sealed class ActionItem<T>
	{
		private readonly string text;

		internal ActionItem(string text, Action<T> action, T tag)
		{
			this.text = text;
			Action = action;
			Tag = tag;
		}

		public Action<T> Action { get; }

		public T Tag { get; }

		public override string ToString()
		{
			return text;
		}
	}
}
