#pragma warning disable SA1005, SA1205, SA1512, SA1515, SA1623, SA1642, SA1649, SA1503

namespace App.Tutorials
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using System.ComponentModel;

    using Veltevik.Automation;
    using Veltevik.Collections;
    using Veltevik.LogViewer.Settings;
    using Veltevik.Windows.Common.Controls;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraLayout;
    using Ui.Extensions;

    internal sealed class TutorialSelectionForm : PopupFormBase, IAutomation
    {
        /// <summary>
        /// The _service settings.
        /// </summary>
        private static readonly AppSettings settings = AppSettings.Current;
	   
	    #region Private Fields

        /// <summary>
        /// The components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The pnl footer.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl pnlFooter;

        /// <summary>
        /// The btn ok.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnOk;

        /// <summary>
        /// The chk show at startup.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkShowAtStartup;

        /// <summary>
        /// The pnl header.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl pnlHeader;

        /// <summary>
        /// The layout control 1.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;

        /// <summary>
        /// The lbl sub title.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblSubTitle;

        /// <summary>
        /// The lbl title.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblTitle;

        /// <summary>
        /// The root.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup headerRoot;

        /// <summary>
        /// The layout header.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutHeader;

        /// <summary>
        /// The layout sub title.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutSubTitle;

        /// <summary>
        /// The layout control 2.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl2;

        /// <summary>
        /// The lnk c 6.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkC6;

        /// <summary>
        /// The lnk c 5.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkC5;

        /// <summary>
        /// The lnk c 4.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkC4;

        /// <summary>
        /// The lnk b 6.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkB6;

        /// <summary>
        /// The lnk b 5.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkB5;

        /// <summary>
        /// The lnk b 4.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkB4;

        /// <summary>
        /// The lnk c 3.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkC3;

        /// <summary>
        /// The lnk c 2.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkC2;

        /// <summary>
        /// The lnk c 1.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkC1;

        /// <summary>
        /// The lnk b 3.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkB3;

        /// <summary>
        /// The lnk b 2.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkB2;

        /// <summary>
        /// The lnk b 1.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkB1;

        /// <summary>
        /// The lnk a 6.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkA6;

        /// <summary>
        /// The lnk a 5.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkA5;

        /// <summary>
        /// The lnk a 4.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkA4;

        /// <summary>
        /// The lnk a 3.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkA3;

        /// <summary>
        /// The lnk a 2.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkA2;

        /// <summary>
        /// The lnk a 1.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkA1;

        /// <summary>
        /// The root.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup linksRoot;

        /// <summary>
        /// The layout control item 1.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        /// <summary>
        /// The layout control item 2.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        /// <summary>
        /// The layout control item 3.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        /// <summary>
        /// The layout control item 4.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

        /// <summary>
        /// The layout control item 5.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

        /// <summary>
        /// The layout control item 6.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        /// <summary>
        /// The layout control item 7.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;

        /// <summary>
        /// The layout control item 8.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;

        /// <summary>
        /// The layout control item 9.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;

        /// <summary>
        /// The layout control item 10.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;

        /// <summary>
        /// The layout control item 11.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;

        /// <summary>
        /// The layout control item 12.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;

        /// <summary>
        /// The layout control item 13.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;

        /// <summary>
        /// The layout control item 14.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;

        /// <summary>
        /// The layout control item 15.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;

        /// <summary>
        /// The layout control item 16.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;

        /// <summary>
        /// The layout control item 17.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;

        /// <summary>
        /// The layout control item 18.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;

        /// <summary>
        /// The lnk b 7.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkB7;

        /// <summary>
        /// The lnk a 7.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkA7;

        /// <summary>
        /// The layout control item 20.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;

        /// <summary>
        /// The layout control item 22.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;

        /// <summary>
        /// The lnk c 7.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl lnkC7;

        /// <summary>
        /// The layout control item 21.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TutorialSelectionForm"/> class.
        /// </summary>
        public TutorialSelectionForm()
        {
            InitializeComponent();
            InitializeLinks();
        }

        /// <summary>
        /// Initializes the help links.
        /// </summary>
        private void InitializeLinks()
        {
            var links = GetLinks();
            var linkData = GetLinkData();

            if (links.Count != linkData.Count)
                throw new InvalidOperationException("Mismatch detected in help links.");

           while (links.Count > 0)
            {
                var label = links.Dequeue();
                var data = linkData.Dequeue();

                label.Text = data.Key;
                label.Tag = data.Value;
                label.HyperlinkClick += new HyperlinkClickEventHandler(OnHyperlinkClick);
                ControlExtensions.ApplyColorMarkup(label);
                label.Appearance.Options.UseTextOptions = true;
                label.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                label.AutoSizeMode = LabelAutoSizeMode.None;
                label.LinkBehavior = LinkBehavior.HoverUnderline;
                label.Font = new Font(AppSettings.Appearance.FontFamily, 11.25f, FontStyle.Regular);
            }

            lblSubTitle.Appearance.FontSizeDelta = 3;
            lblTitle.Appearance.FontSizeDelta = 5;
            lblTitle.Appearance.FontStyleDelta = FontStyle.Bold;

            lblSubTitle.Appearance.Options.UseFont = true;
            lblTitle.Appearance.Options.UseFont = true;
        }

        private Queue<HyperlinkLabelControl> GetLinks()
        {
            Queue<HyperlinkLabelControl> q = new Queue<HyperlinkLabelControl>();

            q.Enqueue(lnkA1);
            q.Enqueue(lnkA2);
            q.Enqueue(lnkA3);
            q.Enqueue(lnkA4);
            q.Enqueue(lnkA5);
            q.Enqueue(lnkA6);
            q.Enqueue(lnkA7);

            q.Enqueue(lnkB1);
            q.Enqueue(lnkB2);
            q.Enqueue(lnkB3);
            q.Enqueue(lnkB4);
            q.Enqueue(lnkB5);
            q.Enqueue(lnkB6);
            q.Enqueue(lnkB7);
            q.Enqueue(lnkC1);
            q.Enqueue(lnkC2);
            q.Enqueue(lnkC3);
            q.Enqueue(lnkC4);
            q.Enqueue(lnkC5);
            q.Enqueue(lnkC6);
            q.Enqueue(lnkC7);

            return q;
        }

        private Queue<Kvp> GetLinkData()
        {
            Queue<Kvp> q = new Queue<Kvp>();

            q.Enqueue(new Kvp("Parse a Log File", "https://help.example/docs/parse_a_log_file.html"));
            q.Enqueue(new Kvp("View Search Results", "https://help.example/docs/view_search_results.html"));
            q.Enqueue(new Kvp("Graph Log Entries", "https://help.example/docs/graph_log_entries.html"));
            q.Enqueue(new Kvp("Event Notifications", "https://help.example/docs/event_notifications.html"));
            q.Enqueue(new Kvp("Open Part of a File", "https://help.example/docs/open_part_of_a_file.html"));
            q.Enqueue(new Kvp("Open Files Over SFTP", "https://help.example/docs/open_files_over_sftp.html"));
            q.Enqueue(new Kvp("Monitor a Directory", "https://help.example/docs/monitor_a_directory.html"));
            q.Enqueue(new Kvp("Merge Log Files", "https://help.example/docs/merge_log_files.html"));
            q.Enqueue(new Kvp("Merge Filters", "https://help.example/docs/merge_filter_editing.html"));
            q.Enqueue(new Kvp("Use the Navigation Bar", "https://help.example/docs/use_the_navigation_bar.html"));
            q.Enqueue(new Kvp("Grep Logs with Filters", "https://help.example/docs/grep_logs_with_filters.html"));
            q.Enqueue(new Kvp("Find Text", "https://help.example/docs/find_text.html"));
            q.Enqueue(new Kvp("Save and Share Filters", "https://help.example/docs/save_and_share_filters.html"));
            q.Enqueue(new Kvp("Save a Workspace", "https://help.example/docs/save_a_workspace.html"));
            q.Enqueue(new Kvp("Change the Grid View", "https://help.example/docs/change_the_grid_view.html"));
            q.Enqueue(new Kvp("Use a Session", "https://help.example/docs/use_a_session.html"));
            q.Enqueue(new Kvp("Open Zip Files", "https://help.example/docs/open_zip_files.html"));
            q.Enqueue(new Kvp("Use Log Levels", "https://help.example/docs/use_log_levels.html"));
            q.Enqueue(new Kvp("Tail Logs", "https://help.example/docs/tail_logs.html"));
            q.Enqueue(new Kvp("Group Log Entries", "https://help.example/docs/group_log_entries.html"));
            q.Enqueue(new Kvp("Export Log Entries", "https://help.example/docs/export_log_entries.html"));

            return q;
        }

        #endregion Public Constructors

        #region Private Methods

        /// <summary>
        /// The on hyperlink click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void OnHyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            PathResolver.OpenUrl((string)((Control) sender).Tag ?? "https://help.example/docs/quick_video_examples.html");
        }

        /// <summary>
        /// The btn ok_click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The form_ load.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void Form_Load(object sender, EventArgs e)
        {
            chkShowAtStartup.Checked = !settings.Options.HideTipsOnStartup;
        }

        /// <summary>
        /// The is show at start_ changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void ChkShowAtStartup_CheckedChanged(object sender, EventArgs e)
        {
            if (!settings.Options.HideTipsOnStartup == chkShowAtStartup.Checked)
                return;

            settings.Options.HideTipsOnStartup = !chkShowAtStartup.Checked;
            AppSettings.Save();
        }

        #endregion Private Methods

        #region IAutomation Members

        /// <summary>
        /// Gets the automation interface.
        /// </summary>
        /// <returns>MarshalByRefObject.</returns>
        public MarshalByRefObject GetAutomationInterface()
        {
            return null;
        }

        #endregion IAutomation Members

        #region Dispose

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">  <c>true</c> to release both managed and
        /// unmanaged resources; <c>false</c> to release only unmanaged
        /// resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Clean up any resources being used.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion Dispose
       
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        // ReSharper disable once MethodSize
        private void InitializeComponent()
        {
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition7 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition8 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition9 = new DevExpress.XtraLayout.RowDefinition();
            pnlFooter = new DevExpress.XtraEditors.PanelControl();
            chkShowAtStartup = new DevExpress.XtraEditors.CheckEdit();
            btnOk = new DevExpress.XtraEditors.SimpleButton();
            pnlHeader = new DevExpress.XtraEditors.PanelControl();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            lblSubTitle = new DevExpress.XtraEditors.LabelControl();
            lblTitle = new DevExpress.XtraEditors.LabelControl();
            headerRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutHeader = new DevExpress.XtraLayout.LayoutControlItem();
            layoutSubTitle = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            lnkC7 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkB7 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkA7 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkC6 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkC5 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkC4 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkB6 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkB5 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkB4 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkC3 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkC2 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkC1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkB3 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkB2 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkB1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkA6 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkA5 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkA4 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkA3 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkA2 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lnkA1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            linksRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(pnlFooter)).BeginInit();
            pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chkShowAtStartup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pnlHeader)).BeginInit();
            pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(headerRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutSubTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl2)).BeginInit();
            layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(linksRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem21)).BeginInit();
            SuspendLayout();
            pnlFooter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlFooter.Controls.Add(chkShowAtStartup);
            pnlFooter.Controls.Add(btnOk);
            pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlFooter.Location = new System.Drawing.Point(0, 385);
            pnlFooter.Name = "pnlFooter";
            pnlFooter.Size = new System.Drawing.Size(579, 37);
            pnlFooter.TabIndex = 0;
            chkShowAtStartup.EditValue = true;
            chkShowAtStartup.Location = new System.Drawing.Point(12, 5);
            chkShowAtStartup.Name = "chkShowAtStartup";
            chkShowAtStartup.Properties.Caption = "Show tips on startup";
            chkShowAtStartup.Size = new System.Drawing.Size(307, 20);
            chkShowAtStartup.TabIndex = 9;
            chkShowAtStartup.CheckedChanged += new System.EventHandler(ChkShowAtStartup_CheckedChanged);
            btnOk.Location = new System.Drawing.Point(492, 3);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 0;
            btnOk.Text = "Close";
            btnOk.Click += new System.EventHandler(BtnOk_Click);
            pnlHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlHeader.Controls.Add(layoutControl1);
            pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            pnlHeader.Location = new System.Drawing.Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new System.Drawing.Size(579, 121);
            pnlHeader.TabIndex = 1;
            layoutControl1.Controls.Add(lblSubTitle);
            layoutControl1.Controls.Add(lblTitle);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = headerRoot;
            layoutControl1.Size = new System.Drawing.Size(579, 121);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            lblSubTitle.Appearance.Options.UseTextOptions = true;
            lblSubTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblSubTitle.Location = new System.Drawing.Point(119, 62);
            lblSubTitle.Name = "lblSubTitle";
            lblSubTitle.Size = new System.Drawing.Size(340, 36);
            lblSubTitle.StyleController = layoutControl1;
            lblSubTitle.TabIndex = 5;
            lblSubTitle.Text = "We cover the basics in these getting started videos.\r\nTutorial videos are limited to one minute or less.";
            lblTitle.Location = new System.Drawing.Point(183, 12);
            lblTitle.Name = "lblTitle";
            lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            lblTitle.Size = new System.Drawing.Size(213, 33);
            lblTitle.StyleController = layoutControl1;
            lblTitle.TabIndex = 4;
            lblTitle.Text = "LogViewPlus Tutorials";
            headerRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            headerRoot.GroupBordersVisible = false;
            headerRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutHeader,
            layoutSubTitle});
            headerRoot.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            headerRoot.Name = "layoutControlGroup1";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            headerRoot.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 50D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition2.Height = 50D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            headerRoot.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2});
            headerRoot.Size = new System.Drawing.Size(579, 121);
            headerRoot.TextVisible = false;
            layoutHeader.Control = lblTitle;
            layoutHeader.ControlAlignment = System.Drawing.ContentAlignment.TopCenter;
            layoutHeader.Location = new System.Drawing.Point(0, 0);
            layoutHeader.Name = "layoutHeader";
            layoutHeader.Size = new System.Drawing.Size(559, 50);
            layoutHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutHeader.TextSize = new System.Drawing.Size(0, 0);
            layoutHeader.TextVisible = false;
            layoutSubTitle.Control = lblSubTitle;
            layoutSubTitle.ControlAlignment = System.Drawing.ContentAlignment.TopCenter;
            layoutSubTitle.Location = new System.Drawing.Point(0, 50);
            layoutSubTitle.Name = "layoutControlItem2";
            layoutSubTitle.OptionsTableLayoutItem.RowIndex = 1;
            layoutSubTitle.Size = new System.Drawing.Size(559, 51);
            layoutSubTitle.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutSubTitle.TextSize = new System.Drawing.Size(0, 0);
            layoutSubTitle.TextVisible = false;
            layoutControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            layoutControl2.Controls.Add(lnkC7);
            layoutControl2.Controls.Add(lnkB7);
            layoutControl2.Controls.Add(lnkA7);
            layoutControl2.Controls.Add(lnkC6);
            layoutControl2.Controls.Add(lnkC5);
            layoutControl2.Controls.Add(lnkC4);
            layoutControl2.Controls.Add(lnkB6);
            layoutControl2.Controls.Add(lnkB5);
            layoutControl2.Controls.Add(lnkB4);
            layoutControl2.Controls.Add(lnkC3);
            layoutControl2.Controls.Add(lnkC2);
            layoutControl2.Controls.Add(lnkC1);
            layoutControl2.Controls.Add(lnkB3);
            layoutControl2.Controls.Add(lnkB2);
            layoutControl2.Controls.Add(lnkB1);
            layoutControl2.Controls.Add(lnkA6);
            layoutControl2.Controls.Add(lnkA5);
            layoutControl2.Controls.Add(lnkA4);
            layoutControl2.Controls.Add(lnkA3);
            layoutControl2.Controls.Add(lnkA2);
            layoutControl2.Controls.Add(lnkA1);
            layoutControl2.Location = new System.Drawing.Point(0, 121);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.Root = linksRoot;
            layoutControl2.Size = new System.Drawing.Size(579, 264);
            layoutControl2.TabIndex = 2;
            layoutControl2.Text = "layoutControl2";
            lnkC7.Location = new System.Drawing.Point(384, 204);
            lnkC7.Name = "lnkC7";
            lnkC7.Size = new System.Drawing.Size(20, 13);
            lnkC7.StyleController = layoutControl2;
            lnkC7.TabIndex = 21;
            lnkC7.TabStop = true;
            lnkC7.Text = "cccc";
            lnkB7.Location = new System.Drawing.Point(208, 204);
            lnkB7.Name = "lnkB7";
            lnkB7.Size = new System.Drawing.Size(24, 13);
            lnkB7.StyleController = layoutControl2;
            lnkB7.TabIndex = 19;
            lnkB7.TabStop = true;
            lnkB7.Text = "bbbb";
            lnkA7.Location = new System.Drawing.Point(32, 204);
            lnkA7.Name = "lnkA7";
            lnkA7.Size = new System.Drawing.Size(24, 13);
            lnkA7.StyleController = layoutControl2;
            lnkA7.TabIndex = 5;
            lnkA7.TabStop = true;
            lnkA7.Text = "aaaa";
            lnkC6.Location = new System.Drawing.Point(384, 172);
            lnkC6.Name = "lnkC6";
            lnkC6.Size = new System.Drawing.Size(20, 13);
            lnkC6.StyleController = layoutControl2;
            lnkC6.TabIndex = 21;
            lnkC6.TabStop = true;
            lnkC6.Text = "cccc";
            lnkC5.Location = new System.Drawing.Point(384, 140);
            lnkC5.Name = "lnkC5";
            lnkC5.Size = new System.Drawing.Size(20, 13);
            lnkC5.StyleController = layoutControl2;
            lnkC5.TabIndex = 20;
            lnkC5.TabStop = true;
            lnkC5.Text = "cccc";
            lnkC4.Location = new System.Drawing.Point(384, 108);
            lnkC4.Name = "lnkC4";
            lnkC4.Size = new System.Drawing.Size(20, 13);
            lnkC4.StyleController = layoutControl2;
            lnkC4.TabIndex = 19;
            lnkC4.TabStop = true;
            lnkC4.Text = "cccc";
            lnkB6.Location = new System.Drawing.Point(208, 172);
            lnkB6.Name = "lnkB6";
            lnkB6.Size = new System.Drawing.Size(24, 13);
            lnkB6.StyleController = layoutControl2;
            lnkB6.TabIndex = 18;
            lnkB6.TabStop = true;
            lnkB6.Text = "bbbb";
            lnkB5.Location = new System.Drawing.Point(208, 140);
            lnkB5.Name = "lnkB5";
            lnkB5.Size = new System.Drawing.Size(24, 13);
            lnkB5.StyleController = layoutControl2;
            lnkB5.TabIndex = 17;
            lnkB5.TabStop = true;
            lnkB5.Text = "bbbb";
            lnkB4.Location = new System.Drawing.Point(208, 108);
            lnkB4.Name = "lnkB4";
            lnkB4.Size = new System.Drawing.Size(24, 13);
            lnkB4.StyleController = layoutControl2;
            lnkB4.TabIndex = 16;
            lnkB4.TabStop = true;
            lnkB4.Text = "bbbb";
            lnkC3.Location = new System.Drawing.Point(384, 76);
            lnkC3.Name = "lnkC3";
            lnkC3.Size = new System.Drawing.Size(20, 13);
            lnkC3.StyleController = layoutControl2;
            lnkC3.TabIndex = 15;
            lnkC3.TabStop = true;
            lnkC3.Text = "cccc";
            lnkC2.Location = new System.Drawing.Point(384, 44);
            lnkC2.Name = "lnkC2";
            lnkC2.Size = new System.Drawing.Size(20, 13);
            lnkC2.StyleController = layoutControl2;
            lnkC2.TabIndex = 14;
            lnkC2.TabStop = true;
            lnkC2.Text = "cccc";
            lnkC1.Location = new System.Drawing.Point(384, 12);
            lnkC1.Name = "lnkC1";
            lnkC1.Size = new System.Drawing.Size(20, 13);
            lnkC1.StyleController = layoutControl2;
            lnkC1.TabIndex = 13;
            lnkC1.TabStop = true;
            lnkC1.Text = "cccc";
            lnkB3.Location = new System.Drawing.Point(208, 76);
            lnkB3.Name = "lnkB3";
            lnkB3.Size = new System.Drawing.Size(24, 13);
            lnkB3.StyleController = layoutControl2;
            lnkB3.TabIndex = 12;
            lnkB3.TabStop = true;
            lnkB3.Text = "bbbb";
            lnkB2.Location = new System.Drawing.Point(208, 44);
            lnkB2.Name = "lnkB2";
            lnkB2.Size = new System.Drawing.Size(24, 13);
            lnkB2.StyleController = layoutControl2;
            lnkB2.TabIndex = 11;
            lnkB2.TabStop = true;
            lnkB2.Text = "bbbb";
            lnkB1.Location = new System.Drawing.Point(208, 12);
            lnkB1.Name = "lnkB1";
            lnkB1.Size = new System.Drawing.Size(24, 13);
            lnkB1.StyleController = layoutControl2;
            lnkB1.TabIndex = 10;
            lnkB1.TabStop = true;
            lnkB1.Text = "bbbb";
            lnkA6.Location = new System.Drawing.Point(32, 172);
            lnkA6.Name = "lnkA6";
            lnkA6.Size = new System.Drawing.Size(24, 13);
            lnkA6.StyleController = layoutControl2;
            lnkA6.TabIndex = 9;
            lnkA6.TabStop = true;
            lnkA6.Text = "aaaa";
            lnkA5.Location = new System.Drawing.Point(32, 140);
            lnkA5.Name = "lnkA5";
            lnkA5.Size = new System.Drawing.Size(24, 13);
            lnkA5.StyleController = layoutControl2;
            lnkA5.TabIndex = 8;
            lnkA5.TabStop = true;
            lnkA5.Text = "aaaa";
            lnkA4.Location = new System.Drawing.Point(32, 108);
            lnkA4.Name = "lnkA4";
            lnkA4.Size = new System.Drawing.Size(24, 13);
            lnkA4.StyleController = layoutControl2;
            lnkA4.TabIndex = 7;
            lnkA4.TabStop = true;
            lnkA4.Text = "aaaa";
            lnkA3.Location = new System.Drawing.Point(32, 76);
            lnkA3.Name = "lnkA3";
            lnkA3.Size = new System.Drawing.Size(24, 13);
            lnkA3.StyleController = layoutControl2;
            lnkA3.TabIndex = 6;
            lnkA3.TabStop = true;
            lnkA3.Text = "aaaa";
            lnkA2.Location = new System.Drawing.Point(32, 44);
            lnkA2.Name = "lnkA2";
            lnkA2.Size = new System.Drawing.Size(24, 13);
            lnkA2.StyleController = layoutControl2;
            lnkA2.TabIndex = 5;
            lnkA2.TabStop = true;
            lnkA2.Text = "aaaa";
            lnkA1.Location = new System.Drawing.Point(32, 12);
            lnkA1.Name = "lnkA1";
            lnkA1.Size = new System.Drawing.Size(172, 13);
            lnkA1.StyleController = layoutControl2;
            lnkA1.TabIndex = 4;
            lnkA1.TabStop = true;
            lnkA1.Text = "aaaa";
            linksRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            linksRoot.GroupBordersVisible = false;
            linksRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem1,
            layoutControlItem2,
            layoutControlItem3,
            layoutControlItem4,
            layoutControlItem5,
            layoutControlItem6,
            layoutControlItem7,
            layoutControlItem8,
            layoutControlItem9,
            layoutControlItem10,
            layoutControlItem11,
            layoutControlItem12,
            layoutControlItem13,
            layoutControlItem14,
            layoutControlItem15,
            layoutControlItem16,
            layoutControlItem17,
            layoutControlItem18,
            layoutControlItem20,
            layoutControlItem22,
            layoutControlItem21});
            linksRoot.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            linksRoot.Name = "layoutControlGroup1";
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition2.Width = 33.333333333333336D;
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition3.Width = 33.333333333333336D;
            columnDefinition4.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition4.Width = 33.333333333333336D;
            linksRoot.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition2,
            columnDefinition3,
            columnDefinition4});
            rowDefinition3.Height = 32D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition4.Height = 32D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition5.Height = 32D;
            rowDefinition5.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition6.Height = 32D;
            rowDefinition6.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition7.Height = 32D;
            rowDefinition7.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition8.Height = 32D;
            rowDefinition8.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition9.Height = 52D;
            rowDefinition9.SizeType = System.Windows.Forms.SizeType.AutoSize;
            linksRoot.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition3,
            rowDefinition4,
            rowDefinition5,
            rowDefinition6,
            rowDefinition7,
            rowDefinition8,
            rowDefinition9});
            linksRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 20, 10, 10);
            linksRoot.Size = new System.Drawing.Size(579, 264);
            linksRoot.TextVisible = false;
            layoutControlItem1.Control = lnkA1;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(176, 32);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            layoutControlItem2.Control = lnkA2;
            layoutControlItem2.Location = new System.Drawing.Point(0, 32);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.OptionsTableLayoutItem.RowIndex = 1;
            layoutControlItem2.Size = new System.Drawing.Size(176, 32);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            layoutControlItem3.Control = lnkA3;
            layoutControlItem3.Location = new System.Drawing.Point(0, 64);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.OptionsTableLayoutItem.RowIndex = 2;
            layoutControlItem3.Size = new System.Drawing.Size(176, 32);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            layoutControlItem4.Control = lnkA4;
            layoutControlItem4.Location = new System.Drawing.Point(0, 96);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.OptionsTableLayoutItem.RowIndex = 3;
            layoutControlItem4.Size = new System.Drawing.Size(176, 32);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            layoutControlItem5.Control = lnkA5;
            layoutControlItem5.Location = new System.Drawing.Point(0, 128);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.OptionsTableLayoutItem.RowIndex = 4;
            layoutControlItem5.Size = new System.Drawing.Size(176, 32);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            layoutControlItem6.Control = lnkA6;
            layoutControlItem6.Location = new System.Drawing.Point(0, 160);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.OptionsTableLayoutItem.RowIndex = 5;
            layoutControlItem6.Size = new System.Drawing.Size(176, 32);
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            layoutControlItem7.Control = lnkB1;
            layoutControlItem7.Location = new System.Drawing.Point(176, 0);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.OptionsTableLayoutItem.ColumnIndex = 1;
            layoutControlItem7.Size = new System.Drawing.Size(176, 32);
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextVisible = false;
            layoutControlItem8.Control = lnkB2;
            layoutControlItem8.Location = new System.Drawing.Point(176, 32);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.OptionsTableLayoutItem.ColumnIndex = 1;
            layoutControlItem8.OptionsTableLayoutItem.RowIndex = 1;
            layoutControlItem8.Size = new System.Drawing.Size(176, 32);
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            layoutControlItem9.Control = lnkB3;
            layoutControlItem9.Location = new System.Drawing.Point(176, 64);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.OptionsTableLayoutItem.ColumnIndex = 1;
            layoutControlItem9.OptionsTableLayoutItem.RowIndex = 2;
            layoutControlItem9.Size = new System.Drawing.Size(176, 32);
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextVisible = false;
            layoutControlItem10.Control = lnkC1;
            layoutControlItem10.Location = new System.Drawing.Point(352, 0);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.OptionsTableLayoutItem.ColumnIndex = 2;
            layoutControlItem10.Size = new System.Drawing.Size(177, 32);
            layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem10.TextVisible = false;
            layoutControlItem11.Control = lnkC2;
            layoutControlItem11.Location = new System.Drawing.Point(352, 32);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.OptionsTableLayoutItem.ColumnIndex = 2;
            layoutControlItem11.OptionsTableLayoutItem.RowIndex = 1;
            layoutControlItem11.Size = new System.Drawing.Size(177, 32);
            layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem11.TextVisible = false;
            layoutControlItem12.Control = lnkC3;
            layoutControlItem12.Location = new System.Drawing.Point(352, 64);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.OptionsTableLayoutItem.ColumnIndex = 2;
            layoutControlItem12.OptionsTableLayoutItem.RowIndex = 2;
            layoutControlItem12.Size = new System.Drawing.Size(177, 32);
            layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem12.TextVisible = false;
            layoutControlItem13.Control = lnkB4;
            layoutControlItem13.Location = new System.Drawing.Point(176, 96);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.OptionsTableLayoutItem.ColumnIndex = 1;
            layoutControlItem13.OptionsTableLayoutItem.RowIndex = 3;
            layoutControlItem13.Size = new System.Drawing.Size(176, 32);
            layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem13.TextVisible = false;
            layoutControlItem14.Control = lnkB5;
            layoutControlItem14.Location = new System.Drawing.Point(176, 128);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.OptionsTableLayoutItem.ColumnIndex = 1;
            layoutControlItem14.OptionsTableLayoutItem.RowIndex = 4;
            layoutControlItem14.Size = new System.Drawing.Size(176, 32);
            layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem14.TextVisible = false;
            layoutControlItem15.Control = lnkB6;
            layoutControlItem15.Location = new System.Drawing.Point(176, 160);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.OptionsTableLayoutItem.ColumnIndex = 1;
            layoutControlItem15.OptionsTableLayoutItem.RowIndex = 5;
            layoutControlItem15.Size = new System.Drawing.Size(176, 32);
            layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem15.TextVisible = false;
            layoutControlItem16.Control = lnkC4;
            layoutControlItem16.Location = new System.Drawing.Point(352, 96);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.OptionsTableLayoutItem.ColumnIndex = 2;
            layoutControlItem16.OptionsTableLayoutItem.RowIndex = 3;
            layoutControlItem16.Size = new System.Drawing.Size(177, 32);
            layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem16.TextVisible = false;
            layoutControlItem17.Control = lnkC5;
            layoutControlItem17.Location = new System.Drawing.Point(352, 128);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.OptionsTableLayoutItem.ColumnIndex = 2;
            layoutControlItem17.OptionsTableLayoutItem.RowIndex = 4;
            layoutControlItem17.Size = new System.Drawing.Size(177, 32);
            layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem17.TextVisible = false;
            layoutControlItem18.Control = lnkC6;
            layoutControlItem18.Location = new System.Drawing.Point(352, 160);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.OptionsTableLayoutItem.ColumnIndex = 2;
            layoutControlItem18.OptionsTableLayoutItem.RowIndex = 5;
            layoutControlItem18.Size = new System.Drawing.Size(177, 32);
            layoutControlItem18.Text = "Find log entries by thread";
            layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem18.TextVisible = false;
            layoutControlItem20.Control = lnkA7;
            layoutControlItem20.Location = new System.Drawing.Point(0, 192);
            layoutControlItem20.Name = "layoutControlItem20";
            layoutControlItem20.OptionsTableLayoutItem.RowIndex = 6;
            layoutControlItem20.Size = new System.Drawing.Size(176, 52);
            layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem20.TextVisible = false;
            layoutControlItem22.Control = lnkB7;
            layoutControlItem22.Location = new System.Drawing.Point(176, 192);
            layoutControlItem22.Name = "layoutControlItem22";
            layoutControlItem22.OptionsTableLayoutItem.ColumnIndex = 1;
            layoutControlItem22.OptionsTableLayoutItem.RowIndex = 6;
            layoutControlItem22.Size = new System.Drawing.Size(176, 52);
            layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem22.TextVisible = false;
            layoutControlItem21.Control = lnkC7;
            layoutControlItem21.Location = new System.Drawing.Point(352, 192);
            layoutControlItem21.Name = "layoutControlItem21";
            layoutControlItem21.OptionsTableLayoutItem.ColumnIndex = 2;
            layoutControlItem21.OptionsTableLayoutItem.RowIndex = 6;
            layoutControlItem21.Size = new System.Drawing.Size(177, 52);
            layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem21.TextVisible = false;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(579, 422);
            Controls.Add(layoutControl2);
            Controls.Add(pnlHeader);
            Controls.Add(pnlFooter);
            IconOptions.ShowIcon = false;
            Name = "TutorialSelection";
            Text = "How To Videos";
            Load += new System.EventHandler(Form_Load);
            ((System.ComponentModel.ISupportInitialize)(pnlFooter)).EndInit();
            pnlFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(chkShowAtStartup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pnlHeader)).EndInit();
            pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(headerRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutSubTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl2)).EndInit();
            layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(linksRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem21)).EndInit();
            ResumeLayout(false);
        }
    }
}
#pragma warning restore SA1005, SA1512, SA1515, SA1623, SA1642, SA1649, SA1503
