/*
 * Edits a parser configuration in a dialog whose preview shows how the current fields read the
 * first lines of a log file. The constructor fills the fields from the configuration, makes every
 * field change redraw the preview, and draws it once. Each redraw and OK build a fresh
 * configuration from the fields through Edited. Only OK copies the fields into Configuration, and
 * only when the pattern has no unknown element. Adding a culture saves it to the shared settings
 * at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Veltevik.LogViewer.Common;
using Veltevik.LogViewer.Controls;
using Veltevik.LogViewer.Settings;

namespace Veltevik.LogViewer.LogParsers
{
	/// <summary>
	/// Edits a parser configuration: the parser, its conversion pattern (one of those offered or
	/// the user's), date format, culture and date override; the preview shows the file's first
	/// lines read with it.
	/// </summary>
	internal sealed class ParserEditorForm : XtraForm
	{
		/// <summary>
		/// Stands for the built-in pattern parser in the parser list: Edited turns it into a null
		/// ParserType, and a null ParserType selects it again.
		/// </summary>
		private const string PatternParserName = "Conversion pattern";

		private readonly FileInfo file;
		private readonly ComboBoxEdit cboParser = new ComboBoxEdit { Name = "cboParser" };
		private readonly ComboBoxEdit cboPattern = new ComboBoxEdit { Name = "cboPattern" };
		private readonly TextEdit txtDateFormat = new TextEdit { Name = "txtDateFormat" };
		private readonly ComboBoxEdit cboCulture = new ComboBoxEdit { Name = "cboCulture" };
		private readonly ComboBoxEdit cboDateOverride = new ComboBoxEdit { Name = "cboDateOverride" };
		private readonly MemoEdit txtPreview = new MemoEdit { Name = "txtPreview", ReadOnly = true, WordWrap = false, Dock = DockStyle.Fill };
		private readonly DXErrorProvider errors = new DXErrorProvider();

		internal ParserEditorForm(string title, ParserConfiguration configuration, FileInfo file, IEnumerable<string> patterns)
		{
			Configuration = configuration;
			this.file = file;
			Text = title;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(640, 420);
			cboParser.Properties.Items.Add(PatternParserName);
			// Each loaded add-on that implements ILogParser is listed by its type's full name, the
			// same string Edited stores as ParserType.
			cboParser.Properties.Items.AddRange(Plugins.AddOnLoader.AddOns.OfType<ILogParser>().Select(p => p.GetType().FullName).ToArray());
			cboParser.SelectedItem = configuration.ParserType ?? PatternParserName;
			cboPattern.Properties.Items.AddRange(patterns.ToArray());
			cboPattern.Text = configuration.Pattern;
			txtDateFormat.Text = configuration.DateFormat;
			cboCulture.Properties.Items.Add(string.Empty);
			cboCulture.Properties.Items.AddRange(AppSettings.Current.Cultures.ToArray());
			cboCulture.Text = configuration.Culture;
			cboDateOverride.Properties.Items.AddRange(Enum.GetNames(typeof(DateOverrideType)));
			cboDateOverride.SelectedItem = configuration.DateOverride.ToString();
			var addCulture = new SimpleButton { Name = "btnAddCulture", Text = "Add Culture...", Dock = DockStyle.Left, Width = 110 };
			addCulture.Click += (s, e) => AddCulture();
			var fields = RangeTimeEditor.Layout("Parser:", cboParser, "Pattern:", cboPattern, "Date format:", txtDateFormat,
				"Culture:", cboCulture, string.Empty, addCulture, "Date override:", cboDateOverride);
			fields.Dock = DockStyle.Top;
			fields.AutoSize = true;
			var ok = new SimpleButton { Name = "btnOk", Text = "OK", Dock = DockStyle.Right };
			ok.Click += (s, e) => Apply();
			var cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
			var buttons = new PanelControl { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(4) };
			buttons.Controls.AddRange(new Control[] { ok, cancel });
			// WinForms docks from the last control in the collection to the first, so the Fill
			// preview is added first and gets the space that the top fields and bottom buttons
			// leave.
			Controls.AddRange(new Control[] { txtPreview, fields, buttons });
			CancelButton = cancel;
			// Any change to any field, each keystroke included, rebuilds the preview from the
			// file.
			foreach (var field in new BaseEdit[] { cboParser, cboPattern, txtDateFormat, cboCulture, cboDateOverride })
				field.EditValueChanged += (s, e) => ShowPreview();
			ShowPreview();
		}

		/// <summary>
		/// The configuration edited, which OK fills from the fields.
		/// </summary>
		internal ParserConfiguration Configuration { get; }

		/// <summary>
		/// A new configuration on every read, so the preview never touches Configuration; an
		/// override name that does not parse falls back to None.
		/// </summary>
		private ParserConfiguration Edited => new ParserConfiguration
		{
			ParserType = cboParser.Text == PatternParserName ? null : cboParser.Text,
			Pattern = cboPattern.Text,
			DateFormat = txtDateFormat.Text,
			Culture = cboCulture.Text,
			DateOverride = Enum.TryParse(cboDateOverride.Text, out DateOverrideType type) ? type : DateOverrideType.None
		};

		/// <summary>
		/// The file's first lines as the configuration reads them: an entry's fields, or the line
		/// that continues the entry before it.
		/// </summary>
		private void ShowPreview()
		{
			var preview = new StringBuilder();
			try
			{
				// An IOException or ArgumentException from creating the parser or reading the file
				// adds its message under the lines already shown; other exceptions are not caught
				// here.
				var parser = Edited.CreateParser(file);
				// ReadLines reads lazily, so at most 20 lines are read however large the file is.
				foreach (var line in File.ReadLines(file.FullName).Take(20))
				{
					var entry = new LogEntry(LogEntry.TemplateAlgorighm);
					// A parsed line shows its date to the millisecond, then priority, thread,
					// logger and message separated by bars; any other result is shown as the raw
					// text of a continuation line.
					preview.AppendLine(parser.Parse(line, entry) == ParseResult.Success
						? entry.Date.ToString("yyyy-MM-dd HH:mm:ss.fff") + " | " + entry.Priority + " | " + entry.Thread + " | " + entry.Logger + " | " + entry.Message
						: "    (continues) " + line);
				}
			}
			catch (Exception e) when (e is IOException || e is ArgumentException)
			{
				preview.AppendLine(e.Message);
			}
			txtPreview.Text = preview.ToString();
		}

		private void AddCulture()
		{
			using (var form = new global::LogViewer.Culture.AddCultureForm())
			{
				if (form.ShowDialog(this) != DialogResult.OK)
					return;
				var name = form.SelectedCulture.Name;
				// A culture already listed is not added again to the settings or to the list;
				// either way it is then selected.
				if (!AppSettings.Current.Cultures.Contains(name))
				{
					AppSettings.Current.Cultures.Add(name);
					AppSettings.Save();
					cboCulture.Properties.Items.Add(name);
				}
				cboCulture.Text = name;
			}
		}

		/// <summary>
		/// OK: a conversion pattern with an element that is not known is refused; else the fields
		/// go into the configuration.
		/// </summary>
		private void Apply()
		{
			var edited = Edited;
			// Only the built-in pattern parser is checked: with an add-on parser, or when no
			// warning starts with Unknown, unknown stays null and OK goes through.
			var unknown = edited.ParserType == null ? new PatternParser(edited.Pattern).GetWarnings()?.FirstOrDefault(w => w.StartsWith("Unknown")) : null;
			errors.SetError(cboPattern, unknown);
			if (unknown != null)
				return;
			// The fields are copied into the object the caller passed in, so the caller sees them
			// through its own reference; Cancel leaves it as it was.
			Configuration.ParserType = edited.ParserType;
			Configuration.Pattern = edited.Pattern;
			Configuration.DateFormat = edited.DateFormat;
			Configuration.Culture = edited.Culture;
			Configuration.DateOverride = edited.DateOverride;
			DialogResult = DialogResult.OK;
		}
	}
}
