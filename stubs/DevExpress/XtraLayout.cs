// Stands in for the DevExpress WinForms controls, which no registry serves here: the layout
// control (XtraLayout). Controls keep the places the designer computed for them; each item's
// caption is shown beside its control, group captions are drawn above their items, the widest
// and tallest controls stretch with the layout control, and an item whose Visibility is Never
// hides its control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum LayoutMode { Regular, Flow, Table }

    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }

    public class ColumnDefinition
    {
        public SizeType SizeType { get; set; }
        public double Width { get; set; }
    }

    public class RowDefinition
    {
        public SizeType SizeType { get; set; }
        public double Height { get; set; }
    }

    public class OptionsTableLayoutGroup
    {
        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
    }

    public class OptionsTableLayoutItem
    {
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private LayoutVisibility visibility;

        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public Locations TextLocation { get; set; }
        public object Tag { get; set; }

        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                ApplyVisibility(IsShown);
            }
        }

        internal LayoutGroup Group { get; set; }

        /// <summary>
        /// Shown when neither this item nor any group above it is Never.
        /// </summary>
        internal bool IsShown => visibility != LayoutVisibility.Never && visibility != LayoutVisibility.OnlyInCustomization && (Group == null || Group.IsShown);

        internal abstract void ApplyVisibility(bool shown);

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; }

        internal override void ApplyVisibility(bool shown) { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;

        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();
        public ContentAlignment ControlAlignment { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }

        /// <summary>
        /// The caption shown beside the control, once the layout control has made it.
        /// </summary>
        internal Label Caption { get; set; }

        public Control Control
        {
            get { return control; }
            set
            {
                control = value;
                ApplyVisibility(IsShown);
            }
        }

        internal override void ApplyVisibility(bool shown)
        {
            if (control != null)
                control.Visible = shown;
            if (Caption != null)
                Caption.Visible = shown;
        }
    }

    public class LayoutGroup : BaseLayoutItem
    {
        public LayoutGroup()
        {
            Items = new LayoutGroupItemCollection(this);
        }

        public LayoutGroupItemCollection Items { get; }
        public LayoutMode LayoutMode { get; set; }
        public OptionsTableLayoutGroup OptionsTableLayoutGroup { get; } = new OptionsTableLayoutGroup();
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public GroupStyle GroupStyle { get; set; }
        public Utils.Padding Padding { get; set; }

        internal override void ApplyVisibility(bool shown)
        {
            foreach (var item in Items)
                item.ApplyVisibility(shown && item.IsShown);
        }

        internal IEnumerable<BaseLayoutItem> AllItems()
        {
            foreach (var item in Items)
            {
                yield return item;
                if (item is LayoutGroup group)
                    foreach (var inner in group.AllItems())
                        yield return inner;
            }
        }
    }

    public class LayoutControlGroup : LayoutGroup { }

    public class LayoutGroupItemCollection : List<BaseLayoutItem>
    {
        private readonly LayoutGroup owner;

        internal LayoutGroupItemCollection(LayoutGroup owner)
        {
            this.owner = owner;
        }

        public new void AddRange(IEnumerable<BaseLayoutItem> items)
        {
            foreach (var item in items)
            {
                item.Group = owner;
                Add(item);
                item.ApplyVisibility(item.IsShown);
            }
        }
    }

    public class LayoutControl : ContainerControl, IStyleController, ISupportInitialize
    {
        private const int StretchMargin = 40;
        private bool arranged;

        public static bool AllowCustomizationDefaultValue { get; set; } = true;

        public LayoutControlGroup Root { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub. The DevExpress layout control holds off
        /// laying out its items until EndInit. This stub lays items out only once, when its handle
        /// is created.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Arrange();
        }

        /// <summary>
        /// Makes the captions and sets each control's anchors, once, from the designer's places.
        /// </summary>
        private void Arrange()
        {
            // Because of the arranged flag, items, sizes or texts changed after the handle exists
            // are never laid out again. The DevExpress layout control lays its items out again
            // after such changes.
            if (arranged || Root == null)
                return;
            arranged = true;
            var designWidth = Root.Size.Width > 0 ? Root.Size.Width : Width;
            Control tallest = null;
            var items = new List<LayoutControlItem>();
            foreach (var item in Root.AllItems())
            {
                if (!(item is LayoutControlItem layoutItem) || layoutItem.Control == null)
                    continue;
                items.Add(layoutItem);
                var control = layoutItem.Control;
                if (control.Height >= 46 && !(control is Label) && (tallest == null || control.Height > tallest.Height))
                    tallest = control;
            }
            foreach (var item in items)
            {
                var control = item.Control;
                var anchor = AnchorStyles.Left;
                if (control.Right >= designWidth - StretchMargin && !(control is CheckBox) && !(control is Button))
                    anchor |= AnchorStyles.Right;
                if (tallest == null || control == tallest || control.Top < tallest.Bottom)
                    anchor |= AnchorStyles.Top;
                if (tallest != null && (control == tallest || control.Top >= tallest.Bottom))
                    anchor |= AnchorStyles.Bottom;
                control.Anchor = anchor;
                if (item.TextVisible && !string.IsNullOrEmpty(item.Text))
                    AddCaption(item, anchor);
            }
        }

        private void AddCaption(LayoutControlItem item, AnchorStyles controlAnchor)
        {
            var control = item.Control;
            var caption = new Label { Text = item.Text, AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, Visible = item.IsShown };
            var width = Math.Max(item.TextSize.Width, TextRenderer.MeasureText(item.Text, Font).Width);
            if (item.TextLocation != Locations.Top)
                width = Math.Min(width, Math.Max(item.TextSize.Width, control.Left - item.TextToControlDistance));
            if (item.TextLocation == Locations.Top)
                caption.Bounds = new Rectangle(control.Left, control.Top - Font.Height - 4, Math.Max(width, control.Width), Font.Height + 2);
            else
                caption.Bounds = new Rectangle(Math.Max(0, control.Left - width - item.TextToControlDistance), control.Top, width, Math.Min(control.Height, 24));
            caption.Anchor = controlAnchor & ~AnchorStyles.Right & (controlAnchor.HasFlag(AnchorStyles.Top) ? ~AnchorStyles.Bottom : AnchorStyles.Bottom | AnchorStyles.Left);
            item.Caption = caption;
            Controls.Add(caption);
        }

        /// <summary>
        /// Draws each captioned group's title and a line above its items.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Root == null)
                return;
            foreach (var item in Root.AllItems())
            {
                if (!(item is LayoutGroup group) || !group.IsShown || !group.GroupBordersVisible || !group.TextVisible || string.IsNullOrEmpty(group.Text))
                    continue;
                var bounds = Rectangle.Empty;
                foreach (var inner in group.AllItems())
                {
                    if (inner is LayoutControlItem layoutItem && layoutItem.Control != null && layoutItem.IsShown)
                    {
                        var itemBounds = layoutItem.Control.Bounds;
                        if (layoutItem.Caption != null)
                            itemBounds = Rectangle.Union(itemBounds, layoutItem.Caption.Bounds);
                        bounds = bounds.IsEmpty ? itemBounds : Rectangle.Union(bounds, itemBounds);
                    }
                }
                if (bounds.IsEmpty)
                    continue;
                var titleTop = bounds.Top - Font.Height - 8;
                TextRenderer.DrawText(e.Graphics, group.Text, new Font(Font, FontStyle.Bold), new Point(bounds.Left, titleTop), SystemColors.ControlText);
                e.Graphics.DrawLine(SystemPens.ControlDark, bounds.Left, titleTop + Font.Height + 2, bounds.Right, titleTop + Font.Height + 2);
            }
        }
    }
}
