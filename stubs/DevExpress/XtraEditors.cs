// Stands in for the DevExpress WinForms controls, which no registry serves here: the editors
// (XtraEditors), each built on the nearest WinForms control. Cosmetic members only keep their
// value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Link { get; set; }
        public string Text { get; set; }
    }

    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);
}

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Something that gives editors a common look; the layout control is one.
    /// </summary>
    public interface IStyleController { }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftCenter, LeftTop, TopCenter, RightCenter }

    public class FormIconOptions
    {
        private readonly Form form;

        internal FormIconOptions(Form form)
        {
            this.form = form;
        }

        public Icon Icon
        {
            get { return form.Icon; }
            set { if (value != null) form.Icon = value; }
        }

        public bool ShowIcon
        {
            get { return form.ShowIcon; }
            set { form.ShowIcon = value; }
        }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
        }

        public FormIconOptions IconOptions { get; }

        /// <summary>
        /// The DPI of the screen the form is on.
        /// </summary>
        public int DeviceDpi
        {
            get
            {
                // Reads the DPI of the screen's device context, which is system-wide, rather than
                // the DPI of the form's own window. Control's DeviceDpi, which this hides, follows
                // the monitor the form is on.
                using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
                    return (int)graphics.DpiX;
            }
        }

        /// <summary>
        /// This new virtual hides Form's OnDpiChanged, and nothing in the stub calls it, so an
        /// override of it never runs when the DPI changes, as it would with DevExpress.
        /// </summary>
        protected virtual void OnDpiChanged(DpiChangedEventArgs e) { }
    }

    /// <summary>
    /// A label that can show simple markup (colour, bold and link tags) when AllowHtmlString is
    /// set; a click on a label that holds a link raises HyperlinkClick.
    /// </summary>
    public class LabelControl : Label
    {
        private static readonly Regex Tags = new Regex("<[^>]*>");
        private static readonly Regex Href = new Regex("<href\\s*=?\\s*([^>]*)>(.*?)</href>", RegexOptions.IgnoreCase);

        public LabelControl()
        {
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AllowHtmlString { get; set; }
        public LabelAutoSizeMode AutoSizeMode { get; set; }
        public ImageAlignToText ImageAlignToText { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public IStyleController StyleController { get; set; }

        public event HyperlinkClickEventHandler HyperlinkClick;

        /// <summary>
        /// Tags are stripped, not drawn: colour and bold markup show as plain text here, whereas
        /// DevExpress renders them.
        /// </summary>
        protected string DisplayText => AllowHtmlString || this is HyperlinkLabelControl ? Tags.Replace(Text ?? string.Empty, string.Empty) : Text;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var link = Href.Match(Text ?? string.Empty);
            if (link.Success)
                HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Link = link.Groups[1].Value, Text = link.Groups[2].Value });
            else if (this is HyperlinkLabelControl)
                HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Text = DisplayText });
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Only Center changes the alignment, so Far is drawn at the left like Near, whereas
            // DevExpress aligns it right. Appearance.ForeColor and the image options are not used
            // in drawing.
            var format = Appearance.TextOptions.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
            var font = Font;
            if (Appearance.FontSizeDelta != 0 || Appearance.FontStyleDelta != FontStyle.Regular)
                font = new Font(font.FontFamily, font.Size + Appearance.FontSizeDelta, font.Style | Appearance.FontStyleDelta);
            TextRenderer.DrawText(e.Graphics, DisplayText, font, ClientRectangle, ForeColor, format | TextFormatFlags.WordBreak);
        }
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl()
        {
            ForeColor = Color.RoyalBlue;
            Cursor = Cursors.Hand;
        }

        public LinkBehavior LinkBehavior { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (LinkBehavior == LinkBehavior.HoverUnderline)
                Font = new Font(Font, Font.Style | FontStyle.Underline);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (LinkBehavior == LinkBehavior.HoverUnderline)
                Font = new Font(Font, Font.Style & ~FontStyle.Underline);
        }
    }

    public class SimpleButton : Button
    {
        public IStyleController StyleController { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        /// <summary>
        /// The base Panel has no border until BorderStyle is assigned, whereas DevExpress's
        /// PanelControl draws one by default. Any style but NoBorder then gives the same single
        /// line.
        /// </summary>
        private BorderStyles borderStyle = BorderStyles.Default;

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SidePanel : PanelControl
    {
        /// <summary>
        /// Only kept in this stub: no resize bar is added, so the user cannot resize the panel,
        /// unlike DevExpress's SidePanel, which offers one when this is set.
        /// </summary>
        public bool AllowResize { get; set; }
    }

    public enum SplitFixedPanel { None, Panel1, Panel2 }

    /// <summary>
    /// One side of a split container. MinSize is the least size the splitter leaves it.
    /// </summary>
    public class SplitGroupPanel : PanelControl
    {
        private readonly SplitContainerControl owner;
        private readonly bool first;

        internal SplitGroupPanel(SplitContainerControl owner, bool first)
        {
            this.owner = owner;
            this.first = first;
            Dock = DockStyle.Fill;
            base.BorderStyle = BorderStyles.NoBorder;
        }

        public int MinSize
        {
            get { return first ? owner.Panel1MinSize : owner.Panel2MinSize; }
            set
            {
                if (first) owner.Panel1MinSize = value;
                else owner.Panel2MinSize = value;
            }
        }
    }

    /// <summary>
    /// A split container whose SplitterPosition, as in the original, is measured from the fixed
    /// panel's edge, and whose Horizontal property says whether the panels stand side by side.
    /// </summary>
    public class SplitContainerControl : SplitContainer
    {
        private SplitFixedPanel fixedPanel;
        private int splitterPosition = -1;
        private bool applying;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel(this, true);
            Panel2 = new SplitGroupPanel(this, false);
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
            SplitterMoved += (s, e) =>
            {
                if (!applying)
                    splitterPosition = SplitterPosition;
                SplitterPositionChanged?.Invoke(this, EventArgs.Empty);
            };
        }

        public new SplitGroupPanel Panel1 { get; }
        public new SplitGroupPanel Panel2 { get; }

        public event EventHandler SplitterPositionChanged;

        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        public new SplitFixedPanel FixedPanel
        {
            get { return fixedPanel; }
            set
            {
                fixedPanel = value;
                base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None;
                ApplyPosition();
            }
        }

        public int SplitterPosition
        {
            get
            {
                var length = Horizontal ? Width : Height;
                return fixedPanel == SplitFixedPanel.Panel2 ? length - SplitterDistance - SplitterWidth : SplitterDistance;
            }
            set
            {
                splitterPosition = value;
                ApplyPosition();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplyPosition();
        }

        /// <summary>
        /// Puts the splitter where SplitterPosition asks, as far as the panels' least sizes allow;
        /// it is asked again whenever the control's size changes.
        /// </summary>
        private void ApplyPosition()
        {
            if (splitterPosition < 0)
                return;
            var length = Horizontal ? Width : Height;
            var distance = fixedPanel == SplitFixedPanel.Panel2 ? length - splitterPosition - SplitterWidth : splitterPosition;
            distance = Math.Max(Panel1MinSize, Math.Min(distance, length - Panel2MinSize - SplitterWidth));
            if (distance <= 0 || distance == SplitterDistance)
                return;
            applying = true;
            try { SplitterDistance = distance; }
            catch (InvalidOperationException) { }
            finally { applying = false; }
        }
    }

    /// <summary>
    /// The common base of the text editors: EditValue is the text, and EditValueChanged follows
    /// every change of it.
    /// </summary>
    public class BaseEdit : TextBox
    {
        public IStyleController StyleController { get; set; }

        public virtual object EditValue
        {
            get { return Text; }
            // Null becomes an empty string here, so EditValue then reads back as empty text;
            // DevExpress keeps null as the edit value.
            set { Text = value?.ToString() ?? string.Empty; }
        }

        public event EventHandler EditValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class TextEdit : BaseEdit
    {
        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        protected TextEdit(RepositoryItemTextEdit properties)
        {
            Properties = properties;
        }

        public RepositoryItemTextEdit Properties { get; }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit())
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
            AcceptsReturn = true;
        }

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
    }

    /// <summary>
    /// A text editor with a drop-down list of its items, at most DropDownRows high and scrolled
    /// past that. F4, Alt+Down or a double click opens the list, Up and Down move through it;
    /// picking an item (a click, or Enter) sets the text and raises SelectedIndexChanged, and the
    /// editor has the focus again.
    /// </summary>
    public class ComboBoxEdit : TextEdit
    {
        private readonly ListBox list = new ListBox { IntegralHeight = false, BorderStyle = BorderStyle.None, BackColor = SystemColors.Window };
        private readonly ListPopup popup = new ListPopup { Padding = Padding.Empty };
        private int selectedIndex = -1;

        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }

        protected ComboBoxEdit(RepositoryItemComboBox properties) : base(properties)
        {
            popup.Items.Add(new ToolStripControlHost(list) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty });
            popup.Closed += (s, e) =>
            {
                IsPopupOpen = false;
                if (list.Focused)
                    Focus();
            };
            list.MouseClick += (s, e) => Pick(list.IndexFromPoint(e.Location));
            popup.Preview = msg => ProcessKeyPreview(ref msg);
            popup.Key = key =>
            {
                if (key == Keys.Enter)
                    Pick(list.SelectedIndex);
                else if (key == Keys.Up || key == Keys.Down)
                {
                    var index = list.SelectedIndex + (key == Keys.Down ? 1 : -1);
                    if (index >= 0 && index < list.Items.Count)
                        list.SelectedIndex = index;
                }
                else
                    return false;
                return true;
            };
        }

        /// <summary>
        /// The list's drop-down, which gets the keys while it is open (the list does not). The
        /// editor's form previews them first, as it does the editor's own.
        /// </summary>
        private sealed class ListPopup : ToolStripDropDown
        {
            internal Func<Keys, bool> Key;
            internal Func<Message, bool> Preview;

            protected override bool ProcessCmdKey(ref Message msg, Keys keyData) => Preview(msg) || Key(keyData) || base.ProcessCmdKey(ref msg, keyData);

            /// <summary>
            /// Mono keeps sending the keys to a drop-down that Close() hid, until an item of it is
            /// clicked.
            /// </summary>
            protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
            {
                base.OnClosed(e);
                OnItemClicked(new ToolStripItemClickedEventArgs(Items[0]));
            }
        }

        private void Pick(int index)
        {
            if (index < 0)
                return;
            popup.Close();
            SelectedIndex = index;
        }

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public bool IsPopupOpen { get; private set; }

        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// The index of the item chosen or, when none was, of the item the text names.
        /// </summary>
        public int SelectedIndex
        {
            get { return selectedIndex >= 0 ? selectedIndex : Properties.Items.FindIndex(item => item?.ToString() == Text); }
            set
            {
                if (value < -1 || value >= Properties.Items.Count)
                    value = -1;
                var changed = value != selectedIndex;
                selectedIndex = value;
                Text = value < 0 ? string.Empty : Properties.Items[value]?.ToString();
                if (changed)
                    SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object SelectedItem
        {
            get { return SelectedIndex < 0 ? null : Properties.Items[SelectedIndex]; }
            set { SelectedIndex = Properties.Items.IndexOf(value); }
        }

        public override object EditValue
        {
            get { return SelectedItem ?? (object)Text; }
            set
            {
                var index = Properties.Items.IndexOf(value);
                if (index >= 0) SelectedIndex = index;
                else base.EditValue = value;
            }
        }

        public void ShowPopup()
        {
            list.Items.Clear();
            foreach (var item in Properties.Items)
                list.Items.Add(item?.ToString() ?? string.Empty);
            list.SelectedIndex = SelectedIndex;
            list.Font = Font;
            var rows = Math.Max(1, Math.Min(list.Items.Count, Properties.DropDownRows));
            popup.Items[0].Size = new Size(Math.Max(Width, 120), rows * list.ItemHeight + 4);
            IsPopupOpen = true;
            popup.Show(this, new Point(0, Height));
            list.Location = Point.Empty;
            list.Focus();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
            {
                ShowPopup();
                e.Handled = true;
            }
        }

        protected override bool IsInputKey(Keys keyData) => keyData == (Keys.Alt | Keys.Down) || base.IsInputKey(keyData);

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            ShowPopup();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (selectedIndex >= 0 && Properties.Items[selectedIndex]?.ToString() != Text)
                selectedIndex = -1;
            base.OnTextChanged(e);
        }
    }

    public class LookUpEdit : ComboBoxEdit
    {
        public LookUpEdit() : base(new RepositoryItemLookUpEdit()) { }

        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
    }

    /// <summary>
    /// A check box whose EditValue is its checked state.
    /// </summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; }
        public IStyleController StyleController { get; set; }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = value is bool b ? b : value != null && bool.TryParse(value.ToString(), out var parsed) && parsed; }
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public IStyleController StyleController { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        public void SelectAll()
        {
            for (var i = 0; i < Items.Count; i++)
                SetSelected(i, true);
        }
    }

    public class BreadCrumbNode
    {
        public string Caption { get; set; }
        public object Value { get; set; }
    }

    /// <summary>
    /// Shows the caption of its selected node.
    /// </summary>
    public class BreadCrumbEdit : BaseEdit
    {
        private BreadCrumbNode selectedNode;

        public BreadCrumbEdit()
        {
            ReadOnly = true;
        }

        public RepositoryItemBreadCrumbEdit Properties { get; } = new RepositoryItemBreadCrumbEdit();
        public object MenuManager { get; set; }

        public BreadCrumbNode SelectedNode
        {
            get { return selectedNode; }
            set
            {
                selectedNode = value;
                Text = value?.Caption ?? string.Empty;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Glyph, Ellipsis, Combo, DropDown, Close, Delete, Search, Clear }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButtonImageOptions : ImageOptions { }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip,
            ToolTipAnchor toolTipAnchor)
            : this(kind)
        {
            // Width, enabled, isLeft, the images, shortcut, appearances and tool tips are dropped
            // in this stub; DevExpress keeps each in a property of the button.
            Caption = caption;
            Visible = visible;
            Tag = tag;
        }

        public ButtonPredefines Kind { get; }
        public string Caption { get; }
        public bool Visible { get; } = true;
        public object Tag { get; }
    }

    public class EditorButtonCollection : List<EditorButton> { }

    public class ComboBoxItemCollection : List<object>
    {
        public void AddRange(IEnumerable items)
        {
            foreach (var item in items)
                Add(item);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of an editor, shared by the grid, tree and bar cells that use it.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem { }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool AutoComplete { get; set; }
        public bool CaseSensitiveSearch { get; set; }
        public int DropDownRows { get; set; } = 7;
        public bool ImmediatePopup { get; set; }
        /// <summary>
        /// TextEditStyle, AutoComplete and ImmediatePopup only keep their value in this stub. The
        /// text can always be typed, and the list never opens or completes while typing. DevExpress
        /// blocks typing for DisableTextEditor and opens the list at the first key for
        /// ImmediatePopup.
        /// </summary>
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemComboBox { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckEdit owner;

        internal RepositoryItemCheckEdit(CheckEdit owner)
        {
            this.owner = owner;
        }

        public string Caption
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }

    public class RepositoryItemBreadCrumbEdit : RepositoryItem
    {
        public bool AllowEdit { get; set; }
        public KeyShortcut CloseUpKey { get; set; }
        public List<BreadCrumbNode> Nodes { get; } = new List<BreadCrumbNode>();
        public Padding Padding { get; set; }

        public event EventHandler ShowUserActionMenu;
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; }
        public object Value { get; }
        public int ImageIndex { get; }
    }

    /// <summary>
    /// A cell editor that shows an image from SmallImages for each value.
    /// </summary>
    public class RepositoryItemImageComboBox : RepositoryItem
    {
        public HorzAlignment GlyphAlignment { get; set; }
        public object SmallImages { get; set; }
        public List<ImageComboBoxItem> Items { get; } = new List<ImageComboBoxItem>();

        /// <summary>
        /// Adds one item per image, its value being the image's index.
        /// </summary>
        public void AddImages(ImageList images)
        {
            for (var i = 0; i < images.Images.Count; i++)
                Items.Add(new ImageComboBoxItem(string.Empty, i, i));
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem { }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem { }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>
    /// Shows an error icon with its text beside an editor, through the WinForms ErrorProvider.
    /// </summary>
    public class DXErrorProvider : Component, ISupportInitialize
    {
        private readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public DXErrorProvider() { }

        public DXErrorProvider(IContainer container)
        {
            container?.Add(this);
        }

        public ContainerControl ContainerControl
        {
            get { return provider.ContainerControl; }
            set { provider.ContainerControl = value; }
        }

        public void SetError(Control control, string errorText)
        {
            // An editor that reaches the right edge of its parent shows the icon inside its own
            // right end, where the dialog still shows it: in front of the editor.
            var inside = control.Parent != null && control.Right + provider.Icon.Width > control.Parent.ClientSize.Width;
            if (inside)
                provider.SetIconPadding(control, -provider.Icon.Width - 2);
            provider.SetError(control, errorText ?? string.Empty);
            if (inside)
                control.Parent.Controls.Cast<Control>().Where(c => c.GetType().Name == "ErrorWindow").ToList().ForEach(c => c.BringToFront());
        }

        public string GetError(Control control)
        {
            return provider.GetError(control);
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                provider.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraEditors.Behaviors
{
    using DevExpress.Utils.Behaviors;

    public class BreadCrumbEvents : Component
    {
        public BreadCrumbEvents() { }

        public BreadCrumbEvents(IContainer container)
        {
            container?.Add(this);
        }

        public event EventHandler CustomItemContents;
    }

    /// <summary>
    /// Keeps a bread-crumb editor showing the focused node of the tree it is attached to.
    /// </summary>
    public sealed class BreadCrumbBehavior : Behavior
    {
        private readonly BreadCrumbEdit edit;
        private readonly string captionField;

        private BreadCrumbBehavior(BreadCrumbEdit edit, string captionField)
        {
            this.edit = edit;
            this.captionField = captionField;
        }

        public static BreadCrumbBehavior Create(Type sourceType, BreadCrumbEdit edit, string captionField, string valueField, BreadCrumbEvents events)
        {
            return new BreadCrumbBehavior(edit, captionField);
        }

        protected internal override void Attach(Control control)
        {
            if (control is XtraTreeList.TreeList tree)
                tree.FocusedNodeChanged += (s, e) =>
                {
                    if (e.Node != null)
                        edit.SelectedNode = new BreadCrumbNode { Caption = e.Node.GetDisplayText(captionField), Value = e.Node };
                };
        }
    }
}
