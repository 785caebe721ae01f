// Stands in for the DevExpress WinForms controls, which no registry serves here: the ribbon, its
// pages and groups, its status bar and the ribbon form. The ribbon shows its quick access toolbar
// above one tab per page; each group is a tool strip of its item links with the group's caption
// beneath it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonItemStyles { Default, Large, SmallWithText, SmallWithoutText, All }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, Office2019, Office365 }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }

    public class RibbonBarManager : BarManager
    {
        internal RibbonSelectionInfo SelectionInfo { get; } = new RibbonSelectionInfo();
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    public class RibbonOptionsPageCategories
    {
        public bool ShowCaptions { get; set; }
    }

    public class RibbonCustomizationMenuEventArgs : EventArgs
    {
        public bool ShowCustomizationMenu { get; set; } = true;
    }

    public delegate void RibbonCustomizationMenuEventHandler(object sender, RibbonCustomizationMenuEventArgs e);

    public class RibbonBarItems : List<BarItem>
    {
        private readonly RibbonControl ribbon;

        internal RibbonBarItems(RibbonControl ribbon)
        {
            this.ribbon = ribbon;
        }

        public new void AddRange(IEnumerable<BarItem> items)
        {
            foreach (var item in items)
            {
                item.Ribbon = ribbon;
                Add(item);
            }
        }
    }

    public class RibbonPageCollection : List<RibbonPage>
    {
        internal event EventHandler Changed;

        /// <summary>
        /// Only AddRange raises Changed in this stub. Pages added or removed through Add, Insert,
        /// Remove or Clear do not show until a later AddRange or EndInit rebuilds the tabs.
        /// DevExpress's ribbon shows any change to its pages at once.
        /// </summary>
        public new void AddRange(IEnumerable<RibbonPage> pages)
        {
            base.AddRange(pages);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RibbonPage : Component
    {
        public RibbonPage()
        {
            Groups.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
        }

        internal event EventHandler Changed;

        public string Name { get; set; }
        public string Text { get; set; }
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }

    public class RibbonPageGroupCollection : List<RibbonPageGroup>
    {
        internal event EventHandler Changed;

        /// <summary>
        /// Likewise, only groups added through AddRange are shown and watched for new item links. A
        /// later change to a page's Text is not shown either, unlike DevExpress.
        /// </summary>
        public new void AddRange(IEnumerable<RibbonPageGroup> groups)
        {
            base.AddRange(groups);
            foreach (var group in groups)
                group.ItemLinks.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RibbonPageGroup : Component
    {
        private bool enabled = true;

        public RibbonPageGroup()
        {
            ItemLinks.InRibbonGroup = true;
        }

        internal event EventHandler EnabledChanged;

        public string Name { get; set; }
        public string Text { get; set; }
        public DefaultBoolean CaptionButtonVisible { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                EnabledChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// The ribbon: a tab per page, each tab showing the page's groups side by side.
    /// </summary>
    public class RibbonControl : UserControl, ISupportInitialize
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private bool initializing;

        public RibbonControl()
        {
            Items = new RibbonBarItems(this);
            Manager.ShortcutItems = Items;
            Dock = DockStyle.Top;
            Height = 152;
            Controls.Add(tabs);
            // The quick access toolbar, above the pages.
            var quickToolbar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, RenderMode = ToolStripRenderMode.System };
            QuickToolbarItemLinks.Changed += (s, e) => QuickToolbarItemLinks.Fill(quickToolbar.Items, false);
            Controls.Add(quickToolbar);
            Pages.Changed += (s, e) => Rebuild();
        }

        public RibbonBarItems Items { get; }
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public RibbonBarManager Manager { get; } = new RibbonBarManager();
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public BarButtonItem SearchEditItem { get; } = new BarButtonItem { Visibility = BarItemVisibility.Never };
        public BarItemLinkCollection QuickToolbarItemLinks { get; } = new BarItemLinkCollection();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonOptionsPageCategories OptionsPageCategories { get; } = new RibbonOptionsPageCategories();
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public BarAndDockingController Controller { get; set; }
        public string ApplicationButtonText { get; set; }
        public int MaxItemId { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        /// <summary>
        /// Only kept in this stub: the tab headers always show, whereas DevExpress hides them for
        /// Hide.
        /// </summary>
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }

        public event RibbonCustomizationMenuEventHandler ShowCustomizationMenu;
        public event EventHandler CommandLayoutChanged;

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Rebuild();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
                ShowCustomizationMenu?.Invoke(this, new RibbonCustomizationMenuEventArgs());
        }

        private void Rebuild()
        {
            if (initializing)
                return;
            tabs.SuspendLayout();
            while (tabs.TabPages.Count > 0)
            {
                var old = tabs.TabPages[0];
                tabs.TabPages.RemoveAt(0);
                old.Dispose();
            }
            foreach (var page in Pages)
            {
                var tab = new TabPage(page.Text) { BackColor = SystemColors.Window };
                var row = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
                foreach (var group in page.Groups)
                    row.Controls.Add(CreateGroupView(group));
                tab.Controls.Add(row);
                tabs.TabPages.Add(tab);
                page.Changed -= OnPageChanged;
                page.Changed += OnPageChanged;
            }
            tabs.ResumeLayout();
            CommandLayoutChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnPageChanged(object sender, EventArgs e)
        {
            Rebuild();
        }

        private static Control CreateGroupView(RibbonPageGroup group)
        {
            var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, CanOverflow = false, Dock = DockStyle.None, Location = Point.Empty, BackColor = SystemColors.Window, RenderMode = ToolStripRenderMode.System };
            group.ItemLinks.Fill(strip.Items, false);
            strip.Enabled = group.Enabled;
            group.EnabledChanged += (s, e) => strip.Enabled = group.Enabled;
            var caption = new Label { Text = group.Text, AutoSize = false, Height = 16, ForeColor = SystemColors.GrayText, Dock = DockStyle.Bottom, TextAlign = ContentAlignment.MiddleCenter };
            var panel = new Panel { Height = 72, Margin = new Padding(2, 2, 6, 2), BorderStyle = BorderStyle.FixedSingle };
            // The group is as wide as its visible items, also after their visibility changes.
            Action fit = () => panel.Width = strip.Width = Math.Max(strip.PreferredSize.Width, TextRenderer.MeasureText(group.Text ?? string.Empty, caption.Font).Width) + 8;
            fit();
            strip.Layout += (s, e) => fit();
            panel.Controls.Add(strip);
            panel.Controls.Add(caption);
            return panel;
        }
    }

    /// <summary>
    /// The status bar under the form: a status strip of its item links.
    /// </summary>
    public class RibbonStatusBar : StatusStrip
    {
        public RibbonStatusBar()
        {
            LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            ItemLinks.Changed += (s, e) => ItemLinks.Fill(Items, false);
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }
    }

    /// <summary>
    /// A form with a ribbon; the ribbon's item shortcuts work anywhere in the form.
    /// </summary>
    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Ribbon != null && Ribbon.Manager.ProcessShortcut(keyData))
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
