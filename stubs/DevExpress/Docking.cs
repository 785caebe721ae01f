// Stands in for the DevExpress WinForms controls, which no registry serves here: dock panels and
// their manager. A panel docks to an edge of the manager's form, shows its caption in a header,
// and is shown or hidden through its Visibility; a panel tabbed into another shares its place.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class DockPanelOptions
    {
        public bool AllowDockBottom { get; set; } = true;
        public bool AllowDockFill { get; set; } = true;
        public bool AllowDockTop { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
    }

    public class VisibilityChangedEventArgs : EventArgs
    {
        public VisibilityChangedEventArgs(DockPanel panel)
        {
            Panel = panel;
        }

        public DockPanel Panel { get; }
        public DockVisibility Visibility => Panel.Visibility;
    }

    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);

    public class DockingEventArgs : CancelEventArgs
    {
        public DockingEventArgs(DockPanel panel, DockingStyle dock)
        {
            Panel = panel;
            Dock = dock;
        }

        public DockPanel Panel { get; }
        public DockingStyle Dock { get; }
    }

    public delegate void DockingEventHandler(object sender, DockingEventArgs e);

    /// <summary>
    /// The content of a dock panel, filling it below its header.
    /// </summary>
    public class ControlContainer : Panel
    {
        public ControlContainer()
        {
            Dock = DockStyle.Fill;
        }
    }

    public class DockPanel : Panel
    {
        private const int HeaderHeight = 20;
        private DockingStyle dock = DockingStyle.Float;
        private DockVisibility visibility = DockVisibility.Visible;

        public DockPanel()
        {
            Padding = new Padding(0, HeaderHeight, 0, 0);
            Options = new DockPanelOptions();
        }

        internal DockManager Manager { get; set; }

        public DockPanelOptions Options { get; }
        public Guid ID { get; set; }
        public Size FloatSize { get; set; }
        public bool FloatVertical { get; set; }
        public Size OriginalSize { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public DockPanel SavedParent { get; set; }
        public bool SavedTabbed { get; set; }

        public event EventHandler DockChanged;
        public event VisibilityChangedEventHandler VisibilityChanged;

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                base.Dock = value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom
                    : value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right
                    : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;
                DockChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                if (visibility == value)
                    return;
                visibility = value;
                // Tabbed panels are arranged while the panels concerned are shown.
                if (value == DockVisibility.Hidden)
                    Manager?.ArrangeTabs(this);
                Visible = value != DockVisibility.Hidden;
                // A panel shown for the first time takes the size it was designed with (one tabbed
                // into another, that panel's edge), and its edge of the form before the controls
                // that fill the rest: it docks after them in the collection.
                if (Visible && (Width <= 1 || Height <= 1))
                {
                    Size = OriginalSize;
                    if (dock == DockingStyle.Fill && SavedParent != null)
                        Dock = SavedParent.Dock;
                    if (Parent != null)
                    {
                        var fill = Parent.Controls.Cast<Control>().Where(c => c.Dock == DockStyle.Fill).Select(Parent.Controls.GetChildIndex).DefaultIfEmpty(-1).Max();
                        if (fill > Parent.Controls.GetChildIndex(this))
                            Parent.Controls.SetChildIndex(this, fill);
                        // At the top or bottom it takes at most half the height that the form's
                        // own edges (ribbon, status bar) leave, so that what fills the rest keeps room.
                        if (base.Dock == DockStyle.Top || base.Dock == DockStyle.Bottom)
                            Height = Math.Min(Height, (Parent.ClientSize.Height - Parent.Controls.Cast<Control>()
                                .Where(c => !(c is DockPanel) && c.Visible && (c.Dock == DockStyle.Top || c.Dock == DockStyle.Bottom)).Sum(c => c.Height)) / 2);
                    }
                }
                if (value != DockVisibility.Hidden)
                    Manager?.ArrangeTabs(this);
                var args = new VisibilityChangedEventArgs(this);
                VisibilityChanged?.Invoke(this, args);
                Manager?.OnVisibilityChanged(args);
            }
        }

        /// <summary>
        /// A panel tabbed into another (SavedTabbed) lies over that one's content while both show,
        /// below its header; else it takes the other's edge of the form. The panel whose
        /// visibility changed comes to the front.
        /// </summary>
        internal void Arrange(DockPanel changed)
        {
            var host = SavedParent;
            var together = host.Visibility != DockVisibility.Hidden && visibility != DockVisibility.Hidden;
            if (together && Parent != host)
            {
                host.Controls.Add(this);
                base.Dock = DockStyle.Fill;
                Padding = Padding.Empty;
            }
            else if (!together && Parent == host && host.Parent != null)
            {
                host.Parent.Controls.Add(this);
                host.Parent.Controls.SetChildIndex(this, host.Parent.Controls.GetChildIndex(host));
                Padding = host.Padding;
                Size = host.Size;
                Dock = host.Dock;
            }
            if (together && changed == this)
                BringToFront();
            else if (together && changed == host)
                SendToBack();
            host.Invalidate();
        }

        /// <summary>
        /// The header's tabs: this panel's, then those of the shown panels tabbed into it.
        /// </summary>
        private List<Tuple<Control, Rectangle>> Tabs()
        {
            var tabs = new List<Tuple<Control, Rectangle>>();
            foreach (var panel in new[] { this }.Concat(Controls.OfType<DockPanel>().Where(p => p.Visibility != DockVisibility.Hidden)))
            {
                var x = tabs.Count == 0 ? 0 : tabs[tabs.Count - 1].Item2.Right;
                tabs.Add(Tuple.Create((Control)panel, new Rectangle(x, 0, TextRenderer.MeasureText(panel.Text, Font).Width + 12, HeaderHeight)));
            }
            return tabs;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, 0, 0, Width, HeaderHeight);
            var tabs = Tabs();
            var front = Controls.Count > 0 && Controls[0] is DockPanel ? Controls[0] : this;
            foreach (var tab in tabs)
            {
                if (tabs.Count > 1 && tab.Item1 == front)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Window, tab.Item2.X, 1, tab.Item2.Width - 1, HeaderHeight - 1);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, tab.Item2.X, 1, tab.Item2.Width - 1, HeaderHeight - 1);
                }
                TextRenderer.DrawText(e.Graphics, tab.Item1.Text, Font, tab.Item2, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
            }
        }

        /// <summary>
        /// A click on a tab brings its panel to the front.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var tab = Tabs().FirstOrDefault(t => t.Item2.Contains(e.Location))?.Item1;
            if (tab == this)
                Controls.OfType<DockPanel>().ToList().ForEach(p => p.SendToBack());
            else
                tab?.BringToFront();
            Refresh();
        }
    }

    /// <summary>
    /// Adding a panel here gives it to the manager, hidden.
    /// </summary>
    public class HiddenPanelCollection
    {
        private readonly DockManager manager;

        internal HiddenPanelCollection(DockManager manager)
        {
            this.manager = manager;
        }

        public void AddRange(DockPanel[] panels)
        {
            foreach (var panel in panels)
            {
                manager.Add(panel);
                panel.Visibility = DockVisibility.Hidden;
            }
        }
    }

    /// <summary>
    /// Puts its panels on the form, docked inside the controls named in TopZIndexControls (the
    /// ribbon and status bar), and reports their docking and visibility changes.
    /// </summary>
    public class DockManager : Component, ISupportInitialize
    {
        private readonly List<DockPanel> panels = new List<DockPanel>();
        private ContainerControl form;

        public DockManager() { }

        public DockManager(IContainer container)
        {
            container?.Add(this);
        }

        public int AutoHideSpeed { get; set; }
        public BarAndDockingController Controller { get; set; }
        public Helpers.DockingOptions DockingOptions { get; } = new Helpers.DockingOptions();
        public List<string> TopZIndexControls { get; } = new List<string>();
        public HiddenPanelCollection HiddenPanels => new HiddenPanelCollection(this);

        public event VisibilityChangedEventHandler VisibilityChanged;
        public event DockingEventHandler Docking;

        public ContainerControl Form
        {
            get { return form; }
            set
            {
                form = value;
                foreach (var panel in panels)
                    Attach(panel);
            }
        }

        internal void Add(DockPanel panel)
        {
            if (panels.Contains(panel))
                return;
            panel.Manager = this;
            panels.Add(panel);
            Attach(panel);
        }

        private void Attach(DockPanel panel)
        {
            if (form == null)
                return;
            if (panel.Parent != form)
                form.Controls.Add(panel);
            // Docked controls are laid out from the end of the collection: the controls named in
            // TopZIndexControls go last, the panels before them, and the form's own controls fill
            // what is left.
            form.Controls.SetChildIndex(panel, form.Controls.Count - 1);
            // Panels at the left and right take the form's whole height, so that one at the
            // bottom keeps below what fills the rest.
            foreach (var side in panels.Where(p => p.Parent == form && (p.Dock == DockingStyle.Left || p.Dock == DockingStyle.Right)))
                form.Controls.SetChildIndex(side, form.Controls.Count - 1);
            foreach (var control in new List<Control>(ControlsOf(form)))
                if (TopZIndexControls.Contains(control.GetType().FullName) || TopZIndexControls.Contains(control.GetType().BaseType?.FullName))
                    form.Controls.SetChildIndex(control, form.Controls.Count - 1);
        }

        private static IEnumerable<Control> ControlsOf(Control parent)
        {
            foreach (Control control in parent.Controls)
                yield return control;
        }

        internal void ArrangeTabs(DockPanel changed)
        {
            foreach (var panel in panels.Where(p => p.SavedTabbed && p.SavedParent != null))
                panel.Arrange(changed);
        }

        internal void OnVisibilityChanged(VisibilityChangedEventArgs args)
        {
            VisibilityChanged?.Invoke(this, args);
        }

        /// <summary>
        /// Finishes the panels' setup, so that they are in place before the form shows.
        /// </summary>
        public void ForceInitialize()
        {
            foreach (var panel in panels)
                Attach(panel);
        }

        public void BeginInit() { }

        public void EndInit()
        {
            ForceInitialize();
        }
    }
}

namespace DevExpress.XtraBars.Docking.Helpers
{
    public enum HidePanelsImmediatelyMode { Default, Always, Never }

    public class DockingOptions
    {
        public HidePanelsImmediatelyMode HidePanelsImmediately { get; set; }
    }
}
