// Stands in for DevExpress XtraPrinting: the print preview of a grid is a plain window showing the page.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraPrinting
{
    public class PrintingSystem : Component { }

    public class PageHeaderArea { public List<string> Content { get; } = new List<string>(); }

    public class PageHeaderFooter
    {
        /// <summary>
        /// The footer argument is dropped here, unlike DevExpress, which keeps it as the page
        /// footer.
        /// </summary>
        public PageHeaderFooter(PageHeaderArea header, object footer) { Header = header; }
        public PageHeaderArea Header { get; }
    }

    public class PrintableComponentLink
    {
        public GridControl Component { get; set; }
        public object PageHeaderFooter { get; set; }
        public PrintingSystem PrintingSystem { get; set; }
        public List<Image> Images { get; } = new List<Image>();
        public Margins Margins { get; } = new Margins(100, 100, 100, 100);
        public string RtfReportHeader { get; set; }

        // The page: the header area in the top margin, the title, then the grid's shown columns, its rows as shown and its footer sums.
        public void ShowPreview()
        {
            var view = (GridView)Component.MainView;
            var cols = view.VisibleColumns.ToList();
            var lines = new List<string[]> { cols.Select(c => c.FieldName).ToArray() };
            lines.AddRange(view.Rows.Select(r => cols.Select(c => c.Text(r[c.FieldName])).ToArray()));
            bool footer = view.OptionsView.ShowFooter && cols.Any(c => view.Summary(c) != null);
            if (footer) lines.Add(cols.Select(c => view.Summary(c)).ToArray());
            var font = new Font("Tahoma", 9f);
            var bold = new Font(font, FontStyle.Bold);
            var titleFont = new Font("Tahoma", 14f, FontStyle.Bold);
            int rowH = font.Height + 8, titleH = titleFont.Height + 20;
            int[] widths = cols.Select((c, i) => lines.Max(l => TextRenderer.MeasureText(l[i] ?? "", bold).Width) + 12).ToArray();
            int width = Math.Max(827, Margins.Left + Margins.Right + widths.Sum());
            var page = new Bitmap(width, Math.Max(1169, Margins.Top + titleH + rowH * lines.Count + Margins.Bottom));
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                int x = Margins.Left;
                foreach (string item in (PageHeaderFooter as PageHeaderFooter)?.Header.Content ?? new List<string>())
                {
                    Match m = Regex.Match(item, @"^\[Image (\d+)\]$");
                    if (m.Success && int.Parse(m.Groups[1].Value) < Images.Count)
                    {
                        Image img = Images[int.Parse(m.Groups[1].Value)];
                        int h = Math.Min(img.Height, Margins.Top - 10), w = img.Width * h / Math.Max(1, img.Height);
                        g.DrawImage(img, x, 5, w, h);
                        x += w + 10;
                    }
                    else
                        g.DrawString(item, font, Brushes.Black, x, 5);
                }
                TextRenderer.DrawText(g, RtfReportHeader ?? "", titleFont, new Rectangle(0, Margins.Top, width, titleH), Color.Black, TextFormatFlags.HorizontalCenter);
                for (int r = 0, y = Margins.Top + titleH; r < lines.Count; r++, y += rowH)
                {
                    bool heading = r == 0 || footer && r == lines.Count - 1;
                    x = Margins.Left;
                    for (int i = 0; i < cols.Count; x += widths[i++])
                    {
                        if (lines[r][i] == null) continue;
                        var cell = new Rectangle(x, y, widths[i], rowH);
                        if (r == 0) g.FillRectangle(Brushes.Gainsboro, cell);
                        g.DrawRectangle(Pens.Gray, cell);
                        TextRenderer.DrawText(g, lines[r][i], heading ? bold : font, Rectangle.Inflate(cell, -4, 0), Color.Black,
                            TextFormatFlags.VerticalCenter | (r > 0 && cols[i].Numeric ? TextFormatFlags.Right : TextFormatFlags.Left));
                    }
                }
            }
            var preview = new Form { Text = RtfReportHeader, Size = new Size(Math.Min(width + 60, 1100), 800), StartPosition = FormStartPosition.CenterScreen };
            var panel = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.DarkGray };
            panel.Controls.Add(new PictureBox { Image = page, SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(15, 15) });
            preview.Controls.Add(panel);
            preview.Show();
        }
    }
}
