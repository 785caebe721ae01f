// Stands in for the DevExpress WinForms controls, which no registry serves here: the grid
// (XtraGrid). GridControl is a WinForms DataGridView in virtual mode that shows the rows of its
// data source through its GridView; the view's format conditions and style, height, draw and
// preview events are applied and raised as the grid paints. Its auto filter row is a text box
// below each column header; a row shows while its cells hold the text typed there.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// The view owns the columns, options, format conditions and events, and the control reads from
    /// it while painting: cell values, each cell's appearance (format conditions first, then
    /// RowCellStyle), row heights and previews. Setting an OptionsView flag raises its Changed
    /// event, which calls the control's ApplyOptions to rebuild the filter boxes or reset row
    /// heights. Row handles are simply positions in the list of rows currently shown.
    /// </summary>
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    /// <summary>
    /// Colours the rows (or the cells of Column) for which the condition holds. An expression is
    /// one or more "[Field] == 'value'" clauses joined by OR.
    /// </summary>
    public class StyleFormatCondition
    {
        private static readonly Regex Clause = new Regex(@"^\s*\[(?<field>[^\]]+)\]\s*==\s*'(?<value>(?:[^']|'')*)'\s*$");

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ApplyToRow { get; set; }
        public GridColumn Column { get; set; }
        public FormatConditionEnum Condition { get; set; }
        public string Expression { get; set; }

        /// <summary>
        /// The field and value of each clause of the expression they were read from; the grid
        /// asks for every cell it paints, so an expression is read once.
        /// </summary>
        private List<KeyValuePair<string, string>> clauses;
        private string clausesOf;

        internal bool Matches(Func<string, object> fieldValue)
        {
            // Only Expression conditions can match in this stub, and the other operators, such as
            // Equal and Between, always give false. DevExpress instead compares the cell with the
            // condition's values and reads the full criteria language. Here an expression is just
            // equality clauses joined by OR, compared as ordinal text, and clauses that do not fit
            // the pattern are silently dropped.
            if (Condition != FormatConditionEnum.Expression || string.IsNullOrEmpty(Expression))
                return false;
            if (clausesOf != Expression)
            {
                clauses = new List<KeyValuePair<string, string>>();
                foreach (var part in Regex.Split(Expression, @"\s+OR\s+", RegexOptions.IgnoreCase))
                {
                    var match = Clause.Match(part);
                    if (match.Success)
                        clauses.Add(new KeyValuePair<string, string>(match.Groups["field"].Value, match.Groups["value"].Value.Replace("''", "'")));
                }
                clausesOf = Expression;
            }
            foreach (var clause in clauses)
            {
                if (string.Equals(Convert.ToString(fieldValue(clause.Key)), clause.Value, StringComparison.Ordinal))
                    return true;
            }
            return false;
        }
    }

    public class StyleFormatConditionCollection : List<StyleFormatCondition> { }

    /// <summary>
    /// The grid control: rows come from DataSource (a list), columns and events from MainView.
    /// </summary>
    public class GridControl : DataGridView
    {
        private GridView mainView;
        private IList rows = new object[0];
        private object dataSource;
        private readonly List<TextBox> filterBoxes = new List<TextBox>();

        public GridControl()
        {
            VirtualMode = true;
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AutoGenerateColumns = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
            CellBorderStyle = DataGridViewCellBorderStyle.None;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            MainView = new GridView();
        }

        public GridView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                value.GridControl = this;
                SyncColumns();
            }
        }

        /// <summary>
        /// A list whose items are the rows; each column shows the item's property named by its
        /// FieldName.
        /// </summary>
        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                RefreshDataSource();
            }
        }

        internal IList Rows2 => rows;

        /// <summary>
        /// Shows the data source's current rows, once the grid has columns.
        /// </summary>
        public void RefreshDataSource()
        {
            rows = dataSource as IList ?? (dataSource is IListSource source ? source.GetList() : new object[0]);
            var filters = filterBoxes.Where(b => b.Text.Length > 0).ToList();
            if (filters.Count > 0)
                rows = rows.Cast<object>().Where(row => filters.All(b => CellText(row, (GridColumn)b.Tag).IndexOf(b.Text, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
            // Rows wait for columns: Mono's grid throws when rows are added to one with none.
            if (RowCount != rows.Count && ColumnCount > 0)
                RowCount = rows.Count;
            Invalidate();
        }

        /// <summary>
        /// Makes the grid's columns those of the view that are visible, in their visible order.
        /// When they are already (a resize), the rows keep their selection and scroll position;
        /// else the current row stays current.
        /// </summary>
        internal void SyncColumns()
        {
            var visible = mainView?.Columns.FindAll(c => c.Visible);
            visible?.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            if (visible != null && Columns.Count > 0 && Columns.Cast<DataGridViewColumn>().Select(c => c.Tag).SequenceEqual(visible))
                return;
            var current = CurrentCell?.RowIndex ?? -1;
            Columns.Clear();
            if (mainView == null)
                return;
            foreach (var column in visible)
            {
                // Every column is made NotSortable here. In DevExpress, clicking a column header
                // sorts by that column by default.
                var view = new DataGridViewTextBoxColumn { HeaderText = column.Caption ?? column.FieldName, Name = column.FieldName, Tag = column, SortMode = DataGridViewColumnSortMode.NotSortable };
                if (column.Width > 0)
                    view.Width = column.Width;
                view.DefaultCellStyle.Format = column.DisplayFormat.FormatString;
                Columns.Add(view);
            }
            if (Columns.Count > 0)
                Columns[Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ShowFilterRow(mainView.OptionsView.ShowAutoFilterRow);
            MakeCurrent(current);
        }

        /// <summary>
        /// Makes the row current again after its cells were made anew.
        /// </summary>
        private void MakeCurrent(int row)
        {
            if (row >= 0 && row < RowCount && Columns.Count > 0)
                CurrentCell = this[0, row];
        }

        private string CellText(object row, GridColumn column)
        {
            var value = TypeDescriptor.GetProperties(row)[column.FieldName]?.GetValue(row);
            return value is IFormattable formattable ? formattable.ToString(column.DisplayFormat.FormatString, null) : Convert.ToString(value);
        }

        /// <summary>
        /// Shows the view's filter row and previews as its options say; a row with a preview is
        /// three lines high.
        /// </summary>
        internal void ApplyOptions()
        {
            if (mainView.OptionsView.ShowAutoFilterRow != filterBoxes.Count > 0)
                ShowFilterRow(mainView.OptionsView.ShowAutoFilterRow);
            var height = mainView.OptionsView.ShowPreview ? 3 * Font.Height + 8 : Font.Height + 9;
            if (RowTemplate.Height != height)
            {
                RowTemplate.Height = height;
                var count = RowCount;
                var current = CurrentCell?.RowIndex ?? -1;
                RowCount = 0;
                RowCount = count;
                MakeCurrent(current);
            }
        }

        /// <summary>
        /// Shows or hides the auto filter row; hiding it shows every row again.
        /// </summary>
        internal void ShowFilterRow(bool show)
        {
            filterBoxes.ForEach(b => b.Dispose());
            filterBoxes.Clear();
            ColumnHeadersHeightSizeMode = show ? DataGridViewColumnHeadersHeightSizeMode.DisableResizing : DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            if (show)
            {
                ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                ColumnHeadersHeight = 3 * Font.Height + 16;
                foreach (DataGridViewColumn column in Columns)
                {
                    var box = new TextBox { Tag = column.Tag, BorderStyle = BorderStyle.FixedSingle };
                    box.TextChanged += (s, e) => RefreshDataSource();
                    filterBoxes.Add(box);
                    Controls.Add(box);
                }
                PlaceFilterRow();
            }
            RefreshDataSource();
        }

        private void PlaceFilterRow()
        {
            for (var i = 0; i < filterBoxes.Count; i++)
            {
                var cell = GetColumnDisplayRectangle(i, false);
                filterBoxes[i].Bounds = new Rectangle(cell.X, ColumnHeadersHeight - Font.Height - 8, cell.Width, Font.Height + 8);
                filterBoxes[i].Visible = cell.Width > 0;
            }
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            PlaceFilterRow();
        }

        /// <summary>
        /// A right click on a selected row keeps the selection, as the real grid does; Mono's
        /// grid would select the clicked row alone.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            var row = HitTest(e.X, e.Y).RowIndex;
            if (e.Button == MouseButtons.Right && row >= 0 && Rows[row].Selected)
                return;
            base.OnMouseDown(e);
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            PlaceFilterRow();
        }

        internal GridColumn ColumnAt(int index)
        {
            return index >= 0 && index < Columns.Count ? Columns[index].Tag as GridColumn : null;
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            e.Value = mainView.GetRowCellValue(e.RowIndex, ColumnAt(e.ColumnIndex));
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            var column = ColumnAt(e.ColumnIndex);
            if (column == null || e.RowIndex < 0)
                return;
            var appearance = mainView.GetRowCellAppearance(e.RowIndex, column);
            if (appearance.Options.UseForeColor || !appearance.ForeColor.IsEmpty)
                e.CellStyle.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseBackColor || !appearance.BackColor.IsEmpty)
                e.CellStyle.BackColor = appearance.BackColor;
            e.CellStyle.Font = appearance.Font;
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            var column = ColumnAt(e.ColumnIndex);
            if (column == null || e.RowIndex < 0)
                return;
            var selected = (e.State & DataGridViewElementStates.Selected) != 0;
            var appearance = new AppearanceObject
            {
                ForeColor = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                BackColor = selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor,
                Font = e.CellStyle.Font
            };
            var args = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, appearance, e.RowIndex, column, e.Value, Convert.ToString(e.FormattedValue));
            mainView.RaiseCustomDrawCell(args);
            e.Handled = args.Handled;
        }

        protected override void OnRowHeightInfoNeeded(DataGridViewRowHeightInfoNeededEventArgs e)
        {
            base.OnRowHeightInfoNeeded(e);
            e.Height = mainView.RaiseCalcRowHeight(e.RowIndex, e.Height);
        }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            if (mainView.OptionsView.ShowPreview)
                mainView.DrawPreview(e.Graphics, e.RowBounds, e.RowIndex, e.InheritedRowStyle.Font);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            PlaceFilterRow();
            mainView?.RaiseLayout();
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class FormatInfo
    {
        public string FormatString { get; set; }
    }

    public class GridColumn
    {
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string fieldName] => Find(c => c.FieldName == fieldName);
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseViewInfo { }

    public abstract class BaseView : Component
    {
        public abstract BaseViewInfo GetViewInfo();

        /// <summary>
        /// Lays the view out again and raises Layout.
        /// </summary>
        public abstract void LayoutChanged();
    }

    public abstract class ColumnView : BaseView
    {
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
    }

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
        {
            Graphics = graphics;
            Bounds = bounds;
            Appearance = appearance;
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        private bool showAutoFilterRow;

        internal event Action Changed;

        private bool showPreview;

        /// <summary>
        /// RowAutoHeight is only stored in this stub and nothing reads it. In DevExpress it makes
        /// rows grow to fit their cell contents.
        /// </summary>
        public bool RowAutoHeight { get; set; }

        public bool ShowPreview
        {
            get { return showPreview; }
            set
            {
                showPreview = value;
                Changed?.Invoke();
            }
        }

        public bool ShowAutoFilterRow
        {
            get { return showAutoFilterRow; }
            set
            {
                showAutoFilterRow = value;
                Changed?.Invoke();
            }
        }
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowObjectCustomDrawEventArgs : EventArgs
    {
        public RowObjectCustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, int rowHandle)
        {
            Graphics = graphics;
            Bounds = bounds;
            Appearance = appearance;
            RowHandle = rowHandle;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
    }

    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    public class RowHeightEventArgs : EventArgs
    {
        public RowHeightEventArgs(int rowHandle, int rowHeight)
        {
            RowHandle = rowHandle;
            RowHeight = rowHeight;
        }

        public int RowHandle { get; }
        public int RowHeight { get; set; }
    }

    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);

    public class CalcPreviewTextEventArgs : EventArgs
    {
        public CalcPreviewTextEventArgs(int rowHandle, object row, string previewText)
        {
            RowHandle = rowHandle;
            Row = row;
            PreviewText = previewText;
        }

        public int RowHandle { get; }
        public object Row { get; }
        public string PreviewText { get; set; }
    }

    public delegate void CalcPreviewTextEventHandler(object sender, CalcPreviewTextEventArgs e);

    /// <summary>
    /// The rows-and-columns view of a grid control.
    /// </summary>
    public class GridView : ColumnView
    {
        private readonly GridViewInfo viewInfo = new GridViewInfo();

        public GridView()
        {
            OptionsView.Changed += () => GridControl?.ApplyOptions();
        }

        public GridControl GridControl { get; internal set; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();
        public string PreviewFieldName { get; set; }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowObjectCustomDrawEventHandler CustomDrawRowPreview;
        public event RowHeightEventHandler CalcRowHeight;
        public event CalcPreviewTextEventHandler CalcPreviewText;
        public event EventHandler Layout;

        public int RowCount => GridControl?.Rows2.Count ?? 0;

        public object GetRow(int rowHandle)
        {
            var rows = GridControl?.Rows2;
            return rows != null && rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var row = GetRow(rowHandle);
            if (row == null || string.IsNullOrEmpty(fieldName))
                return null;
            return TypeDescriptor.GetProperties(row)[fieldName]?.GetValue(row);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        public override BaseViewInfo GetViewInfo()
        {
            if (GridControl != null)
                viewInfo.PaintAppearance.Row.Font = GridControl.DefaultCellStyle.Font ?? GridControl.Font;
            return viewInfo;
        }

        public override void LayoutChanged()
        {
            GridControl?.SyncColumns();
            GridControl?.Invalidate();
            RaiseLayout();
        }

        internal void RaiseLayout()
        {
            Layout?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The format conditions that hold for the row, then RowCellStyle, decide the cell's look.
        /// </summary>
        internal AppearanceObject GetRowCellAppearance(int rowHandle, GridColumn column)
        {
            var appearance = new AppearanceObject { Font = viewInfo.PaintAppearance.Row.Font };
            foreach (var condition in FormatConditions)
            {
                if ((condition.ApplyToRow || condition.Column == column) && condition.Matches(f => GetRowCellValue(rowHandle, f)))
                {
                    // Only the fore and back colours are taken from a matching condition here.
                    // DevExpress also applies the condition appearance's font and other settings.
                    if (condition.Appearance.Options.UseForeColor) appearance.ForeColor = condition.Appearance.ForeColor;
                    if (condition.Appearance.Options.UseBackColor) appearance.BackColor = condition.Appearance.BackColor;
                }
            }
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, column, appearance));
            return appearance;
        }

        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs args)
        {
            CustomDrawCell?.Invoke(this, args);
        }

        internal int RaiseCalcRowHeight(int rowHandle, int height)
        {
            var args = new RowHeightEventArgs(rowHandle, height);
            CalcRowHeight?.Invoke(this, args);
            return args.RowHeight;
        }

        /// <summary>
        /// Draws the row's preview text in the lower part of its bounds, below the cells.
        /// </summary>
        internal void DrawPreview(Graphics graphics, Rectangle rowBounds, int rowHandle, Font font)
        {
            var text = new CalcPreviewTextEventArgs(rowHandle, GetRow(rowHandle), Convert.ToString(GetRowCellValue(rowHandle, PreviewFieldName)));
            CalcPreviewText?.Invoke(this, text);
            var lineHeight = (font ?? Control.DefaultFont).Height + 4;
            var bounds = new Rectangle(rowBounds.X, rowBounds.Bottom - Math.Max(0, rowBounds.Height - lineHeight), rowBounds.Width, Math.Max(0, rowBounds.Height - lineHeight));
            if (bounds.Height <= 0)
                return;
            var args = new RowObjectCustomDrawEventArgs(graphics, bounds, new AppearanceObject { Font = font, ForeColor = SystemColors.GrayText }, rowHandle);
            CustomDrawRowPreview?.Invoke(this, args);
            if (!args.Handled)
                TextRenderer.DrawText(graphics, text.PreviewText, args.Appearance.Font, bounds, args.Appearance.ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.Left);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class GridViewInfo : BaseViewInfo
    {
        public GridViewAppearances PaintAppearance { get; } = new GridViewAppearances();
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>
    /// Named by a using directive only.
    /// </summary>
    public class LayoutView : DevExpress.XtraGrid.Views.Base.ColumnView
    {
        public override DevExpress.XtraGrid.Views.Base.BaseViewInfo GetViewInfo() => new DevExpress.XtraGrid.Views.Base.BaseViewInfo();

        /// <summary>
        /// LayoutChanged does nothing in this stub, and GetViewInfo returns a new empty object on
        /// every call. In DevExpress, LayoutChanged recalculates and repaints the view.
        /// </summary>
        public override void LayoutChanged() { }
    }
}
