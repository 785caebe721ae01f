namespace App.TextFilters
{
	sealed partial class TextFilterForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
			this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.chkAddToSearchResults = new DevExpress.XtraEditors.CheckEdit();
			this.chkExclude = new DevExpress.XtraEditors.CheckEdit();
			this.chkWithHighlight = new DevExpress.XtraEditors.CheckEdit();
			this.chkIsRegex = new DevExpress.XtraEditors.CheckEdit();
			this.chkWholeWord = new DevExpress.XtraEditors.CheckEdit();
			this.chkCaseSensitive = new DevExpress.XtraEditors.CheckEdit();
			this.cboSearch = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cboColumn = new DevExpress.XtraEditors.ComboBoxEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.cboSearchitem = new DevExpress.XtraLayout.LayoutControlItem();
			this.cboColumnitem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutCaseSensitive = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutHighlight = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutIsRegex = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutMatchWord = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.helpLink1 = new Veltevik.Windows.Common.Controls.HelpLinkControl();
			this.btnApply = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkAddToSearchResults.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkExclude.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWithHighlight.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsRegex.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWholeWord.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboSearch.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboColumn.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboSearchitem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboColumnitem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutCaseSensitive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutHighlight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutIsRegex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutMatchWord)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.Controls.Add(this.chkAddToSearchResults);
			this.layoutControl.Controls.Add(this.chkExclude);
			this.layoutControl.Controls.Add(this.chkWithHighlight);
			this.layoutControl.Controls.Add(this.chkIsRegex);
			this.layoutControl.Controls.Add(this.chkWholeWord);
			this.layoutControl.Controls.Add(this.chkCaseSensitive);
			this.layoutControl.Controls.Add(this.cboSearch);
			this.layoutControl.Controls.Add(this.cboColumn);
			this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl.Location = new System.Drawing.Point(0, 0);
			this.layoutControl.Name = "layoutControl";
			this.layoutControl.Root = this.layoutControlGroup1;
			this.layoutControl.Size = new System.Drawing.Size(411, 175);
			this.layoutControl.TabIndex = 11;
			// 
			// chkAddToSearchResults
			// 
			this.chkAddToSearchResults.Location = new System.Drawing.Point(207, 141);
			this.chkAddToSearchResults.Name = "chkAddToSearchResults";
			this.chkAddToSearchResults.Properties.Caption = "Add to Search Results?";
			this.chkAddToSearchResults.Size = new System.Drawing.Size(180, 20);
			this.chkAddToSearchResults.StyleController = this.layoutControl;
			this.chkAddToSearchResults.TabIndex = 10;
			// 
			// chkExclude
			// 
			this.chkExclude.Location = new System.Drawing.Point(207, 117);
			this.chkExclude.Name = "chkExclude";
			this.chkExclude.Properties.Caption = "Exclude matching entries?";
			this.chkExclude.Size = new System.Drawing.Size(180, 20);
			this.chkExclude.StyleController = this.layoutControl;
			this.chkExclude.TabIndex = 9;
			this.chkExclude.CheckedChanged += new System.EventHandler(this.chkExclude_CheckedChanged);
			// 
			// chkWithHighlight
			// 
			this.chkWithHighlight.Location = new System.Drawing.Point(207, 93);
			this.chkWithHighlight.Name = "chkWithHighlight";
			this.chkWithHighlight.Properties.Caption = "Create with Global Highlight?";
			this.chkWithHighlight.Size = new System.Drawing.Size(180, 20);
			this.chkWithHighlight.StyleController = this.layoutControl;
			this.chkWithHighlight.TabIndex = 8;
			// 
			// chkIsRegex
			// 
			this.chkIsRegex.Location = new System.Drawing.Point(24, 141);
			this.chkIsRegex.Name = "chkIsRegex";
			this.chkIsRegex.Properties.Caption = "Use Regular Expressions?";
			this.chkIsRegex.Size = new System.Drawing.Size(179, 20);
			this.chkIsRegex.StyleController = this.layoutControl;
			this.chkIsRegex.TabIndex = 7;
			// 
			// chkWholeWord
			// 
			this.chkWholeWord.Location = new System.Drawing.Point(24, 117);
			this.chkWholeWord.Name = "chkWholeWord";
			this.chkWholeWord.Properties.Caption = "Match whole word?";
			this.chkWholeWord.Size = new System.Drawing.Size(179, 20);
			this.chkWholeWord.StyleController = this.layoutControl;
			this.chkWholeWord.TabIndex = 6;
			// 
			// chkCaseSensitive
			// 
			this.chkCaseSensitive.Location = new System.Drawing.Point(24, 93);
			this.chkCaseSensitive.Name = "chkCaseSensitive";
			this.chkCaseSensitive.Properties.Caption = "Case sensitive?";
			this.chkCaseSensitive.Size = new System.Drawing.Size(179, 20);
			this.chkCaseSensitive.StyleController = this.layoutControl;
			this.chkCaseSensitive.TabIndex = 5;
			// 
			// cboSearch
			// 
			this.cboSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cboSearch.Location = new System.Drawing.Point(64, 12);
			this.cboSearch.Name = "cboSearch";
			this.cboSearch.Properties.AutoComplete = false;
			this.cboSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboSearch.Properties.CaseSensitiveSearch = true;
			this.cboSearch.Properties.ImmediatePopup = true;
			this.cboSearch.Size = new System.Drawing.Size(335, 20);
			this.cboSearch.StyleController = this.layoutControl;
			this.cboSearch.TabIndex = 0;
			this.cboSearch.SelectedIndexChanged += new System.EventHandler(this.cboSearch_SelectedIndexChanged);
			// 
			// cboColumn
			// 
			this.cboColumn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cboColumn.EditValue = "All";
			this.cboColumn.Location = new System.Drawing.Point(64, 36);
			this.cboColumn.Name = "cboColumn";
			this.cboColumn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboColumn.Properties.DropDownRows = 12;
			this.cboColumn.Properties.Items.AddRange(new object[] {
            "All"});
			this.cboColumn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboColumn.Size = new System.Drawing.Size(335, 20);
			this.cboColumn.StyleController = this.layoutControl;
			this.cboColumn.TabIndex = 2;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.cboSearchitem,
            this.cboColumnitem,
            this.layoutControlGroup2});
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 0);
			this.layoutControlGroup1.Size = new System.Drawing.Size(411, 175);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// cboSearchitem
			// 
			this.cboSearchitem.Control = this.cboSearch;
			this.cboSearchitem.Location = new System.Drawing.Point(0, 0);
			this.cboSearchitem.Name = "cboSearchitem";
			this.cboSearchitem.Size = new System.Drawing.Size(391, 24);
			this.cboSearchitem.Text = "Find: ";
			this.cboSearchitem.TextLocation = DevExpress.Utils.Locations.Left;
			this.cboSearchitem.TextSize = new System.Drawing.Size(40, 13);
			// 
			// cboColumnitem
			// 
			this.cboColumnitem.Control = this.cboColumn;
			this.cboColumnitem.Location = new System.Drawing.Point(0, 24);
			this.cboColumnitem.Name = "cboColumnitem";
			this.cboColumnitem.Size = new System.Drawing.Size(391, 24);
			this.cboColumnitem.Text = "Source: ";
			this.cboColumnitem.TextLocation = DevExpress.Utils.Locations.Left;
			this.cboColumnitem.TextSize = new System.Drawing.Size(40, 13);
			// 
			// layoutControlGroup2
			// 
			this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutCaseSensitive,
            this.layoutHighlight,
            this.layoutIsRegex,
            this.layoutMatchWord,
            this.layoutControlItem3,
            this.layoutControlItem4});
			this.layoutControlGroup2.Location = new System.Drawing.Point(0, 48);
			this.layoutControlGroup2.Name = "layoutControlGroup2";
			this.layoutControlGroup2.Size = new System.Drawing.Size(391, 117);
			this.layoutControlGroup2.Text = "Options";
			// 
			// layoutCaseSensitive
			// 
			this.layoutCaseSensitive.Control = this.chkCaseSensitive;
			this.layoutCaseSensitive.Location = new System.Drawing.Point(0, 0);
			this.layoutCaseSensitive.Name = "layoutCaseSensitive";
			this.layoutCaseSensitive.Size = new System.Drawing.Size(183, 24);
			this.layoutCaseSensitive.Text = " ";
			this.layoutCaseSensitive.TextSize = new System.Drawing.Size(0, 0);
			this.layoutCaseSensitive.TextVisible = false;
			// 
			// layoutHighlight
			// 
			this.layoutHighlight.Control = this.chkWithHighlight;
			this.layoutHighlight.Location = new System.Drawing.Point(183, 0);
			this.layoutHighlight.Name = "layoutHighlight";
			this.layoutHighlight.Size = new System.Drawing.Size(184, 24);
			this.layoutHighlight.TextSize = new System.Drawing.Size(0, 0);
			this.layoutHighlight.TextVisible = false;
			// 
			// layoutIsRegex
			// 
			this.layoutIsRegex.Control = this.chkIsRegex;
			this.layoutIsRegex.Location = new System.Drawing.Point(0, 48);
			this.layoutIsRegex.MaxSize = new System.Drawing.Size(0, 23);
			this.layoutIsRegex.MinSize = new System.Drawing.Size(74, 23);
			this.layoutIsRegex.Name = "layoutIsRegex";
			this.layoutIsRegex.Size = new System.Drawing.Size(183, 24);
			this.layoutIsRegex.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutIsRegex.TextSize = new System.Drawing.Size(0, 0);
			this.layoutIsRegex.TextVisible = false;
			// 
			// layoutMatchWord
			// 
			this.layoutMatchWord.Control = this.chkWholeWord;
			this.layoutMatchWord.Location = new System.Drawing.Point(0, 24);
			this.layoutMatchWord.MaxSize = new System.Drawing.Size(0, 23);
			this.layoutMatchWord.MinSize = new System.Drawing.Size(118, 23);
			this.layoutMatchWord.Name = "layoutMatchWord";
			this.layoutMatchWord.Size = new System.Drawing.Size(183, 24);
			this.layoutMatchWord.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutMatchWord.TextSize = new System.Drawing.Size(0, 0);
			this.layoutMatchWord.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.chkExclude;
			this.layoutControlItem3.Location = new System.Drawing.Point(183, 24);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(184, 24);
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.chkAddToSearchResults;
			this.layoutControlItem4.Location = new System.Drawing.Point(183, 48);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(184, 24);
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.helpLink1);
			this.panelControl1.Controls.Add(this.btnApply);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl1.Location = new System.Drawing.Point(0, 175);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(411, 35);
			this.panelControl1.TabIndex = 12;
			// 
			// helpLink1
			// 
			this.helpLink1.Caption = "Text Filter";
			this.helpLink1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpLink1.Location = new System.Drawing.Point(0, 0);
			this.helpLink1.Name = "helpLink1";
			this.helpLink1.Padding = new System.Windows.Forms.Padding(10, 6, 4, 4);
			this.helpLink1.Size = new System.Drawing.Size(14, 10);
			this.helpLink1.TabIndex = 23;
			// 
			// btnApply
			// 
			this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnApply.Location = new System.Drawing.Point(299, 6);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(100, 23);
			this.btnApply.TabIndex = 5;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// CreateTextFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(411, 210);
			this.Controls.Add(this.layoutControl);
			this.Controls.Add(this.panelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.KeyPreview = true;
			this.Name = "CreateTextFilter";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create Text Filter";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form_KeyUp);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkAddToSearchResults.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkExclude.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWithHighlight.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsRegex.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWholeWord.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboSearch.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboColumn.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboSearchitem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboColumnitem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutCaseSensitive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutHighlight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutIsRegex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutMatchWord)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.ComboBoxEdit cboColumn;
		private DevExpress.XtraEditors.ComboBoxEdit cboSearch;
		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraEditors.CheckEdit chkCaseSensitive;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem cboSearchitem;
		private DevExpress.XtraLayout.LayoutControlItem cboColumnitem;
		private DevExpress.XtraLayout.LayoutControlItem layoutCaseSensitive;
		private DevExpress.XtraEditors.CheckEdit chkIsRegex;
		private DevExpress.XtraEditors.CheckEdit chkWholeWord;
		private DevExpress.XtraLayout.LayoutControlItem layoutMatchWord;
		private DevExpress.XtraLayout.LayoutControlItem layoutIsRegex;
		private DevExpress.XtraEditors.CheckEdit chkWithHighlight;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraLayout.LayoutControlItem layoutHighlight;
		private DevExpress.XtraEditors.CheckEdit chkExclude;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraEditors.CheckEdit chkAddToSearchResults;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private Veltevik.Windows.Common.Controls.HelpLinkControl helpLink1;
		private DevExpress.XtraEditors.SimpleButton btnApply;
	}
}
