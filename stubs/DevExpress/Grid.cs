// Stands in for DevExpress XtraGrid (GridControl, GridView, columns, filter row, footer sums) on a Windows Forms DataGridView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Data
{
    /// <summary>
    /// Only Sum is computed here; DevExpress also offers count, minimum, maximum, average and
    /// custom summaries.
    /// </summary>
    public enum SummaryItemType { None, Sum }
}

namespace DevExpress.Data.Filtering
{
    public class CriteriaOperator
    {
        readonly string text;
        CriteriaOperator(string text) { this.text = text; }
        /// <summary>
        /// Keeps the text as given without parsing it, unlike DevExpress, which builds an operator
        /// tree and throws on bad syntax.
        /// </summary>
        public static CriteriaOperator Parse(string text) => string.IsNullOrEmpty(text) ? null : new CriteriaOperator(text);
        public override string ToString() => text;
    }
}

namespace DevExpress.XtraGrid
{
    public class GridColumnSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
    }

    public class ControlNavigator { public Padding Margin { get; set; } }

    public class GridControl : Panel, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, BackgroundColor = SystemColors.Window
        };
        internal readonly Panel FilterRow = new Panel { Dock = DockStyle.Top, Visible = false };
        internal readonly Panel Footer = new Panel { Dock = DockStyle.Bottom, Visible = false, BorderStyle = BorderStyle.FixedSingle };
        BaseView main; object source;

        public GridControl()
        {
            Controls.Add(Grid); Controls.Add(FilterRow); Controls.Add(Footer);
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
        }

        public BaseView MainView { get => main; set { main = value; (value as GridView)?.Attach(this); } }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        /// <summary>
        /// Only a DataTable is shown; any other source empties the view, unlike DevExpress, which
        /// also binds lists and other data sources.
        /// </summary>
        public object DataSource { get => source; set { source = value; (main as GridView)?.SetData(value as DataTable); } }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            Grid.ContextMenuStrip = ContextMenuStrip;
            base.OnContextMenuStripChanged(e);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FilterPopupMode { Default, CheckedList }

    public class OptionsColumn { public bool AllowEdit { get; set; } = true; }
    public class OptionsColumnFilter { public FilterPopupMode FilterPopupMode { get; set; } }

    public class GridColumn
    {
        internal GridView View;
        bool visible = true;
        public string FieldName { get; set; }
        public Type ColumnType { get; internal set; }
        public bool Visible { get => visible; set { visible = value; View?.Sync(); } }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();

        internal int Width = 100;
        internal bool Numeric => Type.GetTypeCode(ColumnType) >= TypeCode.SByte && Type.GetTypeCode(ColumnType) <= TypeCode.Decimal;
        internal string Text(object v) =>
            v == null || v is DBNull ? "" : DisplayFormat.FormatType != FormatType.None && v is IFormattable f ? f.ToString(DisplayFormat.FormatString, null) : Convert.ToString(v);
    }

    public class GridColumnCollection
    {
        readonly GridView view;
        internal readonly List<GridColumn> List = new List<GridColumn>();
        internal GridColumnCollection(GridView v) { view = v; }
        public GridColumn this[int index] => List[index];
        public int Count => List.Count;
        public void Clear() { List.Clear(); view.ColumnsCleared(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView : BaseOptions
    {
        bool footer, filterRow, autoWidth = true;
        public bool ShowFooter { get => footer; set => Set(ref footer, value); }
        public bool ShowAutoFilterRow { get => filterRow; set => Set(ref filterRow, value); }
        public bool ColumnAutoWidth { get => autoWidth; set => Set(ref autoWidth, value); }
        /// <summary>
        /// Stored, but no group panel is ever shown, unlike DevExpress, where true shows the panel
        /// that columns are dragged onto to group by them.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
    }

    public class GridOptionsBehavior
    {
        public bool ReadOnly { get; set; }
        public bool AllowIncrementalSearch { get; set; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    class GridCell : DataGridViewTextBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            // A value that the handler accepted and saved comes back with its reload: the text isn't posted again.
            if (((GridColumn)OwningColumn.Tag).View.Validate(this, Convert.ToString(formattedValue))) return Value;
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }

    // Row handle i is row i of the DataView over the data source, in the order shown (sort and filter applied);
    // the auto-filter row, focused while one of its boxes is, has a negative handle.
    public class GridView : BaseView
    {
        const int FilterRowHandle = -2147483646;
        DataView data;
        int focused = -1;
        GridColumn focusedColumn;
        bool editing, pending, syncing;
        readonly Dictionary<string, string> filters = new Dictionary<string, string>();

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsView.Changed = Appearance.Row.Changed = Appearance.HeaderPanel.Changed = Sync;
        }

        public GridColumnCollection Columns { get; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        /// <summary>
        /// DetailHeight and FixedLineWidth are stored but have no effect in this stub, unlike
        /// DevExpress, where they size detail views and the line beside fixed columns.
        /// </summary>
        public int DetailHeight { get; set; }
        public int FixedLineWidth { get; set; }
        public event RowClickEventHandler RowClick;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;

        public int RowCount => data?.Count ?? 0;
        public object GetRowCellValue(int rowHandle, string fieldName) => rowHandle >= 0 && rowHandle < RowCount ? data[rowHandle][fieldName] : null;

        public int FocusedRowHandle
        {
            get => focused;
            set { focused = value == FilterRowHandle ? value : RowCount == 0 ? -1 : Math.Max(0, Math.Min(value, RowCount - 1)); Sync(); }
        }

        public GridColumn FocusedColumn
        {
            get => focusedColumn ?? Columns.List.FirstOrDefault(c => c.Visible);
            set { focusedColumn = value; Sync(); }
        }

        public string ActiveFilterString =>
            string.Join(" And ", filters.Where(f => f.Value != "").Select(f => "StartsWith([" + f.Key + "], '" + f.Value.Replace("'", "''") + "')"));

        public CriteriaOperator ActiveFilterCriteria
        {
            get => CriteriaOperator.Parse(ActiveFilterString);
            // Only StartsWith([Field], 'text') terms are read back, whatever joins them; any other
            // criteria are dropped, unlike DevExpress, which applies the full criteria language.
            set
            {
                filters.Clear();
                foreach (Match m in Regex.Matches(value?.ToString() ?? "", @"StartsWith\(\[(.*?)\], '((?:[^']|'')*)'\)"))
                    filters[m.Groups[1].Value] = m.Groups[2].Value.Replace("''", "'");
                ApplyFilter();
            }
        }

        public void BestFitColumns()
        {
            GridControl g = GridControl;
            Font head = Appearance.HeaderPanel.FontFor(g.Font), bold = new Font(Appearance.Row.FontFor(g.Font), FontStyle.Bold);
            foreach (GridColumn c in Columns.List)
            {
                string longest = Rows.Select(r => c.Text(r[c.FieldName])).Append(Summary(c) ?? "").OrderByDescending(t => t.Length).First();
                c.Width = Math.Max(TextRenderer.MeasureText(c.FieldName, head).Width, TextRenderer.MeasureText(longest, bold).Width) + 16;
            }
            Sync();
        }

        internal IEnumerable<GridColumn> VisibleColumns => Columns.List.Where(c => c.Visible);
        internal IEnumerable<DataRowView> Rows => data?.Cast<DataRowView>() ?? Enumerable.Empty<DataRowView>();

        internal string Summary(GridColumn c)
        {
            if (data == null || c.SummaryItem.SummaryType != SummaryItemType.Sum) return null;
            double sum = Rows.Select(r => r[c.FieldName]).Where(v => !(v is DBNull)).Sum(v => Convert.ToDouble(v));
            return string.Format(string.IsNullOrEmpty(c.SummaryItem.DisplayFormat) ? "{0}" : c.SummaryItem.DisplayFormat, sum);
        }

        internal void SetData(DataTable table)
        {
            data = table == null ? null : new DataView(table);
            if (table != null && Columns.Count == 0)
                foreach (DataColumn dc in table.Columns)
                    Columns.List.Add(new GridColumn { View = this, FieldName = dc.ColumnName, ColumnType = dc.DataType });
            if (data != null) data.ListChanged += (s, e) => GridControl?.Footer.Invalidate();
            ApplyFilter();
        }

        internal void ColumnsCleared()
        {
            filters.Clear();
            focusedColumn = null;
            ApplyFilter();
        }

        // Each filter keeps the rows whose text in that column starts with it.
        void ApplyFilter()
        {
            if (data != null)
                data.RowFilter = string.Join(" AND ", filters.Where(f => f.Value != "" && data.Table.Columns.Contains(f.Key))
                    .Select(f => "Convert([" + f.Key + "], 'System.String') LIKE '" + Like(f.Value) + "%'"));
            if (focused != FilterRowHandle) focused = RowCount == 0 ? -1 : 0;
            Sync();
        }

        static string Like(string s)
        {
            var b = new StringBuilder();
            foreach (char c in s) b.Append("*%[]".IndexOf(c) >= 0 ? "[" + c + "]" : c == '\'' ? "''" : c.ToString());
            return b.ToString();
        }

        internal void Attach(GridControl g)
        {
            GridControl = g;
            DataGridView d = g.Grid;
            d.CurrentCellChanged += (s, e) =>
            {
                if (syncing || pending || d.CurrentCell == null || GridControl.MainView != this || g.FilterRow.ContainsFocus) return;
                focused = d.CurrentCell.RowIndex;
                focusedColumn = Col(d.CurrentCell.ColumnIndex);
                d.InvalidateRow(focused);
            };
            d.CellMouseDown += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                focused = e.RowIndex;
                if (e.Button == MouseButtons.Right) d.CurrentCell = d[e.ColumnIndex, e.RowIndex];
            };
            d.CellMouseClick += (s, e) => { if (e.RowIndex >= 0) RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex)); };
            d.CellBeginEdit += (s, e) => e.Cancel = OptionsBehavior.ReadOnly || !Col(e.ColumnIndex).OptionsColumn.AllowEdit;
            d.CellFormatting += (s, e) =>
            {
                e.Value = Col(e.ColumnIndex).Text(e.Value);
                e.FormattingApplied = true;
                if (e.RowIndex == focused && Appearance.FocusedRow.Font != null) e.CellStyle.Font = Appearance.FocusedRow.Font;
            };
            d.DataError += (s, e) => { e.ThrowException = false; MessageBox.Show(e.Exception.Message); };
            d.ColumnWidthChanged += (s, e) => Arrange();
            d.Scroll += (s, e) => Arrange();
            d.SizeChanged += (s, e) => Fit();
            d.HandleCreated += (s, e) => Sync();
            g.Footer.Paint += (s, e) =>
            {
                using (var bold = new Font(d.DefaultCellStyle.Font, FontStyle.Bold))
                    foreach (DataGridViewColumn dc in d.Columns)
                    {
                        Rectangle r = d.GetColumnDisplayRectangle(dc.Index, false);
                        string text = dc.Visible && r.Width > 0 ? Summary(Col(dc.Index)) : null;
                        if (text != null)
                            TextRenderer.DrawText(e.Graphics, text, bold, new Rectangle(r.X, 0, r.Width - 3, g.Footer.Height - 2),
                                Color.Black, TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                    }
            };
        }

        GridColumn Col(int index) => (GridColumn)GridControl.Grid.Columns[index].Tag;

        // A changed cell text goes through ValidatingEditor before it is posted; a refusal stops the post with
        // ErrorText. A reload made by the handler reaches the DataGridView once the edit has ended; true tells of it.
        internal bool Validate(DataGridViewCell cell, string text)
        {
            if (editing || text == Convert.ToString(cell.FormattedValue)) return false;
            focused = cell.RowIndex;
            focusedColumn = (GridColumn)cell.OwningColumn.Tag;
            var a = new BaseContainerValidateEditorEventArgs(text);
            editing = true;
            try { ValidatingEditor?.Invoke(this, a); }
            finally { editing = false; }
            if (pending) GridControl.BeginInvoke((Action)(() => { pending = false; SyncNow(); }));
            if (!a.Valid) throw new FormatException(a.ErrorText);
            return pending;
        }

        internal void Sync()
        {
            if (editing) pending = true;
            else if (!pending) SyncNow();
        }

        // Brings the DataGridView, the filter boxes and the footer in line with the view.
        void SyncNow()
        {
            GridControl g = GridControl;
            if (g == null || g.MainView != this) return;
            DataGridView d = g.Grid;
            syncing = true;
            try
            {
                if (d.DataSource != data) d.DataSource = null;
                if (!d.Columns.Cast<DataGridViewColumn>().Select(c => c.Tag).SequenceEqual(Columns.List))
                {
                    d.Columns.Clear();
                    foreach (GridColumn c in Columns.List)
                        d.Columns.Add(new DataGridViewTextBoxColumn
                        {
                            CellTemplate = new GridCell(),
                            Name = c.FieldName, HeaderText = c.FieldName, DataPropertyName = c.FieldName, Tag = c,
                            DefaultCellStyle = { Alignment = c.Numeric ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft }
                        });
                }
                d.DefaultCellStyle.Font = Appearance.Row.FontFor(g.Font);
                d.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.FontFor(g.Font);
                d.ColumnHeadersHeight = d.ColumnHeadersDefaultCellStyle.Font.Height + 10;
                int h = Math.Max(d.DefaultCellStyle.Font.Height, Appearance.FocusedRow.Font?.Height ?? 0) + 6;
                if (d.RowTemplate.Height != h)
                {
                    d.RowTemplate.Height = h;
                    foreach (DataGridViewRow r in d.Rows) r.Height = h;
                }
                if (d.DataSource != data) d.DataSource = data;
                foreach (DataGridViewColumn dc in d.Columns) dc.Visible = Col(dc.Index).Visible;
                d.DefaultCellStyle.WrapMode = Appearance.Row.TextOptions.WordWrap == WordWrap.Wrap ? DataGridViewTriState.True : DataGridViewTriState.False;
                d.ColumnHeadersDefaultCellStyle.WrapMode = Appearance.HeaderPanel.TextOptions.WordWrap == WordWrap.Wrap ? DataGridViewTriState.True : DataGridViewTriState.False;
                g.FilterRow.Visible = OptionsView.ShowAutoFilterRow;
                g.Footer.Visible = OptionsView.ShowFooter;
                g.Footer.Height = d.DefaultCellStyle.Font.Height + 8;
                GridColumn fc = FocusedColumn;
                if (focused >= 0 && focused < d.Rows.Count && fc != null && fc.Visible && d.CurrentCell?.RowIndex != focused | d.CurrentCell?.ColumnIndex != d.Columns[fc.FieldName].Index)
                    d.CurrentCell = d[fc.FieldName, focused];
            }
            finally { syncing = false; }
            Fit();
        }

        // Columns take their best-fit widths, stretched or shrunk to the grid's width while ColumnAutoWidth is on.
        void Fit()
        {
            DataGridView d = GridControl.Grid;
            var shown = d.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToList();
            int want = shown.Sum(c => Col(c.Index).Width), room = d.ClientSize.Width - (d.RowHeadersVisible ? d.RowHeadersWidth : 0) - 2
                - (d.Controls.OfType<VScrollBar>().Any(v => v.Visible) ? SystemInformation.VerticalScrollBarWidth : 0);
            foreach (DataGridViewColumn c in shown)
                c.Width = Math.Max(20, OptionsView.ColumnAutoWidth ? Col(c.Index).Width * room / Math.Max(1, want) : Col(c.Index).Width);
            Arrange();
        }

        // Places a filter box over each shown column and repaints the footer.
        void Arrange()
        {
            GridControl g = GridControl;
            if (g == null || g.MainView != this) return;
            DataGridView d = g.Grid;
            Control.ControlCollection boxes = g.FilterRow.Controls;
            if (!boxes.Cast<Control>().Select(b => b.Tag).SequenceEqual(Columns.List))
            {
                boxes.Clear();
                foreach (GridColumn c in Columns.List)
                {
                    var box = new TextBox { Tag = c };
                    box.Enter += (s, e) => focused = FilterRowHandle;
                    box.TextChanged += (s, e) =>
                    {
                        filters.TryGetValue(c.FieldName, out string old);
                        if ((old ?? "") == box.Text) return;
                        filters[c.FieldName] = box.Text;
                        ApplyFilter();
                    };
                    boxes.Add(box);
                }
            }
            foreach (TextBox box in boxes)
            {
                g.FilterRow.Height = box.PreferredHeight;
                var c = (GridColumn)box.Tag;
                Rectangle r = d.Columns.Contains(c.FieldName) ? d.GetColumnDisplayRectangle(d.Columns[c.FieldName].Index, false) : Rectangle.Empty;
                box.Visible = c.Visible && r.Width > 0;
                box.SetBounds(r.X, 0, r.Width, g.FilterRow.Height);
                filters.TryGetValue(c.FieldName, out string text);
                if (box.Text != (text ?? "")) box.Text = text ?? "";
            }
            g.Footer.Invalidate();
        }
    }
}
