/*
 * Gives a settings screen an editable list of stored entries with Add, Edit and Remove buttons.
 * Load must set the binding before Initialize reads the list. The buttons and a double-click route
 * through Change, which calls a subclass's Edit to open an EntryEditor and marks the page changed.
 * Apply writes a copy of the working list back through the binding. The subclasses below differ
 * only in the fields their editor asks for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Configuration;
using Veltevik.Database;
using Veltevik.FileSystem.Remote;
using Veltevik.FileSystem.Remote.Settings;
using Veltevik.Windows.Common;
using Veltevik.Windows.Common.Controls;

namespace Veltevik.FileSystem.Browser.Controls.Screens.Remote
{
	/// <summary>
	/// A settings page that shows a stored list and lets the user add, edit and remove its
	/// entries. The list is read by Initialize and written by Apply.
	/// </summary>
	internal abstract class SettingsListPage<T> : UserControl, IConfigurable where T : class
	{
		/// <summary>
		/// Shows each entry by its ToString text.
		/// </summary>
		private readonly ListBox list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
		private PropertyBinding<List<T>> binding;
		private List<T> items = new List<T>();
		/// <summary>
		/// True after any add, edit, remove or Reset, until Initialize or Apply runs.
		/// </summary>
		private bool changed;

		protected SettingsListPage()
		{
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
			foreach (var name in new[] { "Add", "Edit", "Remove" })
			{
				var button = new Button { Name = "btn" + name, Text = name };
				// Each iteration's own name is captured, so every button passes its own command.
				button.Click += (s, e) => Change(name);
				buttons.Controls.Add(button);
			}
			list.DoubleClick += (s, e) => Change("Edit");
			Controls.Add(list);
			Controls.Add(buttons);
		}

		/// <summary>
		/// Asks for the entry's fields, starting from entry or, for a new one, from null; the
		/// entry with the answers, or null when the editor was cancelled.
		/// </summary>
		protected abstract T Edit(T entry);

		private void Change(string command)
		{
			var index = list.SelectedIndex;
			// Edit and Remove need a selected row; Add works with none.
			if (command != "Add" && index < 0)
				return;
			if (command == "Remove")
				items.RemoveAt(index);
			else
			{
				var entry = Edit(command == "Add" ? null : items[index]);
				// A cancelled editor leaves the list and the changed flag as they were.
				if (entry == null)
					return;
				if (command == "Add")
					items.Add(entry);
				else
					items[index] = entry;
			}
			changed = true;
			// Rebuilding the list clears its items, and the selection with them.
			Show(items);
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
			// A new list is handed over, though the entries in it are the same objects.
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
			// Defaults count as a change, so they are stored only once Apply or Save runs.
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

	internal sealed class RemoteServerSettings : SettingsListPage<RemoteServerSetting>
	{
		protected override RemoteServerSetting Edit(RemoteServerSetting entry)
		{
			// A new entry starts as SFTP on port 22.
			entry = entry ?? new RemoteServerSetting { ServerType = ServerType.SFtp, Port = 22 };
			using (var editor = new EntryEditor("Remote Server"))
			{
				var name = editor.Field("Name", entry.Name, true);
				var protocol = editor.Choice("Protocol", entry.ServerType, ServerType.SFtp, ServerType.Scp, ServerType.Ftp, ServerType.Https);
				var host = editor.Field("Host", entry.Host, true);
				// Port is raised to at least 1 because NumericUpDown rejects a Value below its
				// Minimum.
				var port = editor.Add("Port", new NumericUpDown { Minimum = 1, Maximum = 65535, Value = Math.Max(1, entry.Port) });
				var user = editor.Field("User", entry.User);
				var password = editor.Field("Password", entry.Password, password: true);
				var keyFile = editor.Field("Key File", entry.KeyFile);
				var fingerprint = editor.Field("Host Key Fingerprint", entry.KeyInfo.ServerFingerprint);
				var folder = editor.Field("Start Folder", entry.StartFolder);
				// On cancel nothing has been written, so an existing entry keeps its old values.
				if (!editor.Ask(this))
					return null;
				entry.Name = name.Text;
				entry.ServerType = (ServerType)protocol.SelectedItem;
				entry.Host = host.Text;
				entry.Port = (int)port.Value;
				entry.User = user.Text;
				entry.Password = password.Text;
				entry.KeyFile = keyFile.Text;
				entry.KeyInfo.ServerFingerprint = fingerprint.Text;
				entry.StartFolder = folder.Text;
				return entry;
			}
		}
	}

	internal sealed class DatastoreSettings : SettingsListPage<RemoteServerSetting>
	{
		protected override RemoteServerSetting Edit(RemoteServerSetting entry)
		{
			entry = entry ?? new RemoteServerSetting { ServerType = ServerType.Database, Provider = DatabaseProvider.PostgreSql };
			using (var editor = new EntryEditor("Data Source"))
			{
				var name = editor.Field("Name", entry.Name, true);
				// Any type other than Etw is offered as Database, so saving turns it into
				// Database.
				var kind = editor.Choice("Kind", entry.ServerType == ServerType.Etw ? ServerType.Etw : ServerType.Database, ServerType.Database, ServerType.Etw);
				var provider = editor.Choice("Provider", entry.Provider, Enum.GetValues(typeof(DatabaseProvider)).Cast<object>().ToArray());
				var connection = editor.Field("Connection String", entry.ConnectionString);
				var table = editor.Field("Table", entry.Table);
				var grid = editor.Add("Columns", new DataGridView { Height = 140, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill });
				grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Column" });
				grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Field" });
				grid.Columns.Add(new DataGridViewComboBoxColumn { HeaderText = "Type", DataSource = Enum.GetValues(typeof(SourceDataType)), ValueType = typeof(SourceDataType) });
				foreach (var column in entry.Columns)
					grid.Rows.Add(column.Name, column.Field, column.Type);
				if (!editor.Ask(this))
					return null;
				entry.Name = name.Text;
				entry.ServerType = (ServerType)kind.SelectedItem;
				entry.Provider = (DatabaseProvider)provider.SelectedItem;
				entry.ConnectionString = connection.Text;
				entry.Table = table.Text;
				// Rows with an empty column name, such as the grid's new-row line, are dropped. A
				// Type cell holding text is parsed by name, and an empty one becomes String.
				entry.Columns = grid.Rows.Cast<DataGridViewRow>().Where(r => !string.IsNullOrEmpty(r.Cells[0].Value as string))
					.Select(r => new LogTableColumn { Name = (string)r.Cells[0].Value, Field = (string)r.Cells[1].Value,
						Type = r.Cells[2].Value is string type ? (SourceDataType)Enum.Parse(typeof(SourceDataType), type) : (SourceDataType)(r.Cells[2].Value ?? SourceDataType.String) }).ToList();
				return entry;
			}
		}
	}

	internal sealed class NetworkSharesPage : SettingsListPage<Veltevik.FileSystem.Util.LocalServerSetting>
	{
		protected override Util.LocalServerSetting Edit(Util.LocalServerSetting entry)
		{
			entry = entry ?? new Util.LocalServerSetting();
			using (var editor = new EntryEditor("Network Share"))
			{
				var name = editor.Field("Name", entry.Name, true);
				var path = editor.Field("Path", entry.Path, true);
				if (!editor.Ask(this))
					return null;
				entry.Name = name.Text;
				entry.Path = path.Text;
				return entry;
			}
		}
	}

	internal sealed class OpenWithPage : SettingsListPage<string>
	{
		internal void Load(PropertyBinding<List<string>> binding, string helpUri)
		{
			// Adds a help link docked at the top of the page.
			Load(binding);
			var help = new HelpLinkControl { Caption = "Help", Dock = DockStyle.Top };
			help.OpenTopic(helpUri, false);
			Controls.Add(help);
		}

		protected override string Edit(string entry)
		{
			using (var editor = new EntryEditor("Open With Application"))
			{
				var program = editor.Field("Program", entry, true);
				// Returns the typed program text, or null when the editor is cancelled.
				return editor.Ask(this) ? program.Text : null;
			}
		}
	}
}
