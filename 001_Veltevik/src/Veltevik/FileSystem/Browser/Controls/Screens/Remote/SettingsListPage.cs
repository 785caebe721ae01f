using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Configuration2;
using Veltevik.Windows.Common;

namespace Veltevik.FileSystem.Browser.Controls.Screens.Remote
{
	/// <summary>
	/// A settings page that shows a stored list and lets the user remove entries from it. The
	/// list is read by Initialize and written by Apply.
	/// </summary>
	internal abstract class SettingsListPage<T> : UserControl, IConfigurable
	{
		private readonly ListBox list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
		private PropertyBinding<List<T>> binding;
		private List<T> items = new List<T>();
		private bool changed;

		protected SettingsListPage()
		{
			var remove = new Button { Text = "Remove", Dock = DockStyle.Bottom };
			remove.Click += (s, e) =>
			{
				if (list.SelectedIndex < 0)
					return;
				items.RemoveAt(list.SelectedIndex);
				changed = true;
				Show(items);
			};
			Controls.Add(list);
			Controls.Add(remove);
		}

		internal void Load(PropertyBinding<List<T>> binding)
		{
			this.binding = binding;
		}

		public void Initialize()
		{
			items = binding.Get();
			changed = false;
			Show(items);
		}

		public void Apply()
		{
			binding.Set(new List<T>(items));
			changed = false;
		}

		public void Save()
		{
			Apply();
		}

		public bool HasChanges()
		{
			return changed;
		}

		public void Reset()
		{
			items = binding.GetDefault();
			changed = true;
			Show(items);
		}

		private void Show(List<T> values)
		{
			list.Items.Clear();
			foreach (var value in values)
				list.Items.Add(value);
		}
	}

	internal sealed class RemoteServerSettings : SettingsListPage<RemoteServerSetting> { }

	internal sealed class DatastoreSettings : SettingsListPage<RemoteServerSetting> { }

	internal sealed class NetworkSharesPage : SettingsListPage<Veltevik.FileSystem.Util.LocalServerSetting> { }

	internal sealed class OpenWithPage : SettingsListPage<string>
	{
		internal string HelpUri { get; private set; }

		internal void Load(PropertyBinding<List<string>> binding, string helpUri)
		{
			Load(binding);
			HelpUri = helpUri;
		}
	}
}
