using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils.Paint;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Veltevik.LogViewer.Common;
using ColorSet = Veltevik.LogViewer.Settings.Sets.ColorSet;

namespace GridRowPainting
{
    /// <summary>
    /// The painting half of RowStylePainter.</summary>
    internal sealed partial class RowStylePainter
    {
        /// <summary>
        /// The colours the painter uses; setting them repaints the grid.</summary>
        public ColorSet ColorSet
        {
            get { return colorSet; }
            set
            {
                colorSet = value;
                view?.GridControl?.Invalidate();
            }
        }

        /// <summary>
        /// The preview shows the first line of the text, cut at PartialTextLength characters.</summary>
        private string FormatPreviewText(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            var end = text.IndexOfAny(new[] { '\r', '\n' });
            var line = end < 0 ? text : text.Substring(0, end);
            return line.Length > PartialTextLength ? line.Substring(0, PartialTextLength) + "..." : line;
        }

        /// <summary>
        /// Takes the view's visible columns, and the preview column, again.</summary>
        private void RefreshColumns()
        {
            columns = view.Columns.FindAll(c => c.Visible);
            columns.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            previewColumn = view.Columns[view.PreviewFieldName ?? string.Empty];
        }

        /// <summary>
        /// Every row is as high as the layout made it, so the rows stay equal.</summary>
        private void OnCalcRowHeight(object sender, RowHeightEventArgs e)
        {
            if (autoHeight && rowHeight > 0)
            {
                e.RowHeight = rowHeight;
            }
        }

        /// <summary>
        /// Cells keep the layout's font, so no row grows taller than the others.</summary>
        private void OnRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            e.Appearance.Font = font;
        }

        /// <summary>
        /// Paints the cell's first line, cut at MaxTextLength characters, with the parts that a
        /// highlight matches in the highlight's colours.</summary>
        private void OnCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            var text = e.DisplayText ?? string.Empty;
            if (e.RowHandle != lastRowHandle || !ReferenceEquals(text, lastText))
            {
                lastRowHandle = e.RowHandle;
                lastText = text;
                var end = text.IndexOfAny(new[] { '\r', '\n' });
                lastLength = Math.Min(end < 0 ? text.Length : end, MultiColorDrawStringParams.MaxTextLength);
            }
            var shown = text.Substring(0, lastLength);
            var ranges = FindHighlights(shown, styleSource.Highlights);

            using (var back = new SolidBrush(e.Appearance.BackColor.IsEmpty ? SystemColors.Window : e.Appearance.BackColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }
            var flags = TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;
            var x = e.Bounds.X + 2;
            var at = 0;
            foreach (var range in ranges)
            {
                x = DrawPart(e, shown.Substring(at, range.Item1 - at), x, e.Appearance.ForeColor, Color.Empty, flags);
                x = DrawPart(e, shown.Substring(range.Item1, range.Item2), x, Color.FromArgb(range.Item3.ForeColorArgb), Color.FromArgb(range.Item3.BackColorArgb), flags);
                at = range.Item1 + range.Item2;
            }
            DrawPart(e, shown.Substring(at), x, e.Appearance.ForeColor, Color.Empty, flags);
            e.Handled = true;
        }

        private int DrawPart(RowCellCustomDrawEventArgs e, string part, int x, Color fore, Color back, TextFormatFlags flags)
        {
            if (part.Length == 0 || x >= e.Bounds.Right)
            {
                return x;
            }
            var width = TextRenderer.MeasureText(e.Graphics, part, e.Appearance.Font, e.Bounds.Size, flags).Width;
            var bounds = new Rectangle(x, e.Bounds.Y, Math.Min(width, e.Bounds.Right - x), e.Bounds.Height);
            if (!back.IsEmpty)
            {
                using (var brush = new SolidBrush(back))
                {
                    e.Graphics.FillRectangle(brush, bounds);
                }
            }
            TextRenderer.DrawText(e.Graphics, part, e.Appearance.Font, bounds, fore.IsEmpty ? SystemColors.WindowText : fore, flags | TextFormatFlags.EndEllipsis);
            return x + width;
        }

        /// <summary>
        /// The parts of the text the highlights match, as start, length and highlight, in order
        /// and without overlaps; an earlier highlight wins an overlap.</summary>
        internal static List<Tuple<int, int, SearchHighlightCriteria>> FindHighlights(string text, IEnumerable<SearchHighlightCriteria> highlights)
        {
            var found = new List<Tuple<int, int, SearchHighlightCriteria>>();
            foreach (var criteria in highlights)
            {
                if (string.IsNullOrEmpty(criteria.Text))
                {
                    continue;
                }
                var pattern = criteria.IsRegex ? criteria.Text : Regex.Escape(criteria.Text);
                if (criteria.FindWholeWord)
                {
                    pattern = @"\b" + pattern + @"\b";
                }
                var options = criteria.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase;
                foreach (Match match in Regex.Matches(text, pattern, options))
                {
                    if (match.Length > 0 && !found.Exists(f => match.Index < f.Item1 + f.Item2 && f.Item1 < match.Index + match.Length))
                    {
                        found.Add(Tuple.Create(match.Index, match.Length, criteria));
                    }
                }
            }
            found.Sort((a, b) => a.Item1.CompareTo(b.Item1));
            return found;
        }

        /// <summary>
        /// The preview is drawn in the colour set's Info text colour.</summary>
        private void OnCustomDrawRowPreview(object sender, RowObjectCustomDrawEventArgs e)
        {
            if (colorSet != null)
            {
                e.Appearance.ForeColor = colorSet.Info.ForeColor;
            }
        }
    }
}
