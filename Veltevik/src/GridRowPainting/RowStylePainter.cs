/*
 * Attaches handlers for a DevExpress GridView's cell style, cell drawing, preview drawing, row
 * height, preview text and layout events, and keeps the font, string format and auto-height state
 * they use. The constructor subscribes the handlers and then runs the layout handler once, so this
 * state is ready before the first paint. Each layout pass rebuilds the state and calls
 * LayoutChanged, which may raise Layout again; a flag blocks that re-entry.
 */
using DevExpress.Utils;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Veltevik.LogViewer.Settings;
using Veltevik.LogViewer.Settings.Sets;
using ColorSet = Veltevik.LogViewer.Settings.Sets.ColorSet;

namespace GridRowPainting
{
    /// <summary>
    /// Sets equal row heights and paints multi-colored grid text.</summary>
    internal sealed partial class RowStylePainter
    {
        #region - Constants -

        private StringFormat stringFormat;
        private Font font;
        private string lastText;
        private int lastRowHandle;
        private int lastLength;

        private const int PartialTextLength = 1000;
        private const int MaxTextLength = 3000;

        #endregion

        /// <summary>
        /// Runs once for the type and sets a static limit that every MultiColorDrawStringParams
        /// user shares, not only this painter.
        /// </summary>
        static RowStylePainter()
        {
            MultiColorDrawStringParams.MaxTextLength = MaxTextLength;
        }

        #region - Data -

        private readonly GridView view;
        private readonly GridRowStyleSource styleSource;
        /// <summary>
        /// Stays -1 until auto height is first seen on; turning auto height off later keeps the
        /// last computed value.
        /// </summary>
        private int rowHeight = -1;
        private ColorSet colorSet = null;
        private bool isUpdatingLayout = false;
        private bool autoHeight = false;
        private List<GridColumn> columns = null;
        private GridColumn previewColumn = null;
        #endregion

        public RowStylePainter(GridView e, GridRowStyleSource i, ColorSet x)
        {
            ColorSet = x;
            styleSource = i;
            view = e;

            // Events.
            e.CustomDrawCell += OnCustomDrawCell;
            e.RowCellStyle += OnRowCellStyle;
            e.CustomDrawRowPreview += OnCustomDrawRowPreview;
            e.CalcRowHeight += OnCalcRowHeight;
            e.CalcPreviewText += OnCalcPreviewText;
            e.Layout += OnLayout;

            // Init.
            OnLayout(null, null);
        }

        private void OnLayout(object e, EventArgs i)
        {
            if (isUpdatingLayout)
            {
                return;
            }

            AppearanceObject x = ((GridViewInfo)view.GetViewInfo()).PaintAppearance.Row;
            // Turning wrapping off before GetStringFormat makes the cached format draw single-line
            // text.
            x.TextOptions.WordWrap = WordWrap.NoWrap;
            stringFormat = x.TextOptions.GetStringFormat();
            font = x.Font;

            if (view.OptionsView.RowAutoHeight)
            {
                Size y = TextRenderer.MeasureText("M", font);
                // A text height of 16 pixels gives 16 + 16 / 2 = 24; integer division drops the
                // half, so a height of 15 gives 22.
                rowHeight = y.Height + y.Height / 2;
                autoHeight = true;
            }
            else
            {
                autoHeight = false;
            }

            RefreshColumns();

            // The flag is set only around LayoutChanged, so a Layout event raised inside that call
            // returns at the guard above. The finally block clears the flag even if the call
            // throws.
            isUpdatingLayout = true;
            try
            {
                view.LayoutChanged();
            }
            finally
            {
                isUpdatingLayout = false;
            }
        }

        private void OnCalcPreviewText(object e, CalcPreviewTextEventArgs i)
        {
            i.PreviewText = FormatPreviewText(i.PreviewText);
        }
    }
}
