// Stands in for the DevExpress WinForms controls, which no registry serves here: shared
// utilities (appearance, tooltips, shortcuts, behaviours, the taskbar helper). Cosmetic members
// only keep their value.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum GroupStyle { Inherited, Light, Title, Card }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }

        /// <summary>
        /// The format that draws text as these options say.
        /// </summary>
        public StringFormat GetStringFormat()
        {
            var format = new StringFormat(StringFormat.GenericDefault);
            if (WordWrap == WordWrap.NoWrap)
                format.FormatFlags |= StringFormatFlags.NoWrap;
            format.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            format.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            format.Trimming = StringTrimming.EllipsisCharacter;
            return format;
        }
    }

    public class AppearanceObject
    {
        private Font font;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public int FontSizeDelta { get; set; }
        public FontStyle FontStyleDelta { get; set; }

        public Font Font
        {
            get { return font ?? Control.DefaultFont; }
            set { font = value; }
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class ImageOptions
    {
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public object Images { get; set; }
        public StringAlignment Alignment { get; set; }

        /// <summary>
        /// The image at index in images, when images is an image list that holds it.
        /// </summary>
        public static Image Get(object images, int index)
        {
            // Only a WinForms ImageList yields an image here; an ImageCollection or any other
            // source gives null, whereas DevExpress also takes images from its ImageCollection.
            return images is ImageList list && index >= 0 && index < list.Images.Count ? list.Images[index] : null;
        }
    }

    public abstract class BaseToolTipItem
    {
        public string Text { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
    }

    public class ToolTipTitleItem : BaseToolTipItem { }

    public class ToolTipItem : BaseToolTipItem
    {
        public int LeftIndent { get; set; }
    }

    public class SuperToolTip
    {
        public DefaultBoolean AllowHtmlText { get; set; }
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; }
        public string Text { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point point)
        {
            SelectedControl = control;
            ControlMousePosition = point;
        }

        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public string ToolTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public Keys KeyCode { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>
    /// Shows hints through a WinForms ToolTip: ShowHint puts the text beside the mouse, and the
    /// controls it serves ask GetActiveObjectInfo what to show as the mouse rests on them.
    /// </summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();
        private readonly HashSet<Control> served = new HashSet<Control>();

        public ToolTipController() { }

        public ToolTipController(IContainer container)
        {
            container?.Add(this);
        }

        public bool Rounded { get; set; }
        public ToolTipType ToolTipType { get; set; }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>
        /// Called by the controls that name this controller.
        /// </summary>
        public void Serve(Control control)
        {
            if (control == null || !served.Add(control))
                return;
            control.MouseMove += (s, e) =>
            {
                var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, e.Location);
                GetActiveObjectInfo?.Invoke(this, args);
                var text = args.Info?.Text;
                if (toolTip.GetToolTip(control) != (text ?? string.Empty))
                    toolTip.SetToolTip(control, text);
            };
        }

        /// <summary>
        /// Shows the hint beside the mouse, over the active form.
        /// </summary>
        public void ShowHint(ToolTipControllerShowEventArgs args)
        {
            var owner = Form.ActiveForm;
            if (owner == null || string.IsNullOrEmpty(args.ToolTip))
                return;
            var at = owner.PointToClient(Cursor.Position);
            toolTip.Show(args.ToolTip, owner, at.X + 12, at.Y + 18, 5000);
        }

        public void HideHint()
        {
            foreach (Form form in Application.OpenForms)
                toolTip.Hide(form);
            foreach (var control in served)
                toolTip.Hide(control);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }

    /// <summary>
    /// Holds no images in this stub, unlike DevExpress's ImageCollection, which keeps a list of
    /// them.
    /// </summary>
    public class ImageCollection : Component { }
}

namespace DevExpress.Utils.Paint
{
    public static class MultiColorDrawStringParams
    {
        /// <summary>
        /// Text longer than this is cut before it is drawn in several colours.
        /// </summary>
        public static int MaxTextLength { get; set; } = int.MaxValue;
    }
}

namespace DevExpress.Utils.Taskbar
{
    /// <summary>
    /// Taskbar progress and overlays exist only on Windows; the stand-in keeps its parent.
    /// </summary>
    public class TaskbarAssistant : Component
    {
        public Control ParentControl { get; set; }
    }
}

namespace DevExpress.Utils.Behaviors
{
    public abstract class Behavior
    {
        /// <summary>
        /// Called when the behaviour is attached to its control.
        /// </summary>
        protected internal abstract void Attach(Control control);
    }

    public class BehaviorManager : Component, ISupportInitialize
    {
        public BehaviorManager() { }

        public BehaviorManager(IContainer container)
        {
            container?.Add(this);
        }

        public void SetBehaviors(Control control, Behavior[] behaviors)
        {
            foreach (var behavior in behaviors)
                behavior.Attach(control);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
