/*
 * Shows and edits the properties of one log file in a modal dialog. ShowLogFile must run first: it
 * stores the file, adds three property panels and loads and raises only the panel that matches the
 * file's kind. Apply (or Enter) reads the edited name from that same panel, renames the file if
 * the name changed and applies in-memory edits. It then closes with OK. The caller reads
 * OpenSettings, LogRefreshRequired and TreeRefreshRequired afterwards to decide what to reopen or
 * redraw.
 */
using Veltevik.Automation;
using Veltevik.LogViewer.Log;
using DevExpress.XtraEditors;
using Rows;
using System;
using System.Windows.Forms;

namespace LogViewer.Dialogs
{
    internal sealed class PropertyWindow : XtraForm, IAutomation
    {
        private InMemoryPropertiesControl inMemoryProperties;
        private DatabasePropertiesControl databaseProperties;
        private LogFilePropertiesControl logFileProperties;
        private LogFile logFile;
        /// <summary>
        /// Set only by OnOpenSettings and reset to false on each ShowLogFile call.
        /// </summary>
        private bool openSettings;
        /// <summary>
        /// Set by Apply when an in-memory file reports it was deleted.
        /// </summary>
        private bool logRefreshRequired;
        /// <summary>
        /// Set by Apply when the file is renamed, and cleared again if a log refresh is required.
        /// </summary>
        private bool treeRefreshRequired;
        public bool OpenSettings { get { return openSettings; } private set { openSettings = value; } }

        public PropertyWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds new panels on every call. All three are docked to fill the same area from the
        /// origin, so whichever one is brought to front hides the others.
        /// </summary>
        private void InitializePropertyControls()
        {
            this.inMemoryProperties = new InMemoryPropertiesControl();
            this.databaseProperties = new DatabasePropertiesControl();
            this.logFileProperties = new LogFilePropertiesControl();
            this.inMemoryProperties.AutoScroll = true;
            this.inMemoryProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inMemoryProperties.FileDeleted = false;
            this.inMemoryProperties.Location = new System.Drawing.Point(0, 0);
            this.inMemoryProperties.Name = "inMemoryProperties1";
            this.inMemoryProperties.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.inMemoryProperties.TabIndex = 2;
            this.databaseProperties.AutoScroll = true;
            this.databaseProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.databaseProperties.Location = new System.Drawing.Point(0, 0);
            this.databaseProperties.Name = "inMemoryProperties1";
            this.databaseProperties.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.databaseProperties.TabIndex = 1;
            logFileProperties.AutoScroll = true;
            logFileProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            logFileProperties.Location = new System.Drawing.Point(0, 0);
            logFileProperties.Name = "logFileProperties1";
            logFileProperties.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            logFileProperties.TabIndex = 0;
        }

        internal bool LogRefreshRequired { get { return logRefreshRequired; } set { logRefreshRequired = value; } }
        internal bool TreeRefreshRequired { get { return treeRefreshRequired; } set { treeRefreshRequired = value; } }

        /// <summary>
        /// The file kind is tested in a fixed order: in-memory, then database, otherwise
        /// file-based. Only the file-based panel receives the OnOpenSettings callback. btnOk_Click
        /// repeats this order, so the two must stay in step.
        /// </summary>
        internal void ShowLogFile(LogFile e)
        {
            InitializePropertyControls();
            Controls.Add(logFileProperties);
            Controls.Add(databaseProperties);
            Controls.Add(inMemoryProperties);
            logFileProperties.Dock = DockStyle.Fill;
            inMemoryProperties.Dock = DockStyle.Fill;
            this.logFile = e;
            this.OpenSettings = false;
            if (logFile.IsInMemory()) { inMemoryProperties.LoadLogFile(logFile as LogFileInMemory); inMemoryProperties.BringToFront(); return; }
            if (logFile.IsDatabase()) { this.databaseProperties.LoadLogFile(logFile as DatabaseLogFile); this.databaseProperties.BringToFront(); return; }
            logFileProperties.LoadLogFile(logFile as DatabaseLogFileSource, OnOpenSettings);
            logFileProperties.BringToFront();
        }

        private void PropertyWindow_KeyPress(object e, KeyPressEventArgs i)
        {
            // KeyPreview is on, so Enter pressed anywhere in the form runs the same apply path as
            // the button.
            if (i.KeyChar == (char)Keys.Enter) { btnOk_Click(null, null);}
        }

        private void PropertyWindow_KeyUp(object e, KeyEventArgs i) {
            if (i.KeyCode == Keys.Escape)
            {
                // Setting DialogResult on a modal form closes it, and no changes are applied.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                i.Handled = true;
            }
        }

        /// <summary>
        /// Closes the dialog with OK without applying edits. The caller tells this case apart by
        /// checking OpenSettings.
        /// </summary>
        private void OnOpenSettings()
        {
            OpenSettings = true;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnOk_Click(object e, EventArgs i)
        {
            string x;
            if (logFile.IsInMemory()) { x = inMemoryProperties.LogFileName; }
            else if (logFile.IsDatabase()) { x = databaseProperties.LogFileName; }
            else { x = logFileProperties.LogFileName; }

            // The comparison is ordinal, so a case-only change such as "app.log" to "App.log"
            // still counts as a rename.
            if(!logFile.Name.Equals(x, StringComparison.Ordinal)) 
            {
                logFile.Rename(x);
                TreeRefreshRequired = true;
            }
            if (logFile.IsInMemory()) 
            {
                inMemoryProperties.ApplyChanges();
                LogRefreshRequired = inMemoryProperties.FileDeleted;
                // A deleted in-memory file needs a log refresh, which supersedes the tree refresh
                // even when a rename also happened.
                if (LogRefreshRequired) { TreeRefreshRequired = false; }
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Returns null, so this dialog exposes no automation interface.
        /// </summary>
        public MarshalByRefObject GetAutomationInterface()
        {
            return null;
        }

        protected override void Dispose(bool e)
        {
            if (e && components != null) { components.Dispose(); }
            base.Dispose(e);
        }

        System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.PanelControl panelControl1;

        /// <summary>
        /// Places the Apply button top-right inside a 37-pixel panel docked to the bottom. The key
        /// handlers are also wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(325, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Apply";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.btnOk);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 434);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(437, 37);
            this.panelControl1.TabIndex = 3;
            // 
            // PropertyWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 471);
            this.Controls.Add(this.panelControl1);
            this.IconOptions.ShowIcon = false;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertyWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Properties";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PropertyWindow_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PropertyWindow_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
