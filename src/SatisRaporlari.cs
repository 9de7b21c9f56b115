/*
 * Shows a read-only grid of sales joined to customer names, newest first, with column filters and
 * footer totals for money columns. Loading the form opens the shared connection and fills the
 * grid. Double-clicking a row opens SatisRaporDetay for that sale's ID. The all-sales button opens
 * the same detail form with kod set to 1 and no sale chosen. The two bottom buttons are built in
 * code by Dugme, not held as fields.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARNOMEX
{
    public class SatisRaporlari : XtraForm
    {
        private SqlConnecitonClass sql = new SqlConnecitonClass();

        private Label label1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        public SatisRaporlari()
        {
            InitializeComponent();
        }

        private void SatisRaporlari_Load(object sender, EventArgs e)
        {
            SqlConnecitonClass.Baglan();
            SatisTablo();
        }

        public void SatisTablo()
        {
            // Dropping the old source and columns first lets the grid rebuild its columns from the
            // new table each time this runs.
            gridControl1.DataSource = null;
            gridView1.Columns.Clear();
            gridControl1.DataSource = sql.ShowTable("SELECT s_id AS ID,s_tarih AS TARİH,c_unvan AS MÜŞTERİ,s_tutar AS TUTAR,s_nakit AS NAKİT,s_maliyet AS MALİYET,s_kar AS KÂR FROM SATISLAR LEFT JOIN CARILER ON c_id=s_unvan ORDER BY s_tarih DESC");
            gridView1.OptionsBehavior.AllowIncrementalSearch = true;
            gridView1.OptionsView.ShowAutoFilterRow = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ColumnAutoWidth = true;
            gridView1.OptionsView.ShowFooter = true;
            gridView1.FocusedRowHandle = 0;
            gridView1.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            gridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            gridView1.Appearance.Row.FontSizeDelta = 3;
            gridView1.Appearance.HeaderPanel.FontSizeDelta = 3;
            // Every column is made non-editable and gets checked-list filters. Only double and
            // decimal columns get two-decimal display and a footer sum. For example, rows of
            // 1200.5 and 300 show a total of 1,500.50, with separators from the current culture.
            for (int i = 0; i < gridView1.Columns.Count; i++)
            {
                gridView1.Columns[i].OptionsColumn.AllowEdit = false;
                gridView1.Columns[i].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
                string tip = gridView1.Columns[i].ColumnType.ToString();
                if (tip == "System.Double" || tip == "System.Decimal")
                {
                    gridView1.Columns[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gridView1.Columns[i].DisplayFormat.FormatString = "n2";
                    gridView1.Columns[i].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    gridView1.Columns[i].SummaryItem.DisplayFormat = "{0:N2}";
                    gridView1.Columns[i].SummaryItem.Tag = 1;
                }
            }
            gridView1.BestFitColumns();
            // Column 0 holds the ID alias. It stays bound so the double-click handler can read it,
            // but it is hidden from view.
            gridView1.Columns[0].Visible = false;
        }

        private void gridControl1_DoubleClick(object sender, EventArgs e)
        {
            int satir = gridView1.FocusedRowHandle;
            // A RowCount of 0, or a negative handle such as the auto-filter row, means no data row
            // is focused, so nothing opens.
            if (gridView1.RowCount == 0 || satir < 0) return;
            SatisRaporDetay detay = new SatisRaporDetay();
            detay.satis = Convert.ToInt32(gridView1.GetRowCellValue(satir, "ID"));
            detay.ShowDialog();
        }

        private void tumSatislar_Click(object sender, EventArgs e)
        {
            SatisRaporDetay detay = new SatisRaporDetay();
            detay.kod = 1;
            detay.ShowDialog();
        }

        private void cikis_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Creates a bold 150 by 50 button anchored bottom-right at y 510 and wires it to the given
        /// handler. The value of x sets its horizontal place: 580 and 738 leave an 8-pixel gap
        /// between the two buttons.
        /// </summary>
        private void Dugme(string ad, string yazi, int x, EventHandler tik)
        {
            SimpleButton dugme = new SimpleButton();
            dugme.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            dugme.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            dugme.Appearance.Options.UseFont = true;
            dugme.Location = new System.Drawing.Point(x, 510);
            dugme.Name = ad;
            dugme.Size = new System.Drawing.Size(150, 50);
            dugme.Text = yazi;
            dugme.Click += tik;
            Controls.Add(dugme);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((ISupportInitialize)gridControl1).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            label1.Location = new System.Drawing.Point(12, 15);
            label1.Name = "label1";
            label1.Text = "SATIŞ RAPORLARI";
            gridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridControl1.Location = new System.Drawing.Point(12, 45);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(876, 455);
            gridControl1.TabIndex = 0;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            gridControl1.DoubleClick += new EventHandler(gridControl1_DoubleClick);
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            Dugme("tumSatislar", "TÜM SATIŞLAR", 580, tumSatislar_Click);
            Dugme("cikis", "ÇIKIŞ", 738, cikis_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(900, 572);
            Controls.Add(label1);
            Controls.Add(gridControl1);
            Name = "SatisRaporlari";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SATIŞ RAPORLARI";
            Load += new EventHandler(SatisRaporlari_Load);
            ((ISupportInitialize)gridControl1).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
