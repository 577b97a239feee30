/*
 * Paints DataGridView cells whose formatted text starts with a splitter string as side-by-side
 * parts, each drawn by its own inner style. Redraw visits every grid row and splits the matching
 * cell text. It sizes the parts by the styles' weights and hands each part's rectangle and text to
 * its style, which fills the part and draws the text centred. The last split segment is not a
 * part: it is the optional separator text drawn at the part boundaries. Fonts and brushes must be
 * set before Redraw runs, for example by CopyFromGrid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CallaLor
{
    public class DividedCellFormaterInnerCellStyle
    {
        protected StringFormat stringFormat = null; 
        
        public DividedCellFormaterInnerCellStyle()
        {
            Weight = 1;
            stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
        }
        public Font PartFont { get; set; }
        public Brush BackBrush { get; set; }
        public Brush ForeBrush { get; set; }
        public Brush SelectionBackBrush { get; set; }
        public Brush SelectionForeBrush { get; set; }
        public double Weight { get; set; }
        public bool IsBoolType { get; set; }

        /// <summary>
        /// Picks the selection brushes when the row is selected, then fills the part and draws data
        /// centred on top.
        /// </summary>
        virtual public void Redraw(Graphics g, bool isSelected, RectangleF rect, string data)
        {
            
            Brush backBrush = this.BackBrush;
            Brush foreBrush = this.ForeBrush;
            if (isSelected)
            {
                backBrush = this.SelectionBackBrush;
                foreBrush = this.SelectionForeBrush;
            }
            g.FillRectangle(backBrush, rect);
            g.DrawString(data, PartFont, foreBrush, rect, stringFormat);
        }
    }
    /// <summary>
    /// Draws a dot instead of text. "on" uses ForeBrush and "off" uses OppositeForeBrush, and
    /// neither switches to the selection fore brush. Any other value leaves only the filled
    /// background.
    /// </summary>
    public class DividedCellFormaterInnerCellStyleBool : DividedCellFormaterInnerCellStyle
    {
        public Brush OppositeForeBrush { get; set; }
        override public void Redraw(Graphics g, bool isSelected, RectangleF rect, string data)
        {
            Brush backBrush = this.BackBrush;
            if (isSelected)
            {
                backBrush = this.SelectionBackBrush;
            }
            g.FillRectangle(backBrush, rect);
            switch (data)
            {
                case "on":
                    g.DrawString("•", PartFont, ForeBrush, rect, stringFormat);
                    break;
                case "off":
                    g.DrawString("•", PartFont, OppositeForeBrush, rect, stringFormat);
                    break;
            }
        }

    }

    public class DividedCellFormater
    {
        private readonly StringFormat stringFormat = null;
        /// <summary>
        /// The splitter may be longer than one character, since the prefix test uses its length.
        /// </summary>
        public string DivideColumnSpliter = "#";
        public DividedCellFormater(int columnIndex, int counts)
        {
            ColumnIndex = columnIndex;
            Styles = new DividedCellFormaterInnerCellStyle[counts];
            for (int i = 0; i < Styles.Length; i++)
            {
                Styles[i] = new DividedCellFormaterInnerCellStyle();
            }
            stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
        }
        /// <summary>
        /// Builds a formatter for another column with the prototype's part count. CopyStyleTo
        /// copies only the outer values and the first style's values, so weights stay 1 and every
        /// style is plain. Brushes and fonts are shared objects.
        /// </summary>
        public DividedCellFormater(int columnIndex, DividedCellFormater prototype)
        {
            ColumnIndex = columnIndex;
            Styles = new DividedCellFormaterInnerCellStyle[prototype.Styles.Length];
            for (int i = 0; i < Styles.Length; i++)
            {
                Styles[i] = new DividedCellFormaterInnerCellStyle();
            }
            stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            prototype.CopyStyleTo(this);
        }

        public int ColumnIndex { get; private set; }
        public DividedCellFormaterInnerCellStyle[] Styles { get; private set; }
        public Font CellFont { get; set; }
        public Brush BackBrush { get; set; }
        public Brush ForeBrush { get; set; }
        public Brush SelectionBackBrush { get; set; }
        public Brush SelectionForeBrush { get; set; }
        /// <summary>
        /// Bounds for the drawn width. With both left at 0, the parts get no width.
        /// </summary>
        public int MinimumWidth { get; set; }
        public int MaximumWidth { get; set; }
        public Font PartsFont
        {
            set
            {
                for (int i = 0; i < Styles.Length; i++)
                {
                    Styles[i].PartFont = value;
                }
            }
        }
        public Brush PartsBackBrush
        {
            set
            {
                for (int i = 0; i < Styles.Length; i++)
                {
                    Styles[i].BackBrush = value;
                }
            }
        }
        public Brush PartsForeBrush
        {
            set
            {
                for (int i = 0; i < Styles.Length; i++)
                {
                    Styles[i].ForeBrush = value;
                }
            }
        }
        public Brush PartsSelectionBackBrush
        {
            set
            {
                for (int i = 0; i < Styles.Length; i++)
                {
                    Styles[i].SelectionBackBrush = value;
                }
            }
        }
        public Brush PartsSelectionForeBrush
        {
            set
            {
                for (int i = 0; i < Styles.Length; i++)
                {
                    Styles[i].SelectionForeBrush = value;
                }
            }
        }
        public bool HasSeparator { get; set; }

        public void Redraw(DataGridView dataGridView, Graphics g)
        {
            GraphicsState state = g.Save();
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                string all = dataGridView.Rows[i].Cells[ColumnIndex].FormattedValue as string;
                // Only text longer than three characters that begins with the splitter is painted
                // here; other cells are left untouched.
                if (all.Length > 3 && all.Substring(0, DivideColumnSpliter.Length) == DivideColumnSpliter)
                {
                    // RemoveEmptyEntries drops the empty piece before the leading splitter.
                    // "#on#off#|" gives "on", "off" and "|", which is two parts plus the separator
                    // text.
                    string[] datas = all.Split(new string[] { DivideColumnSpliter }, StringSplitOptions.RemoveEmptyEntries);
                    // The first rectangle is only the visible piece of the cell and serves as the
                    // clip. The second is the whole cell and places the parts.
                    Rectangle rect = dataGridView.GetCellDisplayRectangle(ColumnIndex, i, true);
                    Rectangle re = dataGridView.GetCellDisplayRectangle(ColumnIndex, i, false);
                    // One pixel comes off width and height. The width is then capped at
                    // MaximumWidth and raised to MinimumWidth, and the minimum wins if the two
                    // conflict. For a 121-pixel cell with bounds 50 and 200, the parts span 120
                    // pixels.
                    re = new Rectangle(re.X, re.Y, Math.Max(Math.Min((re.Width - 1), MaximumWidth), MinimumWidth), re.Height - 1);
                    // Clipping to the cell's visible area keeps a partly scrolled cell from
                    // painting over its neighbours. The clip is restored after the last row.
                    g.SetClip(rect);
                    int[] widths = GetNormalizedWidth(re.Width);

                    if (dataGridView.Rows[i].Selected)
                    {
                        g.FillRectangle(SelectionBackBrush, re);
                    }
                    else
                    {
                        g.FillRectangle(BackBrush, re);
                    }

                    int x = re.X;
                    // The final segment is skipped because it is the separator text. Parts and
                    // Styles are matched by index, so the text must not hold more parts than there
                    // are styles.
                    for (int j = 0; j < datas.Length - 1; j++)
                    {
                        RectangleF rf = new RectangleF(x, re.Y, widths[j], re.Height);
                        this.Styles[j].Redraw(g, dataGridView.Rows[i].Selected, rf, datas[j]);

                        x += widths[j];
                    }
                    if (HasSeparator)
                        RedrawSeparator(g, dataGridView.Rows[i].Selected, re, widths, datas[datas.Length - 1]);

                }
            }
            g.Restore(state);
            
        }
        /// <summary>
        /// Draws a 3-pixel-wide separator at each boundary between styles, starting after the first
        /// part. With widths 33, 33 and 33 from X 0, separators sit at 33 and 66. Their count
        /// follows Styles, not the number of parts in the text.
        /// </summary>
        private void RedrawSeparator(Graphics g, bool isSelected, Rectangle rect, int[] width, string separator)
        {
            Brush fore = this.ForeBrush;
            if (isSelected)
            {
                fore = this.SelectionForeBrush;
            }
            int x = rect.X + width[0];
            for (int i = 1; i < width.Length; i++)
            {
                RectangleF rf = new RectangleF(x, rect.Y, 3, rect.Height);
                g.DrawString(separator, CellFont, fore, rf, stringFormat);
                x += width[i];
            }
        }
        /// <summary>
        /// Shares the width among the styles by weight and truncates each share. Width 100 with
        /// three weights of 1 gives 33 each, leaving one pixel at the right that shows only the
        /// cell background.
        /// </summary>
        private int[] GetNormalizedWidth(int width)
        {
            double weight = 0;
            for (int i = 0; i < Styles.Length; i++)
            {
                weight += Styles[i].Weight;
            }
            int[] widths = new int[Styles.Length];
            for (int i = 0; i < Styles.Length; i++)
            {
                widths[i] = (int)(width * Styles[i].Weight / weight);
            }
            return widths;
        }
        /// <summary>
        /// Only Styles[0] is read for part values, and the Parts setters write them into every
        /// style of formater.
        /// </summary>
        public void CopyStyleTo(DividedCellFormater formater)
        {
            formater.BackBrush = this.BackBrush;
            formater.CellFont = this.CellFont;
            formater.ForeBrush = ForeBrush;
            formater.SelectionBackBrush = this.SelectionBackBrush;
            formater.SelectionForeBrush = SelectionForeBrush;
            formater.HasSeparator = this.HasSeparator;
            formater.MaximumWidth = this.MaximumWidth;
            formater.MinimumWidth = this.MinimumWidth;
            formater.PartsBackBrush = this.Styles[0].BackBrush;
            formater.PartsFont = this.Styles[0].PartFont;
            formater.PartsForeBrush = this.Styles[0].ForeBrush;
            formater.PartsSelectionBackBrush = this.Styles[0].SelectionBackBrush;
            formater.PartsSelectionForeBrush = this.Styles[0].SelectionForeBrush;
        }
        /// <summary>
        /// Makes new solid brushes from the grid's default cell colours, and takes its font. Every
        /// part then gets the same brushes and font, so parts look like ordinary cells in normal
        /// and selected rows.
        /// </summary>
        public void CopyFromGrid(DataGridView view)
        {
            BackBrush = new SolidBrush(view.DefaultCellStyle.BackColor);
            CellFont = view.DefaultCellStyle.Font;
            ForeBrush = new SolidBrush(view.DefaultCellStyle.ForeColor);
            SelectionBackBrush = new SolidBrush(view.DefaultCellStyle.SelectionBackColor);
            SelectionForeBrush = new SolidBrush(view.DefaultCellStyle.SelectionForeColor);

            PartsBackBrush = this.BackBrush;
            PartsFont = CellFont;
            PartsForeBrush = ForeBrush;
            PartsSelectionBackBrush = SelectionBackBrush;
            PartsSelectionForeBrush = SelectionForeBrush;
        }
    }
}
