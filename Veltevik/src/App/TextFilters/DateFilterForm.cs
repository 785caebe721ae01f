/*
 * Presents a modal dialog for building or editing a date filter in one of three modes (range, tail
 * or point in time), each edited on its own tab. Populate must run before the dialog is shown. It
 * stores the range and tail targets, seeds all three editors and selects the tab for the given
 * mode. Apply, by button or Return key, reads the selected tab's editor, writes the values into a
 * target, records the mode and closes with OK. Escape closes with Cancel. Afterwards GetFilter
 * picks a target by the recorded mode and returns that target's filter.
 */
using System;
using System.Windows.Forms;
using Veltevik.Automation;
using Veltevik.LogViewer.Settings;
using Veltevik.LogViewer.Log;
using DevExpress.XtraEditors;
using Veltevik.Windows.Common.Controls;
using Veltevik.LogViewer.Filters;
using Veltevik.LogViewer.Controls;
using Keys = System.Windows.Forms.Keys;

namespace App.TextFilters
{
    internal sealed class DateFilterForm : XtraForm, IAutomation
    {
        /// <summary>
        /// Receives the start and end chosen on the Range tab and supplies the filter for Range
        /// mode.
        /// </summary>
        private RangeFilterTarget rangeFilterControl1R;
        /// <summary>
        /// Receives both Tail and Point choices, so it supplies the filter for every mode except
        /// Range.
        /// </summary>
        private TimeFilterTarget tailFilterControl2T;

        /// <summary>
        /// Shared state between Populate, On_Apply and GetFilter that decides which target
        /// GetFilter reads.
        /// </summary>
        private ViewMode rangeFilterType;

        private System.ComponentModel.IContainer components = null;
        private PanelControl pnlStandard;
        private DevExpress.XtraTab.XtraTabControl tabFilterType;
        private DevExpress.XtraTab.XtraTabPage tabTail;
        private DevExpress.XtraTab.XtraTabPage tabPoint;
        private RangeTimeEditor rangeTime1;
        private TailTimeEditor tailTime1;
        private PointInTimeEditor pointInTime1;
        private DevExpress.XtraTab.XtraTabPage tabRange;
        private PanelControl panelControl1;
        private HelpLinkControl helpLink1;
        private SimpleButton btnApply;

        public DateFilterForm()
        {
            InitializeComponent();

            helpLink1.OpenTopic("https://docs.product.example/date_time_filter.html", showPopUp: false);
        }

        internal void Populate(
            bool bEdit,
            RangeFilterTarget rangeFilterControl1,
            TimeFilterTarget tailFilterControl2,
            TimeFilterTarget pointFilterControl3,
            ViewMode filterType)
        {
            // bEdit changes only the caption, so creating and editing follow the same flow.
            Text = (bEdit ? "Edit " : "Create ") + "Date Filter";

            rangeFilterType = filterType;

            // Only the range and tail targets are kept; the point target is read here just for the
            // editor's starting values.
            this.rangeFilterControl1R = rangeFilterControl1;
            this.tailFilterControl2T = tailFilterControl2;

            var options = AppSettings.Current.Options;

            rangeTime1.SetRange(
                rangeFilterControl1.Start,
                rangeFilterControl1.End);

            tailTime1.SetValue(tailFilterControl2.Start);

            pointInTime1.SetDateTime(
                pointFilterControl3.Date,
                pointFilterControl3.IsBackwardLooking,
                resetDateTimeString: true);

            // The tab index is the ViewMode value, so ViewMode's Range, Tail and PointInTime order
            // must match the tab order Range, Tail, Point.
            tabFilterType.SelectedTabPageIndex = (int)rangeFilterType;
        }

        private void On_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape never reaches On_Apply, so neither target is written and the editors'
                // values are dropped.
                DialogResult = DialogResult.Cancel;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                // KeyPreview routes Return here from child editors. The handler ignores its
                // arguments, so nulls are passed.
                On_Apply(null, null);
                e.Handled = true;
            }
        }

        private void On_Apply(object sender, EventArgs e)
        {
            // Only the selected tab's editor is read, so values typed on the other tabs are
            // discarded.
            if (tabFilterType.SelectedTabPage == tabRange)
            {
                // Prompt for valid data
                if (!rangeTime1.ValidateInputs())
                {
                    // Returning before DialogResult is set keeps the dialog open so the user can
                    // correct the range.
                    return;
                }

                DateTime timeRangeStart = rangeTime1.GetStartDateTime();
                DateTime timeRangeEnd = rangeTime1.GetEndDateTime();

                rangeFilterType = ViewMode.Range;
                rangeFilterControl1R.SetStartDateEnd(timeRangeStart, timeRangeEnd);
            }
            else if (tabFilterType.SelectedTabPage == tabTail)
            {
                TimeSpan timespan = tailTime1.GetValue();

                rangeFilterType = ViewMode.Tail;
                tailFilterControl2T.SetTime(timespan);
            }
            else if (tabFilterType.SelectedTabPage == tabPoint)
            {
                DateTime pointTime = pointInTime1.GetDateTime();

                rangeFilterType = ViewMode.PointInTime;

                // A point-in-time choice is written to the tail target, which is why GetFilter's
                // default branch serves both Tail and PointInTime.
                tailFilterControl2T.SetTime(
                    pointTime,
                    pointInTime1.IsBackwardLooking);
            }

            // Setting DialogResult closes the modal dialog. If no tab matched, rangeFilterType
            // keeps the value from Populate.
            DialogResult = DialogResult.OK;
        }

        internal Filter GetFilter()
        {
            // GetFilter reads the mode last stored by On_Apply, or by Populate if Apply never ran.
            switch (rangeFilterType)
            {
                case ViewMode.Range:
                    return rangeFilterControl1R.GetFilter();

                // Any value other than Range lands here, including Tail, PointInTime and any value
                // not listed.
                default:
                    return tailFilterControl2T.GetFilter();
            }
        }

        public MarshalByRefObject GetAutomationInterface()
        {
            // Returns null, so this form offers no automation object to callers.
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, and only when it was created.
            // The base call runs either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. The tab control fills the form above a bottom-docked panel that
        /// holds the help link and the Apply button. Layout stays suspended until every property is
        /// set, so sizes are computed once. The tab pages are added in the order Range, Tail,
        /// Point, and KeyPreview is enabled so On_KeyUp receives keys typed in child editors.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlStandard = new PanelControl();
            this.rangeTime1 = new RangeTimeEditor();
            this.tabFilterType = new DevExpress.XtraTab.XtraTabControl();
            this.tabRange = new DevExpress.XtraTab.XtraTabPage();
            this.tabTail = new DevExpress.XtraTab.XtraTabPage();
            this.tailTime1 = new TailTimeEditor();
            this.tabPoint = new DevExpress.XtraTab.XtraTabPage();
            this.pointInTime1 = new PointInTimeEditor();
            this.panelControl1 = new PanelControl();
            this.helpLink1 = new HelpLinkControl();
            this.btnApply = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlStandard)).BeginInit();
            this.pnlStandard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabFilterType)).BeginInit();
            this.tabFilterType.SuspendLayout();
            this.tabRange.SuspendLayout();
            this.tabTail.SuspendLayout();
            this.tabPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlStandard
            // 
            this.pnlStandard.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlStandard.Controls.Add(this.rangeTime1);
            this.pnlStandard.Dock = DockStyle.Fill;
            this.pnlStandard.Location = new System.Drawing.Point(0, 0);
            this.pnlStandard.Name = "pnlStandard";
            this.pnlStandard.Size = new System.Drawing.Size(327, 79);
            this.pnlStandard.TabIndex = 6;
            // 
            // rangeTime1
            // 
            this.rangeTime1.Dock = DockStyle.Fill;
            this.rangeTime1.Location = new System.Drawing.Point(0, 0);
            this.rangeTime1.MinimumSize = new System.Drawing.Size(243, 60);
            this.rangeTime1.Name = "rangeTime1";
            this.rangeTime1.Padding = new Padding(10, 15, 10, 10);
            this.rangeTime1.Size = new System.Drawing.Size(327, 79);
            this.rangeTime1.TabIndex = 5;
            // 
            // tabFilterType
            // 
            this.tabFilterType.AppearancePage.Header.Options.UseTextOptions = true;
            this.tabFilterType.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tabFilterType.Dock = DockStyle.Fill;
            this.tabFilterType.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.True;
            this.tabFilterType.Location = new System.Drawing.Point(0, 0);
            this.tabFilterType.Name = "tabFilterType";
            this.tabFilterType.SelectedTabPage = this.tabRange;
            this.tabFilterType.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.tabFilterType.Size = new System.Drawing.Size(329, 104);
            this.tabFilterType.TabIndex = 7;
            this.tabFilterType.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                this.tabRange,
                this.tabTail,
                this.tabPoint});
            // 
            // tabRange
            // 
            this.tabRange.Controls.Add(this.pnlStandard);
            this.tabRange.Name = "tabRange";
            this.tabRange.Size = new System.Drawing.Size(327, 79);
            this.tabRange.Text = "Range";
            // 
            // tabTail
            // 
            this.tabTail.Controls.Add(this.tailTime1);
            this.tabTail.Name = "tabTail";
            this.tabTail.Size = new System.Drawing.Size(327, 79);
            this.tabTail.Text = "Tail";
            // 
            // tailTime1
            // 
            this.tailTime1.AutoSize = true;
            this.tailTime1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tailTime1.Dock = DockStyle.Fill;
            this.tailTime1.Location = new System.Drawing.Point(0, 0);
            this.tailTime1.MinimumSize = new System.Drawing.Size(278, 48);
            this.tailTime1.Name = "tailTime1";
            this.tailTime1.Padding = new Padding(10, 15, 10, 10);
            this.tailTime1.Size = new System.Drawing.Size(327, 79);
            this.tailTime1.TabIndex = 40;
            // 
            // tabPoint
            // 
            this.tabPoint.Controls.Add(this.pointInTime1);
            this.tabPoint.Name = "tabPoint";
            this.tabPoint.Size = new System.Drawing.Size(327, 79);
            this.tabPoint.Text = "Point";
            // 
            // pointInTime1
            // 
            this.pointInTime1.Dock = DockStyle.Fill;
            this.pointInTime1.Location = new System.Drawing.Point(0, 0);
            this.pointInTime1.Margin = new Padding(0);
            this.pointInTime1.MinimumSize = new System.Drawing.Size(288, 60);
            this.pointInTime1.Name = "pointInTime1";
            this.pointInTime1.Padding = new Padding(10);
            this.pointInTime1.Size = new System.Drawing.Size(327, 79);
            this.pointInTime1.TabIndex = 12;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.helpLink1);
            this.panelControl1.Controls.Add(this.btnApply);
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 104);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(329, 35);
            this.panelControl1.TabIndex = 16;
            // 
            // helpLink1
            // 
            this.helpLink1.Caption = "Date Filter";
            this.helpLink1.Dock = DockStyle.Fill;
            this.helpLink1.Location = new System.Drawing.Point(0, 0);
            this.helpLink1.Name = "helpLink1";
            this.helpLink1.Padding = new Padding(10, 6, 4, 4);
            this.helpLink1.Size = new System.Drawing.Size(14, 10);
            this.helpLink1.TabIndex = 23;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnApply.Location = new System.Drawing.Point(217, 6);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(100, 23);
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new EventHandler(this.On_Apply);
            // 
            // DateFilterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(329, 139);
            this.Controls.Add(this.tabFilterType);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.Name = "CreateDateFilter";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Create Date Filter";
            this.KeyUp += new KeyEventHandler(this.On_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.pnlStandard)).EndInit();
            this.pnlStandard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabFilterType)).EndInit();
            this.tabFilterType.ResumeLayout(false);
            this.tabRange.ResumeLayout(false);
            this.tabTail.ResumeLayout(false);
            this.tabTail.PerformLayout();
            this.tabPoint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
