/*
 * Builds the "File System Settings" dialog, which has a tree of four categories on the left and
 * one settings page at a time on the right. The tree captions double as keys into a dictionary of
 * lazily created pages, so a page exists only after the user first opens it. Each page edits
 * copies of the stored lists. OK validates every opened page before applying any of them, and
 * closing without OK resets and re-initializes the opened pages. ShowDefaultPage must run before
 * the user interacts with the form, because every handler reads the page dictionary it builds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Veltevik.Automation;
using Veltevik.FileSystem.Browser;
using Veltevik.FileSystem.Browser.Controls.Screens.Remote;
using Veltevik.Windows.Common;
using Veltevik.Windows.Common.Controls;
using Configuration;
using States;

namespace Veltevik.FileSystem.Browser.Settings.UI
{
    /// <summary>
    ///     An UI to change the File System Settings.
    /// </summary>
    public sealed class ProgramSettings :
        PopupFormBase, IAutomation
    {
        #region Data

        public static DevExpress.Utils.ImageCollection Images;

        /// <summary>
        /// These four captions are both the tree node texts and the keys of settingsList.
        /// OnFocusedNodeChanged looks a page up by the node's display text with the dictionary's
        /// default, case-sensitive comparer, so a caption and its key must match exactly.
        /// </summary>
        public const string OpenWithApplicationsCategory = "Open With Applications";
        public const string RemoteServersCategory = "Remote Servers";
        public const string NetworkSharesCategory = "Network Shares";
        public const string DataSourcesCategory = "Data Sources";

        /// <summary>
        /// Set while nodes are being appended, so that OnFocusedNodeChanged ignores focus changes
        /// raised before the pages exist.
        /// </summary>
        private bool changingNodes;

        /// <summary>
        /// Null until ShowDefaultPage runs. Maps each category caption to a page that is created on
        /// first access to Value.
        /// </summary>
        private Dictionary<string, Lazy<Control>> settingsList;

        private IContainer components;
        private DevExpress.XtraEditors.SidePanel pnlFooter;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraTreeList.TreeList treeControlList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSettings;
        private DevExpress.XtraEditors.PanelControl pnlMain;
        private DevExpress.XtraEditors.SidePanel pnlSide;

        #endregion Data

        #region Constructors and Destructor

        public ProgramSettings()
        {
            this.InitializeSettings();
            // The flag is raised before the appends because adding the first node can move focus.
            // Without it, the handler would index settingsList while it is still null.
            this.changingNodes = true;

            this.treeControlList.BeginUnboundLoad();
            // Each node carries one value per tree column, here the caption for the single
            // Settings column. Append order sets display order, with Remote Servers on top.
            this.treeControlList.AppendNode(new object[] { RemoteServersCategory }, -1);
            this.treeControlList.AppendNode(new object[] { DataSourcesCategory }, -1);
            this.treeControlList.AppendNode(new object[] { NetworkSharesCategory }, -1);
            this.treeControlList.AppendNode(new object[] { OpenWithApplicationsCategory }, -1);
            this.treeControlList.EndUnboundLoad();

            this.changingNodes = false;
        }

        #endregion Constructors and Destructor

        #region Methods

        /// <summary>
        /// Replaces settingsList with a new set of unopened pages and shows Remote Servers. Since
        /// that is the default page, it is the one opened page before the user picks another.
        /// </summary>
        internal void ShowDefaultPage()
        {
            this.settingsList = CreatePages();
            this.SetSettingPanel(this.settingsList[RemoteServersCategory]);
        }

        /// <summary>
        /// The remote server settings object is fetched once and captured by three of the pages.
        /// Each of them reads and writes a different list on it: ServerInstances, NetworkInstances
        /// or DatasourceInstances. No page control is built until its Lazy value is first read.
        /// </summary>
        public static Dictionary<string, Lazy<Control>> CreatePages()
        {
            var rss = FileSystemSettings.GetRemoteServerSettings();
            var remoteServers = new Lazy<Control>(
                () =>
                {
                    RemoteServerSettings control = new RemoteServerSettings();
                    // The binding gets three delegates: one returns a cloned copy of the stored
                    // list, one returns a new empty list, and one assigns a list back onto rss.
                    // The page therefore works on copies until that setter is called.
                    control.Load(new PropertyBinding<List<RemoteServerSetting>>(
                        () => CloneList(rss.ServerInstances),
                        () => new List<RemoteServerSetting>(),
                        value => rss.ServerInstances = value));

                    return control;
                });

            var networkShares = new Lazy<Control>(() =>
            {
                NetworkSharesPage networkshares = new NetworkSharesPage();
                networkshares.Load(new PropertyBinding<List<Veltevik.FileSystem.Util.LocalServerSetting>>(
                        () => CloneList(rss.NetworkInstances),
                        () => new List<Veltevik.FileSystem.Util.LocalServerSetting>(),
                        value => rss.NetworkInstances = value));

                return networkshares;
            });

            var openWithApplications = new Lazy<Control>(() =>
            {
                OpenWithPage control = new OpenWithPage();
                    // Unlike the other pages, this one reads and writes the program setting
                    // through a fresh call each time a delegate runs, rather than through a
                    // captured object. The stored list is copied with the List constructor, which
                    // copies the references, not the strings, and that is enough for immutable
                    // strings.
                    control.Load(new PropertyBinding<List<string>>(() => new List<string>(FileSystemSettings.GetProgramSetting().OpenWithApplications),
                        () => SettingsLocator.GetProgramSetting().OpenWithApplications,
                        value => FileSystemSettings.GetProgramSetting().OpenWithApplications = value),
                        "https://help.product.example/docs/open_with_applications.html");

                return control;
            });

            var datastores = new Lazy<Control>(() =>
            {
                DatastoreSettings control = new DatastoreSettings();
                control.Load(new PropertyBinding<List<RemoteServerSetting>>(() => CloneList(rss.DatasourceInstances),
                    () => new List<RemoteServerSetting>(),
                    value => rss.DatasourceInstances = value));

                return control;
            });

            var pages = new Dictionary<string, Lazy<Control>>()
		    {
                { RemoteServersCategory, remoteServers},
                { DataSourcesCategory, datastores },
                { NetworkSharesCategory, networkShares },
			    { OpenWithApplicationsCategory, openWithApplications }
            };

            return pages;
        }

        /// <summary>
        /// Returns a new list holding item.Clone() for each entry, in the same order. An empty list
        /// yields an empty list, and a null list throws when the loop starts.
        /// </summary>
        internal static List<T> CloneList<T>(List<T> list) where T : ICloneable
        {
            var clonedlist = new List<T>();
            foreach (var item in list)
            {
                clonedlist.Add((T)item.Clone());
            }
            return clonedlist;
        }

        private void SetSettingPanel(Lazy<Control> control)
        {
            // IsValueCreated is read before Value because reading Value creates the control.
            // Checking first lets setup run exactly once per page.
            bool created = control.IsValueCreated;
            var c = control.Value;
            if (!created)
            {
                // On first display the page is parented to pnlMain, initialized through
                // IConfigurable, and docked to fill. Every page must therefore implement
                // IConfigurable, or the cast throws.
                c.Parent = this.pnlMain;
                ((IConfigurable)c).Initialize();
                this.pnlMain.Controls.Add(c);
                c.Dock = DockStyle.Fill;
            }
            // Opened pages stay in pnlMain, stacked on top of each other. Bringing one to the
            // front is what switches the visible page.
            c.BringToFront();
        }

        // Sets currently selected node.
        public void SelectSetting(string tabname)
        {
            // Any name that matches no node text, ignoring case, throws InvalidOperationException.
            if (this.SelectSetting(tabname, this.treeControlList.Nodes) == null)
            {
                throw new System.InvalidOperationException("Unknown setting: " + tabname);
            }
        }

        /// <summary>
        /// A depth-first search that focuses and returns the first node whose first-column text
        /// equals tabname, ignoring case. It checks each node before that node's children, and
        /// returns null when nothing matches.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode SelectSetting(string tabname,
            DevExpress.XtraTreeList.Nodes.TreeListNodes nodes)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in nodes)
            {
                if (node.GetDisplayText(0).Equals(tabname, System.StringComparison.OrdinalIgnoreCase))
                {
                    this.treeControlList.FocusedNode = node;
                    return node;
                }
                if (node.HasChildren)
                {
                    var ret = this.SelectSetting(tabname, node.Nodes);
                    if (ret != null)
                        return ret;
                }
            }

            return null;
        }

        #endregion Methods

        #region Event Handlers

        // Updates the panel with the setting pertaining to the node.
        private void OnFocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (this.changingNodes)
            {
                return;
            }

            // The node's caption is used directly as the dictionary key. A node without a matching
            // key would throw KeyNotFoundException.
            string node = e.Node.GetDisplayText(0);
            var control = this.settingsList[node];
            SetSettingPanel(control);
        }

        private void OnCancelClick(object sender, System.EventArgs e)
        {
            // Setting DialogResult closes a modal form. Because the result is not OK, the closing
            // handler then resets the opened pages.
            this.DialogResult = DialogResult.Cancel;
        }

        private void OnOkClick(object sender, System.EventArgs e)
        {
            // Only pages the user opened are validated and applied, in dictionary order. All are
            // validated before any is applied, so if a page fails validation nothing is applied
            // and the dialog stays open.
            foreach (var setting in this.settingsList.Values)
            {
                if (setting.IsValueCreated)
                {
                    var control = setting.Value;
                    var @base = (IConfigurable)control;
                    if (!@base.ValidateChildren())
                    {
                        // The failing page is brought to the front so the user sees the control
                        // that failed. Returning before DialogResult is set keeps the form open.
                        control.BringToFront();
                        return;
                    }
                }
            }
            foreach (var setting in this.settingsList.Values)
            {
                // Apply runs only after every opened page has passed validation, and pages never
                // opened are left untouched.
                if (setting.IsValueCreated)
                    ((IConfigurable)setting.Value).Apply();
            }
            // Setting OK closes the modal form, and the closing handler then skips its reset loop.
            this.DialogResult = DialogResult.OK;
        }

        private void OnTreeControlListPopupMenuShowing(object sender,
            DevExpress.XtraTreeList.PopupMenuShowingEventArgs e)
        {
            // Suppresses the tree's context menu in every case.
            e.Allow = false;
        }

        private void ProgramSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than OK, including Cancel and the window's close box, falls through
            // to the reset loop.
            if (DialogResult == DialogResult.OK)
                return;

            foreach (var item in this.settingsList.Values)
            {
                if (item.IsValueCreated)
                {
                    var setting = (IConfigurable)item.Value;
                    // Each opened page is reset and then initialized again, the same Initialize it
                    // received when first shown. Pages never opened are skipped, because reading
                    // their Value would create them.
                    setting.Reset();
                    setting.Initialize();
                }
            }
        }

        #endregion Event Handlers

        #region IAutomation Members

        public MarshalByRefObject GetAutomationInterface()
        {
            return null;
        }

        #endregion IAutomation Members

        #region Disposing

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when one was assigned. The base form then disposes its
            // child controls.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Disposing

        #region Designer

        private void InitializeSettings()
        {
            this.pnlFooter = new DevExpress.XtraEditors.SidePanel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.treeControlList = new DevExpress.XtraTreeList.TreeList();
            this.colSettings = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.pnlMain = new DevExpress.XtraEditors.PanelControl();
            this.pnlSide = new DevExpress.XtraEditors.SidePanel();
            // Layout and initialization are suspended for the whole setup and resumed in matching
            // order at the end, so that docking is computed once with final values.
            this.pnlFooter.SuspendLayout();
            ((ISupportInitialize)this.treeControlList).BeginInit();
            ((ISupportInitialize)this.pnlMain).BeginInit();
            this.pnlSide.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlFooter
            //
            this.pnlFooter.AllowResize = false;
            this.pnlFooter.Controls.Add(this.btnCancel);
            this.pnlFooter.Controls.Add(this.btnOk);
            this.pnlFooter.Dock = DockStyle.Bottom;
            // Docking overrides this location. With the form's 487-pixel client height and a
            // 46-pixel footer, the footer starts at y = 441.
            this.pnlFooter.Location = new System.Drawing.Point(0, 441);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(694, 46);
            this.pnlFooter.TabIndex = 1;
            //
            // btnCancel
            //
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Cancel's right edge is 593 + 84 = 677, leaving 17 pixels to the 694-pixel width. OK
            // ends at 507 + 80 = 587, a 6-pixel gap before Cancel. Anchoring both buttons top and
            // right keeps them there when the form is resized.
            this.btnCancel.Location = new System.Drawing.Point(593, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.OnCancelClick);
            //
            // btnOk
            //
            this.btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(507, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 28);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.OnOkClick);
            //
            // treeControlList
            //
            this.treeControlList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeControlList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.colSettings });
            this.treeControlList.Dock = DockStyle.Fill;
            this.treeControlList.Location = new System.Drawing.Point(0, 0);
            this.treeControlList.Name = "treeControlList";
            // The tree acts only as a read-only navigator: no editing, no node menu, no column
            // header, no grid lines and no indicator.
            this.treeControlList.OptionsBehavior.Editable = false;
            this.treeControlList.OptionsMenu.EnableNodeMenu = false;
            this.treeControlList.OptionsSelection.InvertSelection = true;
            this.treeControlList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeControlList.OptionsView.ShowColumns = false;
            this.treeControlList.OptionsView.ShowHorzLines = false;
            this.treeControlList.OptionsView.ShowIndicator = false;
            this.treeControlList.OptionsView.ShowVertLines = false;
            this.treeControlList.Size = new System.Drawing.Size(201, 441);
            this.treeControlList.TabIndex = 2;
            this.treeControlList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnFocusedNodeChanged);
            this.treeControlList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.OnTreeControlListPopupMenuShowing);
            //
            // colSettings
            //
            this.colSettings.Caption = "Settings";
            // The single column holds the caption from each node's value array. That caption is
            // what GetDisplayText(0) returns to OnFocusedNodeChanged and SelectSetting.
            this.colSettings.FieldName = "Settings";
            this.colSettings.MinWidth = 52;
            this.colSettings.Name = "colSettings";
            this.colSettings.OptionsColumn.AllowEdit = false;
            this.colSettings.OptionsColumn.AllowMove = false;
            this.colSettings.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colSettings.OptionsColumn.AllowSize = false;
            this.colSettings.OptionsColumn.AllowSort = false;
            this.colSettings.OptionsColumn.ReadOnly = true;
            this.colSettings.OptionsColumn.ShowInCustomizationForm = false;
            this.colSettings.Visible = true;
            this.colSettings.VisibleIndex = 0;
            //
            // pnlMain
            //
            this.pnlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(202, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(492, 441);
            this.pnlMain.TabIndex = 3;
            //
            // pnlSide
            //
            this.pnlSide.Controls.Add(this.treeControlList);
            this.pnlSide.Dock = DockStyle.Left;
            this.pnlSide.Location = new System.Drawing.Point(0, 0);
            this.pnlSide.Name = "pnlSide";
            this.pnlSide.Size = new System.Drawing.Size(202, 441);
            this.pnlSide.TabIndex = 4;
            this.pnlSide.Text = "sidePanel1";
            //
            // ProgramSettings
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 487);
            // Docking is laid out from the last control added to the first. The footer takes the
            // bottom 46 pixels, the side panel the left 202, and pnlMain fills the remaining 492
            // by 441. Changing the add order would change which panel claims space first.
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlSide);
            this.Controls.Add(this.pnlFooter);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.IconOptions.ShowIcon = false;
            this.Name = "ProgramSettings";
            this.Text = "File System Settings";
            // Wires the reset logic to every close path, not only to the Cancel button.
            this.FormClosing += new FormClosingEventHandler(this.ProgramSettings_FormClosing);
            this.pnlFooter.ResumeLayout(false);
            ((ISupportInitialize)this.treeControlList).EndInit();
            ((ISupportInitialize)this.pnlMain).EndInit();
            this.pnlSide.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
