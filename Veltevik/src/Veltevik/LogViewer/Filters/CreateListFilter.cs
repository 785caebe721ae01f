/*
 * Runs a modal dialog that builds or edits logger, thread and value filters from a query box and a
 * multi-select list of known items. ConfigureForFilter must be called before the form is shown: it
 * stores the filter and target, fills and sorts the list, and preselects items that match the
 * initial query. After that, typing in the query reselects matching list items, and picking items
 * by hand rewrites the query, with the updatingSelection flag keeping the two directions from
 * feeding back into each other. OnApply then either reconfigures the edited filter in place or
 * fills createdFilters with one new filter per term or selected item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Veltevik.Automation;
using Veltevik.LogViewer.Files;
using App.TextFilters;
using Veltevik.LogViewer.Filters;
using Veltevik.Windows.Common.Controls;
using Veltevik.Windows.Common.Images;
using Veltevik.Windows.Common.Util;

namespace Veltevik.LogViewer.Filters
{
    /// <summary>
    /// Logger, Thread and Value filters are created using the CreateListFilter form. This form
    /// presents the user with a list of items (loggers, threads or values), and allows the
    /// user to enter a filter pattern to select items from the list. The filter pattern
    /// supports wildcard (*) matching.
    /// </summary>
    internal sealed partial class CreateListFilter : DevExpress.XtraEditors.XtraForm, IAutomation
    {
        /// <summary>
        /// Filled only by OnApply when CreateMultipleFilters is true; it is cleared first, so it
        /// holds just the filters from the last apply.
        /// </summary>
        internal List<LogFilter> createdFilters = new List<LogFilter>();

        /// <summary>
        /// The filter passed to ConfigureForFilter; in single-filter mode it is reconfigured in
        /// place, and its FilterType is copied into every new filter.
        /// </summary>
        private LogFilter editedFilter;
        /// <summary>
        /// Set from the first argument of ConfigureForFilter; when true the separate-filters option
        /// is hidden and OnSearchTextChanged stops toggling the checkboxes.
        /// </summary>
        private bool isEditing;
        private string filterTarget;
        /// <summary>
        /// Holds the caller's list, or an empty list when null was passed.
        /// </summary>
        internal List<string> candidateItems;

        // A flag which tells us not to respond to selection events when we are performing the
        // selection, only when the user is doing it manually.
        private bool updatingSelection;
        /// <summary>
        /// Built in ConfigureLocalisation and shown both as a hover hint and as a message box from
        /// the help picture.
        /// </summary>
        private string queryTip;

        /// <summary>
        /// True only when chkSeparate is checked, which OnSearchTextChanged allows only while the
        /// query holds more than one term.
        /// </summary>
        internal bool CreateMultipleFilters
        {
            get
            {
                return chkSeparate.Checked;
            }
        }

        public CreateListFilter()
        {
            InitializeComponent();

            // Picks one of two help images depending on whether the dark theme is active.
            ImageScaler.SetImage(pbHelp, ControlHelper.UsesDarkTheme() ? 100 : 99);
        }

        /// <summary>
        /// Must run before the form is shown, because the title, labels and tip are all built here
        /// from the designer's "{0}" templates. For example, a ThreadFilter with test false gives
        /// the title "Create Thread Filter".
        /// </summary>
        internal void ConfigureForFilter(bool test, LogFilter filter, string initialValue, string target, List<string> currentItems = null)
        {
            editedFilter = filter;
            filterTarget = target;
            isEditing = test;
            candidateItems = currentItems ?? new List<string>();
            switch(filter.FilterType)
            {
                case FilterType.ByValueFilter:
                    // Value filters are named after the target with its first letter capitalised,
                    // but the list and checkbox text use the word "value".
                    ConfigureLocalisation(GetProperName(filterTarget), currentItems, initialValue, "value");
                    helpTopLink.Caption = "Value Filter";
                    break;
                case FilterType.ThreadFilter:
                    ConfigureLocalisation("Thread", currentItems, initialValue);
                    helpTopLink.Caption = "Thread Filter";
                    break;
                case FilterType.LoggerFilter:
                    ConfigureLocalisation("Logger", currentItems, initialValue);
                    helpTopLink.Caption = "Logger Filter";
                    break;
                default:
                    throw new InvalidOperationException("Unexpected enum value: " + filter.FilterType.ToString());
            }

            helpTopLink.OpenTopic("https://docs.product.example/docs/value_filter.html", false);
            // Runs after ConfigureLocalisation, so it overrides the unchecked Exclude state that
            // editing mode sets there, and reflects the filter's current Include flag.
            chkExclude.EditValue = !filter.Include;
        }

        /// <summary>
        /// Upper-cases only the first character, so "thread" becomes "Thread" and "myField" becomes
        /// "MyField". Null or empty input is returned as it is.
        /// </summary>
        private static string GetProperName(string initialValue)
        {
            if (string.IsNullOrEmpty(initialValue))
            {
                return initialValue;
            }

            if (char.IsLower(initialValue[0]))
            {
                return (char.ToUpper(initialValue[0]).ToString() + initialValue.Substring(1));
            }

            return initialValue;
        }

        /// <summary>
        /// When subject is omitted, the proper name is used for it. For example, "Logger" yields
        /// "Available Loggers: " and "Create a new filter for each selected logger?".
        /// </summary>
        private void ConfigureLocalisation(string proper, List<string> items, string initialValue, string subject = null)
        {
            subject = subject ?? proper;

            queryTip = "You can manually enter the name of a " + subject.ToLower() + " which does not currently exist. You can also\r\n"
                + "use a wildcard '*' in your search criteria to match one or more unknown characters.";

            layoutCheckSeparate.Visibility = isEditing ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            if (isEditing)
            {
                chkExclude.Enabled = true;
                chkExclude.EditValue = false;
            }

            lstItems.Items.Clear();
            txtSearch.Text = initialValue;

            // Replaces the designer's "{0} Filter" template in place, so the title holds the
            // formatted text afterwards.
            Text = (isEditing ? "Edit " : "Create ") + string.Format(Text, proper);
            layoutItems.Text = string.Format(layoutItems.Text, subject + "s");
            chkSeparate.Text = string.Format(chkSeparate.Text, subject.ToLower());

            // A null list leaves the list box empty and skips the initial preselection.
            if (items == null)
            {
                return;
            }

            // Sorts the caller's list in place, ignoring case, before trimmed copies are added to
            // the list box.
            items.Sort((e, i) => (string.Compare(e, i, StringComparison.OrdinalIgnoreCase)));

            var iterator = new List<string>();
            foreach (var entry in items)
            {
                iterator.Add(entry.Trim());
            }

            lstItems.Items.AddRange(iterator.ToArray());
            // Preselects the items that match the initial query so the list agrees with the text
            // box from the start.
            ProcessSelectionChange();
        }

        /// <summary>
        /// Selects each list item that the parsed query matches and deselects the rest. The flag is
        /// raised first so that OnSelectionChanged ignores these programmatic changes; without it,
        /// each SetSelected call would rewrite the query text while it is being applied. The
        /// finally block clears the flag even if parsing throws.
        /// </summary>
        private void ProcessSelectionChange()
        {
            try
            {
                updatingSelection = true;

                // A leading '!' marks an exclude query, so matching uses the text after it;
                // otherwise the raw text is parsed.
                var controller = FilterQuery.Parse(GetTrimmedSearchText() ?? txtSearch.Text);
                for (int index = 0; index < lstItems.Items.Count; index++)
                {
                    var item = lstItems.Items[index];
                    lstItems.SetSelected(index, controller.IsMatch((string)item));
                }
            }
            finally
            {
                updatingSelection = false;
            }
        }

        /// <summary>
        /// Rebuilds the query after a manual selection. It keeps whatever
        /// FilterQuery.ExtractPatterns returns for the current text, then adds each selected item
        /// that those patterns do not already match, and joins the parts with FilterQuery.Join.
        /// This keeps a pattern from being written out again as the separate names it covers.
        /// </summary>
        private void PropagateFilterToTextBox()
        {
            var ordinals = new List<string>();
            var patterns = FilterQuery.ExtractPatterns(txtSearch.Text, true);
            if (string.IsNullOrEmpty(patterns) == false)
            {
                ordinals.Add(patterns);
            }
            var parser = FilterQuery.Parse(patterns);
            foreach (int index in lstItems.SelectedIndices)
            {
                var tokens = (string)lstItems.Items[index];
                if (parser.IsMatch(tokens) == false)
                {
                    ordinals.Add(tokens.Trim());
                }
            }

            txtSearch.Text = FilterQuery.Join(ordinals);
        }

        private void OnQueryKeyUp(object sender, KeyEventArgs e)
        {
            ProcessSelectionChange();
        }

        /// <summary>
        /// Returns null unless the first non-blank character is '!'; otherwise it returns the text
        /// after the first '!' with leading blanks removed. For example, "  ! err*" gives "err*",
        /// and empty text gives null because IndexOf returns -1.
        /// </summary>
        private string GetTrimmedSearchText()
        {
            string text = txtSearch.Text;

            if (text.TrimStart().IndexOf('!') != 0)
            {
                return null;
            }

            return text.Substring(text.IndexOf('!') + 1).TrimStart();
        }

        /// <summary>
        /// The Exclude checkbox sets the starting mode, and a leading '!' triggers a Yes/No prompt.
        /// Yes gives an exclude filter on the stripped text. No while Exclude is checked gives an
        /// include filter on the stripped text. No while Exclude is unchecked keeps the '!' in the
        /// text. Setting DialogResult closes the modal form.
        /// </summary>
        private void OnApply(object sender, EventArgs e)
        {
            bool include = !(bool)chkExclude.EditValue;

            var text = txtSearch.Text;
            var stripped = GetTrimmedSearchText();
            if (stripped != null)
            {
                var result = MessageDialog.Show(this, "Do you want to create an 'Exclude' filter?", "Exclude Pattern Detected",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    text = stripped;
                    include = false;
                }
                else if ((result == DialogResult.No) && (include == false))
                {
                    text = stripped;
                    include = true;
                }
            }

            // In separate mode, the typed terms are added first and then the selected list items;
            // the shared set drops any value already added.
            if (CreateMultipleFilters)
            {
                createdFilters.Clear();
                var generation = FilterQuery.SplitTerms(text);
                var processed = new HashSet<string>();

                foreach (string value in generation)
                {
                    SetFilterValue(processed, value, include);
                }

                foreach (var material in lstItems.SelectedItems)
                {
                    SetFilterValue(processed, material?.ToString(), include);
                }
            }
            else
            {
                // Single mode reconfigures the edited filter rather than creating a new one, so
                // createdFilters stays as it was.
                editedFilter.Configure(text, include, editedFilter.FilterType, filterTarget);
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Skips null values and values already in processed (an exact, case-sensitive comparison);
        /// otherwise it adds one new filter with the edited filter's type and the current target.
        /// </summary>
        private void SetFilterValue(HashSet<string> processed, string value, bool include)
        {
            if (value == null || processed.Contains(value))
            {
                return;
            }

            var filter = new LogFilter();
            filter.Configure(value, include, editedFilter.FilterType, filterTarget);

            createdFilters.Add(filter);
            processed.Add(value);
        }

        /// <summary>
        /// Callback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSearchTextChanged(object sender, EventArgs e)
        {
            // In editing mode both checkboxes keep the state set up by ConfigureForFilter.
            if (isEditing)
            {
                return;
            }

            // An empty query cannot be excluded, so the box is also unchecked rather than left
            // checked while disabled.
            chkExclude.Enabled = string.IsNullOrEmpty(txtSearch.Text) == false;
            if (chkExclude.Enabled == false)
            {
                chkExclude.EditValue = false;
            }

            chkSeparate.Enabled = FilterQuery.HasMultipleTerms(txtSearch.Text);
            if (chkSeparate.Enabled == false)
            {
                chkSeparate.EditValue = false;
            }
        }

        /// <summary>
        /// Callback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview set, so these keys are handled here even while the query box
            // or list has focus.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                OnApply(null, null);
                e.Handled = true;
            }
            else if (e.Control == true && e.KeyCode == Keys.A)
            {
                // This selection is not guarded by updatingSelection, unlike the changes made in
                // ProcessSelectionChange.
                lstItems.SelectAll();
            }
        }

        /// <summary>
        /// Callback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            // Only manual selection changes rewrite the query; changes made by
            // ProcessSelectionChange return here.
            if(updatingSelection)
            {
                return;
            }

            PropagateFilterToTextBox();
        }

        /// <summary>
        /// Callback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnHelpClicked(object sender, EventArgs e)
        {
            hintManager.HideHint();
            MessageDialog.Show(this, queryTip, "Filter Query Tip", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Callback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnHelpHover(object sender, EventArgs e)
        {
            // Shows the same tip text as the click handler, as a standard tooltip.
            var args = new ToolTipControllerShowEventArgs();
            args.ToolTip = queryTip;
            args.ToolTipType = ToolTipType.Standard;
            hintManager.ShowHint(args);
        }

        /// <summary>
        /// Callback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectionDoubleClicked(object sender, MouseEventArgs e)
        {
            Point point = new Point(e.X, e.Y);
            // A negative index means the double-click landed outside any item, so nothing is
            // applied.
            int index = lstItems.IndexFromPoint(point);
            if (index < 0)
            {
                return;
            }

            lstItems.SelectedIndex = index;
            OnApply(sender, e);
        }

        /// <summary>
        /// Exposes no automation object.
        /// </summary>
        public MarshalByRefObject GetAutomationInterface()
        {
            return null;
        }
    }

    partial class CreateListFilter
    {
        /// <summary>
        /// Any form which has controls containing resources should also have a field of this type to manage the 
        /// lifetime of those resources. It is called from Dispose() and if we ever decide to make this form 
        /// adopt ownership of any resources, then we need to define the Dispose(bool) function to dispose of 
        /// 'components'.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TextEdit txtSearch;
        private ListBoxControl lstItems;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutItems;
        private LayoutControlItem layoutQuery;
        private System.Windows.Forms.PictureBox pbHelp;
        private LayoutControlItem layoutHelp;
        /// <summary>
        /// Created with the components container, so it is released when Dispose disposes that
        /// container.
        /// </summary>
        private DevExpress.Utils.ToolTipController hintManager;
        private CheckEdit chkExclude;
        private LayoutControlItem layoutExclude;
        private CheckEdit chkSeparate;
        private LayoutControlItem layoutCheckSeparate;
        private PanelControl simplePanelControl1;
        /// <summary>
        /// The designer caption is replaced in ConfigureForFilter according to the filter type.
        /// </summary>
        private HelpLinkControl helpTopLink;
        private SimpleButton simpleButton1;

        /// <summary>
        /// Releases the resources used by this component.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the container and the components it owns; the base
            // class still disposes the form's own controls.
            if (disposing && (this.components != null)) 
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Defines the appearance of the form, and instantiates any controls used by the
        /// form. This function should be positioned so that it does not have to be moved
        /// every time that a new control is added to the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.chkSeparate = new DevExpress.XtraEditors.CheckEdit();
            this.chkExclude = new DevExpress.XtraEditors.CheckEdit();
            this.pbHelp = new System.Windows.Forms.PictureBox();
            this.lstItems = new DevExpress.XtraEditors.ListBoxControl();
            this.txtSearch = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItems = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutQuery = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutCheckSeparate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutExclude = new DevExpress.XtraLayout.LayoutControlItem();
            this.hintManager = new DevExpress.Utils.ToolTipController(this.components);
            this.simplePanelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.helpTopLink = new HelpLinkControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSeparate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExclude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCheckSeparate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutExclude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simplePanelControl1)).BeginInit();
            this.simplePanelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.chkSeparate);
            this.layoutControl.Controls.Add(this.chkExclude);
            this.layoutControl.Controls.Add(this.pbHelp);
            this.layoutControl.Controls.Add(this.lstItems);
            this.layoutControl.Controls.Add(this.txtSearch);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(584, 376);
            this.layoutControl.TabIndex = 8;
            // 
            // chkSeparate
            // 
            this.chkSeparate.Enabled = false;
            this.chkSeparate.Location = new System.Drawing.Point(93, 330);
            this.chkSeparate.Name = "chkSeparate";
            this.chkSeparate.Properties.Caption = "Create a new filter for each selected {0}?";
            this.chkSeparate.Size = new System.Drawing.Size(479, 20);
            this.chkSeparate.StyleController = this.layoutControl;
            this.chkSeparate.TabIndex = 11;
            // 
            // chkExclude
            // 
            this.chkExclude.Location = new System.Drawing.Point(93, 354);
            this.chkExclude.Name = "chkExclude";
            this.chkExclude.Properties.Caption = "Exclude matching entries?";
            this.chkExclude.Size = new System.Drawing.Size(479, 20);
            this.chkExclude.StyleController = this.layoutControl;
            this.chkExclude.TabIndex = 10;
            // 
            // pbHelp
            // 
            this.pbHelp.Location = new System.Drawing.Point(552, 12);
            this.pbHelp.Name = "pbHelp";
            this.pbHelp.Size = new System.Drawing.Size(20, 20);
            this.pbHelp.TabIndex = 7;
            this.pbHelp.TabStop = false;
            this.pbHelp.Click += new System.EventHandler(this.OnHelpClicked);
            this.pbHelp.MouseHover += new System.EventHandler(this.OnHelpHover);
            // 
            // lstItems
            // 
            this.lstItems.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstItems.Location = new System.Drawing.Point(93, 36);
            this.lstItems.MultiColumn = true;
            this.lstItems.Name = "lstItems";
            this.lstItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstItems.Size = new System.Drawing.Size(479, 290);
            this.lstItems.StyleController = this.layoutControl;
            this.lstItems.TabIndex = 6;
            this.lstItems.SelectedValueChanged += new System.EventHandler(this.OnSelectionChanged);
            this.lstItems.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnSelectionDoubleClicked);
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.Location = new System.Drawing.Point(93, 12);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(455, 20);
            this.txtSearch.StyleController = this.layoutControl;
            this.txtSearch.TabIndex = 0;
            this.txtSearch.EditValueChanged += new System.EventHandler(this.OnSearchTextChanged);
            this.txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnQueryKeyUp);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItems,
            this.layoutQuery,
            this.layoutHelp,
            this.layoutExclude,
            this.layoutCheckSeparate});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(584, 376);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutItems
            // 
            this.layoutItems.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutItems.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.layoutItems.Control = this.lstItems;
            this.layoutItems.Location = new System.Drawing.Point(0, 24);
            this.layoutItems.Name = "layoutItems";
            this.layoutItems.Size = new System.Drawing.Size(564, 294);
            this.layoutItems.Text = "Available {0}: ";
            this.layoutItems.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutQuery
            // 
            this.layoutQuery.Control = this.txtSearch;
            this.layoutQuery.Location = new System.Drawing.Point(0, 0);
            this.layoutQuery.Name = "layoutQuery";
            this.layoutQuery.Size = new System.Drawing.Size(540, 24);
            this.layoutQuery.Text = "Filter Query:";
            this.layoutQuery.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutQuery.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutHelp
            // 
            this.layoutHelp.Control = this.pbHelp;
            this.layoutHelp.Location = new System.Drawing.Point(540, 0);
            this.layoutHelp.MinSize = new System.Drawing.Size(24, 24);
            this.layoutHelp.Name = "layoutHelp";
            this.layoutHelp.Size = new System.Drawing.Size(24, 24);
            this.layoutHelp.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutHelp.TextSize = new System.Drawing.Size(0, 0);
            this.layoutHelp.TextVisible = false;
            // 
            // layoutCheckSeparate
            // 
            this.layoutCheckSeparate.Control = this.chkSeparate;
            this.layoutCheckSeparate.Location = new System.Drawing.Point(0, 318);
            this.layoutCheckSeparate.Name = "layoutCheckSeparate";
            this.layoutCheckSeparate.Size = new System.Drawing.Size(564, 24);
            this.layoutCheckSeparate.Tag = "";
            this.layoutCheckSeparate.Text = " ";
            this.layoutCheckSeparate.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutExclude
            // 
            this.layoutExclude.Control = this.chkExclude;
            this.layoutExclude.Location = new System.Drawing.Point(0, 342);
            this.layoutExclude.Name = "layoutExclude";
            this.layoutExclude.Size = new System.Drawing.Size(564, 24);
            this.layoutExclude.Text = " ";
            this.layoutExclude.TextSize = new System.Drawing.Size(69, 13);
            // 
            // hintManager
            // 
            this.hintManager.Rounded = true;
            // 
            // simplePanelControl1
            // 
            this.simplePanelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.simplePanelControl1.Controls.Add(this.helpTopLink);
            this.simplePanelControl1.Controls.Add(this.simpleButton1);
            this.simplePanelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.simplePanelControl1.Location = new System.Drawing.Point(0, 376);
            this.simplePanelControl1.Name = "panelControl1";
            this.simplePanelControl1.Size = new System.Drawing.Size(584, 35);
            this.simplePanelControl1.TabIndex = 15;
            // 
            // helpTopLink
            // 
            this.helpTopLink.Caption = "Value Filter";
            this.helpTopLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpTopLink.Location = new System.Drawing.Point(0, 0);
            this.helpTopLink.Name = "helpLink1";
            this.helpTopLink.Padding = new System.Windows.Forms.Padding(10, 6, 4, 4);
            this.helpTopLink.Size = new System.Drawing.Size(14, 10);
            this.helpTopLink.TabIndex = 23;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Location = new System.Drawing.Point(472, 6);
            this.simpleButton1.Name = "btnApply";
            this.simpleButton1.Size = new System.Drawing.Size(100, 23);
            this.simpleButton1.TabIndex = 5;
            this.simpleButton1.Text = "Apply";
            this.simpleButton1.Click += new System.EventHandler(this.OnApply);
            // 
            // CreateListFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 411);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.simplePanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.Name = "CreateListFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "{0} Filter";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSeparate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExclude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCheckSeparate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutExclude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simplePanelControl1)).EndInit();
            this.simplePanelControl1.ResumeLayout(false);
            this.simplePanelControl1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
