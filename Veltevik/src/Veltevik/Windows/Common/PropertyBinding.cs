using System;

namespace Veltevik.Windows.Common
{
	/// <summary>
	/// Binds a settings page to a stored value: how to read it, its default, and how to write it.
	/// </summary>
	internal sealed class PropertyBinding<T>
	{
		private readonly Func<T> get;
		private readonly Func<T> getDefault;
		private readonly Action<T> set;

		internal PropertyBinding(Func<T> get, Func<T> getDefault, Action<T> set)
		{
			this.get = get;
			this.getDefault = getDefault;
			this.set = set;
		}

		internal T Get() => get();

		internal T GetDefault() => getDefault();

		internal void Set(T value) => set(value);
	}
}
