// Stands in for the DevExpress WinForms controls, which no registry serves here: the tree list
// (XtraTreeList), built on the WinForms TreeView. Each node holds a value per column and shows
// the first visible column's text. Nodes are appended one by one (unbound) or read from a data
// source that implements TreeList.IVirtualTreeListData.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum DragNodesMode { None, Single, Multiple }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowOnlyInEditor, ShowForFocusedCell }

    public class TreeListOptionsBehavior { public bool Editable { get; set; } = true; }
    public class TreeListOptionsDragAndDrop { public DragNodesMode DragNodesMode { get; set; } }
    public class TreeListOptionsFind { public bool AllowFindPanel { get; set; } }
    public class TreeListOptionsMenu { public bool EnableNodeMenu { get; set; } }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool UseIndicatorForSelection { get; set; }
        public bool InvertSelection { get; set; }
    }

    /// <summary>
    /// None of these options changes what this stub draws. In DevExpress they switch the column
    /// headers, grid lines, row indicator and focus rectangle on and off.
    /// </summary>
    public class TreeListOptionsView
    {
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node)
        {
            OldNode = oldNode;
        }

        public TreeListNode OldNode { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class BeforeFocusNodeEventArgs : NodeEventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) : base(node)
        {
            OldNode = oldNode;
        }

        public TreeListNode OldNode { get; }
        public bool CanFocus { get; set; } = true;
    }

    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);

    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) : base(node) { }

        public bool CanExpand { get; set; } = true;
    }

    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    public class BeforeCollapseEventArgs : NodeEventArgs
    {
        public BeforeCollapseEventArgs(TreeListNode node) : base(node) { }

        public bool CanCollapse { get; set; } = true;
    }

    public delegate void BeforeCollapseEventHandler(object sender, BeforeCollapseEventArgs e);

    public enum NodeChangeTypeEnum { Add, Remove, Expanded, Collapsed, Tag, User1 }

    public class NodeChangedEventArgs : NodeEventArgs
    {
        public NodeChangedEventArgs(TreeListNode node, NodeChangeTypeEnum changeType) : base(node)
        {
            ChangeType = changeType;
        }

        public NodeChangeTypeEnum ChangeType { get; }
    }

    public delegate void NodeChangedEventHandler(object sender, NodeChangedEventArgs e);

    public class GetStateImageEventArgs : NodeEventArgs
    {
        public GetStateImageEventArgs(TreeListNode node) : base(node) { }

        public int NodeImageIndex { get; set; } = -1;
    }

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    public class CalcNodeDragImageIndexEventArgs : NodeEventArgs
    {
        public CalcNodeDragImageIndexEventArgs(TreeListNode node) : base(node) { }

        public int ImageIndex { get; set; } = -1;
    }

    public delegate void CalcNodeDragImageIndexEventHandler(object sender, CalcNodeDragImageIndexEventArgs e);

    public class CustomDrawNodeImagesEventArgs : NodeEventArgs
    {
        public CustomDrawNodeImagesEventArgs(TreeListNode node) : base(node) { }

        public bool Handled { get; set; }
    }

    public delegate void CustomDrawNodeImagesEventHandler(object sender, CustomDrawNodeImagesEventArgs e);

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node)
        {
            Column = column;
            Value = value;
        }

        public TreeListColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomRowFilterEventArgs : NodeEventArgs
    {
        public CustomRowFilterEventArgs(TreeListNode node) : base(node) { }

        public bool Visible { get; set; } = true;
        public bool Handled { get; set; }
    }

    public delegate void CustomRowFilterEventHandler(object sender, CustomRowFilterEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(System.Drawing.Point point, TreeListNode node)
        {
            Point = point;
            Node = node;
        }

        public System.Drawing.Point Point { get; }
        public TreeListNode Node { get; }
        public bool Allow { get; set; } = true;
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class VirtualTreeGetChildNodesInfo
    {
        internal VirtualTreeGetChildNodesInfo(object node)
        {
            Node = node;
        }

        public object Node { get; }
        public IList Children { get; set; }
    }

    public class VirtualTreeGetCellValueInfo
    {
        internal VirtualTreeGetCellValueInfo(object node, TreeListColumn column)
        {
            Node = node;
            Column = column;
        }

        public object Node { get; }
        public TreeListColumn Column { get; }
        public object CellData { get; set; }
    }

    public class VirtualTreeSetCellValueInfo
    {
        internal VirtualTreeSetCellValueInfo(object node, TreeListColumn column, object oldCellData, object newCellData)
        {
            Node = node;
            Column = column;
            OldCellData = oldCellData;
            NewCellData = newCellData;
        }

        public object Node { get; }
        public TreeListColumn Column { get; }
        public object OldCellData { get; }
        public object NewCellData { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// Reads a bread-crumb path from a tree list; named when a bread-crumb behaviour is attached.
    /// </summary>
    public class TreeListBreadCrumbSource { }

    /// <summary>
    /// A tree of nodes with a value per column. Focus, expansion and node changes raise the
    /// events named after them; with DragNodesMode set, a node can be dragged.
    /// </summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        /// <summary>
        /// A hierarchical data source: each object gives its children and its cell values.
        /// </summary>
        public interface IVirtualTreeListData
        {
            void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info);
            void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info);
            void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info);
        }

        private object dataSource;
        private int unboundLoad;
        private int nextId;
        private ToolTipController toolTipController;

        public TreeList()
        {
            Nodes = new TreeListNodes(this, base.Nodes);
            HideSelection = false;
            FullRowSelect = true;
            ShowLines = false;
        }

        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public new TreeListNodes Nodes { get; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();
        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public new BorderStyles BorderStyle { get; set; }

        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set
            {
                toolTipController = value;
                value?.Serve(this);
            }
        }

        /// <summary>
        /// The images that GetStateImage indexes into.
        /// </summary>
        public object StateImageList
        {
            get { return ImageList; }
            // A value that is not a WinForms ImageList is dropped here, whereas DevExpress also
            // accepts its own image collections. The state image is shown as the node's own image,
            // not drawn in a slot of its own as DevExpress does.
            set { ImageList = value as ImageList; }
        }

        public event GetStateImageEventHandler GetStateImage;
        public new event BeforeExpandEventHandler BeforeExpand;
        public new event BeforeCollapseEventHandler BeforeCollapse;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event NodeEventHandler AfterFocusNode;
        public event NodeChangedEventHandler NodeChanged;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        /// <summary>
        /// CalcNodeDragImageIndex and CustomDrawNodeImages are never raised in this stub.
        /// DevExpress raises them while nodes are dragged and while node images are drawn.
        /// </summary>
        public event CalcNodeDragImageIndexEventHandler CalcNodeDragImageIndex;
        public event EventHandler HiddenEditor;
        public event CustomDrawNodeImagesEventHandler CustomDrawNodeImages;
        public event CellValueChangedEventHandler CellValueChanged;
        public event EventHandler NodesReloaded;
        public event CustomRowFilterEventHandler CustomRowFilter;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public TreeListNode FocusedNode
        {
            get { return SelectedNode?.Tag as TreeListNode; }
            set { SelectedNode = value?.View; }
        }

        /// <summary>
        /// An object that implements IVirtualTreeListData; setting it reloads the nodes.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                RefreshDataSource();
            }
        }

        /// <summary>
        /// Reads the nodes again from the data source, keeping the focused and expanded ones.
        /// </summary>
        public void RefreshDataSource()
        {
            var focused = FocusedNode?.DataObject;
            var expanded = new HashSet<object>();
            foreach (var node in Nodes.All())
                if (node.Expanded && node.DataObject != null)
                    expanded.Add(node.DataObject);
            BeginUpdate();
            try
            {
                Nodes.Clear();
                if (dataSource is IVirtualTreeListData root)
                    LoadChildren(root, Nodes, expanded, focused);
            }
            finally
            {
                EndUpdate();
            }
            NodesReloaded?.Invoke(this, EventArgs.Empty);
        }

        private void LoadChildren(IVirtualTreeListData data, TreeListNodes into, HashSet<object> expanded, object focused)
        {
            var info = new VirtualTreeGetChildNodesInfo(data);
            data.VirtualTreeGetChildNodes(info);
            if (info.Children == null)
                return;
            foreach (var child in info.Children)
            {
                var values = new object[Columns.Count];
                if (child is IVirtualTreeListData childData)
                {
                    for (var i = 0; i < Columns.Count; i++)
                    {
                        var cell = new VirtualTreeGetCellValueInfo(child, Columns[i]);
                        childData.VirtualTreeGetCellValue(cell);
                        values[i] = cell.CellData;
                    }
                }
                var node = into.Add(values, child);
                if (child is IVirtualTreeListData grandChildren)
                    LoadChildren(grandChildren, node.Nodes, expanded, focused);
                if (expanded.Contains(child))
                    node.Expanded = true;
                if (Equals(child, focused))
                    FocusedNode = node;
            }
        }

        public TreeListNode AppendNode(object nodeData, int parentNodeId)
        {
            return AppendNode(nodeData, parentNodeId < 0 ? null : FindNodeByID(parentNodeId));
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var values = nodeData as object[] ?? new[] { nodeData };
            return (parentNode?.Nodes ?? Nodes).Add(values, null);
        }

        public TreeListNode FindNodeByID(int id)
        {
            return FindNode(node => node.Id == id);
        }

        /// <summary>
        /// The first node, depth first, that the predicate accepts.
        /// </summary>
        public TreeListNode FindNode(Predicate<TreeListNode> match)
        {
            foreach (var node in Nodes.All())
                if (match(node))
                    return node;
            return null;
        }

        /// <summary>
        /// Lets the user edit the focused node's text, when the tree is editable. The new text is
        /// stored in the first visible column (and handed to the data source), CellValueChanged
        /// follows, and HiddenEditor ends the edit.
        /// </summary>
        public void ShowEditor()
        {
            var node = FocusedNode;
            if (!OptionsBehavior.Editable || node == null)
                return;
            LabelEdit = true;
            node.View.BeginEdit();
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            var node = e.Node?.Tag as TreeListNode;
            var column = Columns.FirstVisible();
            e.CancelEdit = true;
            LabelEdit = false;
            if (node != null && column != null && e.Label != null && e.Label != node.GetDisplayText(column))
            {
                if (node.DataObject is IVirtualTreeListData data)
                    data.VirtualTreeSetCellValue(new VirtualTreeSetCellValueInfo(node.DataObject, column, node.GetValue(column), e.Label));
                node.SetValue(column, e.Label);
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(node, column, e.Label));
            }
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        public void BeginUnboundLoad()
        {
            unboundLoad++;
            BeginUpdate();
        }

        public void EndUnboundLoad()
        {
            unboundLoad--;
            EndUpdate();
        }

        /// <summary>
        /// Empty in this stub. DevExpress resizes the columns to fit their contents.
        /// </summary>
        public void BestFitColumns() { }

        public void BeginInit() { }
        public void EndInit() { }

        internal int NextId() => nextId++;

        internal TreeNode CreateView(TreeListNode node)
        {
            var view = new TreeNode { Tag = node };
            return view;
        }

        /// <summary>
        /// Shows the node's text and asks for its state image; a filtered-out node is hidden by
        /// leaving its text empty.
        /// </summary>
        internal void UpdateView(TreeListNode node)
        {
            var visible = Columns.FirstVisible();
            node.View.Text = visible == null ? node.GetDisplayText(0) : node.GetDisplayText(visible);
            var state = new GetStateImageEventArgs(node);
            GetStateImage?.Invoke(this, state);
            node.View.ImageIndex = node.View.SelectedImageIndex = state.NodeImageIndex;
            // Handled is ignored here, and a node whose Visible is set to false only gets grey
            // text. In DevExpress, a handler that sets Visible to false and Handled to true hides
            // the node.
            var filter = new CustomRowFilterEventArgs(node);
            CustomRowFilter?.Invoke(this, filter);
            node.View.ForeColor = filter.Visible ? ForeColor : System.Drawing.SystemColors.GrayText;
        }

        internal void OnNodeChanged(TreeListNode node, NodeChangeTypeEnum change)
        {
            if (unboundLoad == 0)
                NodeChanged?.Invoke(this, new NodeChangedEventArgs(node, change));
        }

        private TreeListNode focusedBefore;

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            var args = new BeforeFocusNodeEventArgs(FocusedNode, e.Node?.Tag as TreeListNode);
            BeforeFocusNode?.Invoke(this, args);
            e.Cancel = !args.CanFocus;
            focusedBefore = FocusedNode;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            var node = e.Node?.Tag as TreeListNode;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(focusedBefore, node));
            AfterFocusNode?.Invoke(this, new NodeEventArgs(node));
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            var args = new BeforeExpandEventArgs(e.Node?.Tag as TreeListNode);
            BeforeExpand?.Invoke(this, args);
            e.Cancel = !args.CanExpand;
        }

        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            base.OnBeforeCollapse(e);
            var args = new BeforeCollapseEventArgs(e.Node?.Tag as TreeListNode);
            BeforeCollapse?.Invoke(this, args);
            e.Cancel = !args.CanCollapse;
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (OptionsDragAndDrop.DragNodesMode != DragNodesMode.None && e.Item is TreeNode view)
                DoDragDrop(view.Tag, DragDropEffects.Move | DragDropEffects.Copy);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            var hit = GetNodeAt(e.Location);
            if (e.Button == MouseButtons.Right && hit != null)
                SelectedNode = hit;
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
                PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(e.Location, hit?.Tag as TreeListNode));
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    using DevExpress.XtraTreeList.Nodes;

    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class TreeListOptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class TreeListColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Visible and VisibleIndex are independent here. In DevExpress, a column is visible
        /// exactly when its VisibleIndex is zero or more, and setting either one updates the other.
        /// </summary>
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();

        /// <summary>
        /// The column's place in the tree's column collection.
        /// </summary>
        public int AbsoluteIndex { get; internal set; }
    }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
        /// <summary>
        /// Only AddRange numbers AbsoluteIndex. A column added through the inherited Add keeps 0
        /// and so reads the first value of every node. DevExpress numbers every column added to the
        /// collection.
        /// </summary>
        public new void AddRange(IEnumerable<TreeListColumn> columns)
        {
            foreach (var column in columns)
            {
                column.AbsoluteIndex = Count;
                Add(column);
            }
        }

        public TreeListColumn this[string fieldName] => Find(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));

        internal TreeListColumn FirstVisible()
        {
            TreeListColumn first = null;
            foreach (var column in this)
                if (column.Visible && (first == null || column.VisibleIndex < first.VisibleIndex))
                    first = column;
            return first;
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    using DevExpress.XtraTreeList.Columns;

    public class TreeListNode
    {
        internal TreeListNode(TreeList tree, object[] values, object dataObject)
        {
            TreeList = tree;
            Values = values;
            DataObject = dataObject;
            Id = tree.NextId();
            View = tree.CreateView(this);
            Nodes = new TreeListNodes(tree, View.Nodes);
        }

        internal TreeNode View { get; }
        internal object[] Values { get; }

        /// <summary>
        /// The data-source object this node shows; null for appended nodes.
        /// </summary>
        internal object DataObject { get; }

        public TreeList TreeList { get; }
        public TreeListNodes Nodes { get; }
        public int Id { get; }
        public bool HasChildren => Nodes.Count > 0;

        public bool Expanded
        {
            get { return View.IsExpanded; }
            set
            {
                if (value) View.Expand();
                else View.Collapse();
            }
        }

        public object GetValue(TreeListColumn column)
        {
            return column.AbsoluteIndex < Values.Length ? Values[column.AbsoluteIndex] : null;
        }

        public void SetValue(TreeListColumn column, object value)
        {
            if (column.AbsoluteIndex < Values.Length)
                Values[column.AbsoluteIndex] = value;
            UpdateView();
        }

        public string GetDisplayText(int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < Values.Length ? Values[columnIndex]?.ToString() ?? string.Empty : string.Empty;
        }

        public string GetDisplayText(string fieldName)
        {
            var column = TreeList.Columns[fieldName];
            return column == null ? GetDisplayText(0) : GetDisplayText(column);
        }

        public string GetDisplayText(TreeListColumn column)
        {
            return GetDisplayText(column.AbsoluteIndex);
        }

        internal void UpdateView()
        {
            TreeList.UpdateView(this);
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly TreeList tree;
        private readonly TreeNodeCollection views;
        private readonly List<TreeListNode> nodes = new List<TreeListNode>();

        internal TreeListNodes(TreeList tree, TreeNodeCollection views)
        {
            this.tree = tree;
            this.views = views;
        }

        public int Count => nodes.Count;

        public TreeListNode this[int index] => nodes[index];

        internal TreeListNode Add(object[] values, object dataObject)
        {
            var node = new TreeListNode(tree, values, dataObject);
            nodes.Add(node);
            views.Add(node.View);
            node.UpdateView();
            tree.OnNodeChanged(node, NodeChangeTypeEnum.Add);
            return node;
        }

        public void Clear()
        {
            nodes.Clear();
            views.Clear();
        }

        /// <summary>
        /// These nodes and all below them, depth first.
        /// </summary>
        internal IEnumerable<TreeListNode> All()
        {
            foreach (var node in nodes)
            {
                yield return node;
                foreach (var child in node.Nodes.All())
                    yield return child;
            }
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
