/*
 * Edits one FilterDefinition in place. LoadFilter fills the source list, copies the definition's
 * settings into the controls and fills the search box with recent filters. Apply turns the
 * controls back into a PatternMatcher and options on that same object, records a copy in
 * AppSettings.Current.RecentFilters and sets DialogResult to OK. LoadFilter must run before Apply
 * or the keys, because filter and columns stay null until then. Enter applies and Escape cancels,
 * except when the search dropdown was open at key down.
 */
using Veltevik.LogViewer.Settings;
using Veltevik.Windows.Common.Controls;
using Veltevik.LogViewer.Filters;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Selection;

namespace App.TextFilters
{
	sealed partial class TextFilterForm: XtraForm, Veltevik.Automation.IAutomation
	{
		string key;
		FilterDefinition filter;
		List<string> columns;
		bool isLoading;
		/// <summary>
		/// Set at key down so that KeyUp ignores an Escape or Enter that closed the search dropdown
		/// or picked an entry from it.
		/// </summary>
		bool wasPopupOpen;

		//===================================================================

		internal string Key
		{
			get
			{
				return key;
			}
		}

		//===================================================================

		public TextFilterForm()
		{
			InitializeComponent();
			helpLink1.OpenTopic("https://help.example/docs/text_filter.html", false);
		}

		//===================================================================

		internal void LoadFilter(bool isEdit, List<string> columnNames, FilterDefinition definition)
		{
			// Refilling cboSearch raises SelectedIndexChanged, and this flag keeps that handler
			// from overwriting the loaded settings; the finally clears it even if loading throws.
			isLoading = true;

			try
			{
				Text = (isEdit? "Edit " : "Create ")+"Text Filter";

				this.filter = definition;
				columns = columnNames;
				LoadColumns();
				ShowFilter(filter);
				LoadRecentFilters();
			}
			finally
			{
				isLoading = false;
			}
		}

		//===================================================================

		void ShowFilter(FilterDefinition definition)
		{
			SelectColumn(definition);

			chkCaseSensitive.Checked = definition.Matcher.IsCaseSensitive;
			chkWholeWord.Checked = definition.Matcher.MatchWholeWord;
			// A wildcard pattern is stored as a regex, so the box stays clear for it; on Apply,
			// HasWildcard then rebuilds it as a wildcard matcher.
			chkIsRegex.Checked = definition.Matcher.IsRegex && !definition.Matcher.IsWildcardOriginally;
			chkWithHighlight.Checked = definition.WithGlobalHighlight;
			chkExclude.Checked = !definition.Include;
			chkAddToSearchResults.Checked = definition.ShowInSearchResults;
		}

		//===================================================================

		void LoadColumns()
		{
			cboColumn.Properties.Items.Clear();

			// Column i lands at item i+1 because of this fixed first entry; SelectColumn and
			// btnApply_Click both rely on that offset.
			cboColumn.Properties.Items.Add("Original Log Entry");

			for(int index = 0;index<columns.Count;index++)
			{
				string column = columns[index];
				cboColumn.Properties.Items.Add(column);
			}
		}

		//===================================================================

		void SelectColumn(FilterDefinition definition)
		{
			// Example: columns {"Time","Message"} with tag "Message" gives 1+1 = 2. A tag that is
			// null, not a string or not found leaves 0, and with duplicate names the last match
			// wins.
			int selectedIndex = 0;
			string tag = definition.Matcher.Tag as string;

			for(int index = 0;index<(columns.Count);index++)
			{
				string column = columns[index];

				if(tag!=null && tag.Equals(column, StringComparison.Ordinal))
				{
					selectedIndex = index+1;
				}
			}

			cboColumn.SelectedIndex = selectedIndex;
		}

		//===================================================================

		void OnRecentFilterSelected(FilterDefinition definition)
		{
			ShowFilter(definition);
		}

		//===================================================================

		void LoadRecentFilters()
		{
			cboSearch.Properties.Items.Clear();

			List<FilterDefinition> recent = AppSettings.Current.RecentFilters;

			// AddToRecentFilters appends, so walking backwards lists the newest first; null
			// entries are skipped.
			for(int index = recent.Count-1;index>=0;index--)
			{
				FilterDefinition definition = recent[index];

				if(definition!=null)
				{
					var item = new ActionItem<FilterDefinition>(definition.Text, OnRecentFilterSelected, definition);
					cboSearch.Properties.Items.Add(item);
				}
			}

			cboSearch.BringToFront();
			// Set after the items are added so the box shows the pattern being edited.
			cboSearch.Text = filter.Text;
		}

		//===================================================================

		void btnApply_Click(object sender, EventArgs args)
		{
			string pattern = cboSearch.Text;

			// An empty pattern does nothing and the dialog stays open.
			if(string.IsNullOrEmpty(pattern))
			{
				return;
			}

			bool caseSensitive = chkCaseSensitive.Checked;
			bool wholeWord = chkWholeWord.Checked;
			bool isRegex = chkIsRegex.Checked;
			// Index 0 maps to a null column, meaning the original log entry.
			string column = cboColumn.SelectedIndex==0? null : (cboColumn.SelectedItem as string);
			bool include = !chkExclude.Checked;

			if(isRegex)
			{
				try
				{
					PatternMatcher.ValidatePattern(pattern, isRegex);
				}
				catch(Exception ex)
				{
					MessageDialog.Show(this, "The search pattern does not appear to be a valid regular expression.  Parsing error: \r\n\r\n"+ex.Message,
						"Invalid Pattern", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}
			else if(pattern.TrimStart().IndexOf('!')==0 && include &&
				MessageDialog.Show(this, "Do you want to create an 'Exclude' filter?", "Exclude Pattern Detected",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
			{
				// Example: " !error" with Yes gives pattern "error" and include false. The prompt
				// appears only when regex is off and Exclude is unchecked.
				pattern = pattern.Substring(pattern.IndexOf('!')+1).TrimStart();
				include = false;
			}

			PatternMatcher matcher;

			if(!isRegex && PatternMatcher.HasWildcard(pattern))
			{
				matcher = FilterDefinition.WildcardMatcher(pattern, caseSensitive, wholeWord, column);
			}
			else
			{
				matcher = new PatternMatcher(pattern, caseSensitive, wholeWord, isRegex, column);
			}

			Visible = false;

			// Changes the caller's own definition, so the caller sees the result through its
			// reference.
			filter.__n1262e87640daa030bfc92beb(matcher);
			filter.WithGlobalHighlight = chkWithHighlight.Checked;
			filter.ShowInSearchResults = chkAddToSearchResults.Checked;
			filter.Include = include;
			AddToRecentFilters(filter);

			DialogResult = DialogResult.OK;
		}

		//===================================================================

		static void AddToRecentFilters(FilterDefinition definition)
		{
			if(definition!=null && definition.Arguments!=null)
			{
				// A new FilterDefinition is stored rather than the caller's instance.
				var copy = new FilterDefinition();
				copy.__n1262e87640daa030bfc92beb(definition.Arguments);
				copy.WithGlobalHighlight = definition.WithGlobalHighlight;
				copy.ShowInSearchResults = definition.ShowInSearchResults;
				copy.Include = definition.Include;

				List<FilterDefinition> recent = AppSettings.Current.RecentFilters;

				// Drops null entries and any whose Text matches exactly (ordinal), then appends,
				// so each text appears once with the newest last. No size limit is applied here.
				for(int index = recent.Count-1;index>=0;index--)
				{
					FilterDefinition existing = recent[index];

					if(existing==null || copy.Text.Equals(existing.Text, StringComparison.Ordinal))
					{
						recent.RemoveAt(index);
					}
				}

				recent.Add(copy);
			}
		}

		//===================================================================

		void Form_KeyDown(object sender, KeyEventArgs args)
		{
			wasPopupOpen = cboSearch.IsPopupOpen;
		}

		//===================================================================

		void Form_KeyUp(object sender, KeyEventArgs args)
		{
			if(wasPopupOpen)
			{
				return;
			}

			if(args.KeyCode==Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
				args.Handled = true;
			}
			else if(args.KeyCode==Keys.Return)
			{
				// Called with null arguments; the handler does not read them.
				btnApply_Click(null, null);
				args.Handled = true;
			}
		}

		//===================================================================

		void cboSearch_SelectedIndexChanged(object sender, EventArgs args)
		{
			if(isLoading)
			{
				return;
			}

			var item = cboSearch.SelectedItem as ActionItem<FilterDefinition>;
			item?.Action(item.Tag);
		}

		//===================================================================

		void chkExclude_CheckedChanged(object sender, EventArgs args)
		{
			// Exclude filters cannot set the highlight, but the box's checked value is still saved
			// on Apply.
			chkWithHighlight.Enabled = !chkExclude.Checked;
		}

		//===================================================================

		public MarshalByRefObject GetAutomationInterface()
		{
			return null;
		}
	}
}
