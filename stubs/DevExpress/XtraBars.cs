// Stands in for the DevExpress WinForms controls, which no registry serves here: bar items,
// their links and menus (XtraBars). Each link of an item is shown as a WinForms tool-strip item
// that follows the item's caption, state and visibility; clicking it raises ItemClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemLinkAlignment { Default, Left, Right }

    public sealed class BarShortcut
    {
        public static readonly BarShortcut Empty = new BarShortcut(Keys.None);

        public BarShortcut(Keys key)
        {
            Key = key;
        }

        /// <summary>
        /// A chord: key, then secondKey.
        /// </summary>
        public BarShortcut(Keys key, Keys secondKey)
            : this(key)
        {
            SecondKey = secondKey;
        }

        public Keys Key { get; }
        public Keys SecondKey { get; }

        public override bool Equals(object obj)
        {
            return obj is BarShortcut other && other.Key == Key && other.SecondKey == SecondKey;
        }

        public override int GetHashCode()
        {
            return Key.GetHashCode() ^ SecondKey.GetHashCode();
        }

        public static bool operator ==(BarShortcut a, BarShortcut b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(BarShortcut a, BarShortcut b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            var converter = new KeysConverter();
            return Key == Keys.None ? string.Empty : converter.ConvertToString(Key) + (SecondKey == Keys.None ? string.Empty : ", " + converter.ConvertToString(SecondKey));
        }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ShortcutItemClickEventArgs : CancelEventArgs
    {
        public ShortcutItemClickEventArgs(BarItem item, BarShortcut shortcut)
        {
            Item = item;
            Shortcut = shortcut;
        }

        public BarItem Item { get; }
        public BarShortcut Shortcut { get; }
    }

    public delegate void ShortcutItemClickEventHandler(object sender, ShortcutItemClickEventArgs e);

    /// <summary>
    /// A command that the ribbon, menus and status bar show through its links.
    /// </summary>
    public class BarItem : Component
    {
        private static readonly System.Text.RegularExpressions.Regex Markup = new System.Text.RegularExpressions.Regex("<[^>]*>");
        private string caption;
        private bool enabled = true;
        private BarItemVisibility visibility;

        public BarItem()
        {
            ImageOptions = new ImageOptions();
        }

        /// <summary>
        /// Raised when anything that the item's links show changes.
        /// </summary>
        internal event EventHandler Changed;

        public event ItemClickEventHandler ItemClick;

        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Hint { get; set; }
        public object Tag { get; set; }
        public ImageOptions ImageOptions { get; }
        public BarShortcut ItemShortcut { get; set; } = BarShortcut.Empty;
        public string ShortcutKeyDisplayString { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public Guid CategoryGuid { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }

        /// <summary>
        /// The ribbon whose Items hold this item; its image lists give the item's images.
        /// </summary>
        public RibbonControl Ribbon { get; internal set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value; OnChanged(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; OnChanged(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; OnChanged(); }
        }

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Does what a click on one of the item's links does, when the item is enabled.
        /// </summary>
        public virtual void PerformClick()
        {
            PerformClick(null);
        }

        internal virtual void PerformClick(BarItemLink link)
        {
            if (Enabled)
                ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
        }

        /// <summary>
        /// Builds the tool-strip item that shows one link: a menu item inside menus, a button
        /// elsewhere.
        /// </summary>
        internal virtual ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            ToolStripItem view = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            view.Click += (s, e) => PerformClick(link);
            Bind(view, link);
            return view;
        }

        /// <summary>
        /// Keeps the view in step with the item while the view exists.
        /// </summary>
        protected void Bind(ToolStripItem view, BarItemLink link)
        {
            EventHandler sync = (s, e) => UpdateView(view, link);
            Changed += sync;
            view.Disposed += (s, e) => Changed -= sync;
            UpdateView(view, link);
        }

        protected virtual void UpdateView(ToolStripItem view, BarItemLink link)
        {
            var large = RibbonStyle == RibbonItemStyles.Large && !(view.Owner is ToolStripDropDown) && link.InRibbonGroup;
            view.Text = AllowHtmlText == DefaultBoolean.True ? Markup.Replace(Caption?.Replace("<br>", " ") ?? string.Empty, string.Empty) : Caption;
            view.Enabled = Enabled;
            view.Visible = Visibility != BarItemVisibility.Never && Visibility != BarItemVisibility.OnlyInCustomizing;
            view.ToolTipText = Hint ?? Description;
            view.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            view.Image = large ? ImageOptions.Get(Ribbon?.LargeImages, ImageOptions.LargeImageIndex) ?? ImageOptions.Get(Ribbon?.Images, ImageOptions.ImageIndex)
                : ImageOptions.Get(Ribbon?.Images, ImageOptions.ImageIndex);
            view.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            view.DisplayStyle = RibbonStyle == RibbonItemStyles.SmallWithoutText && link.InRibbonGroup && view.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            if (view is ToolStripMenuItem menu && ItemShortcut != BarShortcut.Empty)
                menu.ShortcutKeyDisplayString = ShortcutKeyDisplayString ?? ItemShortcut.ToString();
        }
    }

    public class BarButtonItem : BarItem { }

    /// <summary>
    /// A button that stays pressed. Items that share a non-zero GroupIndex act as one radio group.
    /// </summary>
    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        public event ItemClickEventHandler CheckedChanged;

        public int GroupIndex { get; set; }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                if (value && GroupIndex != 0 && Ribbon != null)
                {
                    foreach (var other in Ribbon.Items)
                        if (other != this && other is BarCheckItem check && check.GroupIndex == GroupIndex)
                            check.Checked = false;
                }
                OnChanged();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
            }
        }

        public bool BindableChecked
        {
            get { return Checked; }
            set { Checked = value; }
        }

        internal override void PerformClick(BarItemLink link)
        {
            if (!Enabled)
                return;
            Checked = !Checked;
            base.PerformClick(link);
        }

        protected override void UpdateView(ToolStripItem view, BarItemLink link)
        {
            base.UpdateView(view, link);
            if (view is ToolStripButton button) button.Checked = Checked;
            if (view is ToolStripMenuItem menu) menu.Checked = Checked;
        }
    }

    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            var view = new ToolStripStatusLabel();
            Bind(view, link);
            return view;
        }
    }

    /// <summary>
    /// An item that hosts an editor; a progress-bar editor shows EditValue as its position.
    /// </summary>
    public class BarEditItem : BarItem
    {
        private object editValue;

        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set { editValue = value; OnChanged(); }
        }

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            ToolStripItem view;
            if (Edit is RepositoryItemProgressBar || Edit is RepositoryItemMarqueeProgressBar)
                view = new ToolStripProgressBar { Style = Edit is RepositoryItemMarqueeProgressBar ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous };
            else
                view = new ToolStripTextBox();
            Bind(view, link);
            return view;
        }

        protected override void UpdateView(ToolStripItem view, BarItemLink link)
        {
            base.UpdateView(view, link);
            if (EditWidth > 0)
            {
                view.AutoSize = false;
                view.Width = EditWidth;
            }
            if (view is ToolStripProgressBar bar && bar.Style != ProgressBarStyle.Marquee)
                bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Convert.ToInt32(editValue ?? 0)));
            else if (view is ToolStripTextBox text)
                text.Text = editValue?.ToString();
        }
    }

    /// <summary>
    /// An item that opens a menu of its links. GetItemData and Popup are raised each time the menu
    /// opens, before it is filled, so handlers can change the links.
    /// </summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            ItemLinks = new BarItemLinkCollection();
        }

        public BarItemLinkCollection ItemLinks { get; }

        public event EventHandler GetItemData;
        public event EventHandler Popup;

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            var view = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton { DropDown = new RibbonDropDown() };
            view.DropDownItems.Add(new ToolStripMenuItem());
            view.DropDownOpening += (s, e) =>
            {
                GetItemData?.Invoke(this, EventArgs.Empty);
                Popup?.Invoke(this, EventArgs.Empty);
                ItemLinks.Fill(view.DropDownItems, true);
            };
            Bind(view, link);
            return view;
        }
    }

    /// <summary>
    /// The menu of a ribbon's item. Mono keeps sending the keys to a menu that a pick closed, and
    /// after Esc to the ribbon group; this one gives them back to the control with the focus.
    /// </summary>
    internal sealed class RibbonDropDown : ToolStripDropDownMenu
    {
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData != Keys.Escape)
                return base.ProcessDialogKey(keyData);
            Close(ToolStripDropDownCloseReason.Keyboard);
            return true;
        }

        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {
            base.OnClosed(e);
            OnItemClicked(new ToolStripItemClickedEventArgs(null));
        }
    }

    public class BarLinkContainerItem : BarSubItem { }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public string Caption => Item.Caption;

        /// <summary>
        /// True for links shown in a ribbon page group, where the large images are used.
        /// </summary>
        internal bool InRibbonGroup { get; set; }
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();

        internal event EventHandler Changed;

        internal bool InRibbonGroup { get; set; }

        public int Count => links.Count;

        public BarItemLink this[int index] => links[index];

        public BarItemLink Add(BarItem item)
        {
            return Add(item, false);
        }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item, beginGroup) { InRibbonGroup = InRibbonGroup };
            links.Add(link);
            Changed?.Invoke(this, EventArgs.Empty);
            return link;
        }

        public void Remove(BarItemLink link)
        {
            if (links.Remove(link))
                Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Clear()
        {
            links.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Replaces the views in items with one per link, with separators where groups begin.
        /// </summary>
        internal void Fill(ToolStripItemCollection items, bool inMenu)
        {
            var old = new List<ToolStripItem>();
            foreach (ToolStripItem view in items)
                old.Add(view);
            items.Clear();
            old.ForEach(v => v.Dispose());
            foreach (var link in links)
            {
                if (link.BeginGroup && items.Count > 0)
                    items.Add(new ToolStripSeparator());
                items.Add(link.Item.CreateView(link, inMenu));
            }
        }

        public IEnumerator<BarItemLink> GetEnumerator()
        {
            return links.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Holds a form's bar items and carries out their keyboard shortcuts.
    /// </summary>
    public class BarManager : Component
    {
        public event ShortcutItemClickEventHandler ShortcutItemClick;

        private Keys pendingChord;

        internal IEnumerable<BarItem> ShortcutItems { get; set; } = new BarItem[0];

        /// <summary>
        /// Runs the item whose shortcut is keys; false when no enabled item has it. A key that
        /// begins a chord waits for the next: the chord's item runs when that key completes it,
        /// else the item whose shortcut is the first key alone. Modifier keys alone are passed on.
        /// </summary>
        internal bool ProcessShortcut(Keys keys)
        {
            var code = keys & Keys.KeyCode;
            if (code == Keys.None || code == Keys.ControlKey || code == Keys.ShiftKey || code == Keys.Menu)
                return false;
            var first = pendingChord;
            pendingChord = Keys.None;
            var items = ShortcutItems.Where(i => i.Enabled && i.Visibility != BarItemVisibility.Never && i.ItemShortcut != null).ToList();
            if (first == Keys.None && items.Any(i => i.ItemShortcut.SecondKey != Keys.None && i.ItemShortcut.Key == keys))
            {
                pendingChord = keys;
                return true;
            }
            var item = items.FirstOrDefault(i => first != Keys.None && i.ItemShortcut.Key == first && i.ItemShortcut.SecondKey == keys)
                ?? items.FirstOrDefault(i => i.ItemShortcut.SecondKey == Keys.None && i.ItemShortcut.Key == (first == Keys.None ? keys : first));
            if (item == null)
                return first != Keys.None;
            var args = new ShortcutItemClickEventArgs(item, item.ItemShortcut);
            ShortcutItemClick?.Invoke(this, args);
            if (!args.Cancel)
                item.PerformClick();
            return true;
        }
    }

    public class PropertiesDocking
    {
        public Docking2010.Views.DockingViewStyle ViewStyle { get; set; }
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }

        public BarAndDockingController(IContainer container)
        {
            container?.Add(this);
        }

        public PropertiesDocking PropertiesDocking { get; } = new PropertiesDocking();

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A context menu of bar item links. BeforePopup is raised before the menu is filled and can
    /// cancel it; CloseUp follows its closing.
    /// </summary>
    public class PopupMenu : ContextMenuStrip, ISupportInitialize
    {
        public PopupMenu() { }

        public PopupMenu(IContainer container) : base(container) { }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }

        public event CancelEventHandler BeforePopup;
        public event EventHandler CloseUp;

        public void ShowPopup(Point screenPosition)
        {
            var args = new CancelEventArgs();
            BeforePopup?.Invoke(this, args);
            if (args.Cancel)
                return;
            ItemLinks.Fill(Items, true);
            if (Items.Count > 0)
                Show(screenPosition);
        }

        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {
            base.OnClosed(e);
            CloseUp?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.ViewInfo
{
    /// <summary>
    /// What the ribbon has selected; the ribbon's manager keeps it in a non-public property.
    /// </summary>
    public class RibbonSelectionInfo { }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public enum DockingViewStyle { Default, Classic, Light }
}
