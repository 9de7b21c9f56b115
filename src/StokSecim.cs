/*
 * Lists non-cancelled stock items, sorted by name, in a read-only grid for picking.
 * Double-clicking a row always closes the form. When stokGirisId is 1, it first copies the row's
 * barcode, name and quantity into the open StokGiris form. With any other value, the double-click
 * only closes.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARNOMEX
{
    public class StokSecim : XtraForm
    {
        public int stokGirisId;
        private SqlConnecitonClass sql = new SqlConnecitonClass();

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        public StokSecim()
        {
            InitializeComponent();
        }

        private void StokSecim_Load(object sender, EventArgs e)
        {
            SqlConnecitonClass.Baglan();
            Doldur();
        }

        private void Doldur()
        {
            gridControl1.DataSource = null;
            gridView1.Columns.Clear();
            // st_iptal=0 leaves out cancelled items. The aliases BARKOD, STOK_ADI and ADET are the
            // keys the double-click handler reads.
            gridControl1.DataSource = sql.ShowTable("SELECT st_id AS ID,st_barkod AS BARKOD,st_adi AS STOK_ADI,st_adet AS ADET FROM STOK WHERE st_iptal=0 ORDER BY st_adi");
            gridControl1.TabIndex = 0;
            gridView1.OptionsBehavior.AllowIncrementalSearch = true;
            gridView1.OptionsView.ShowAutoFilterRow = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsBehavior.ReadOnly = true;
            gridView1.OptionsView.ColumnAutoWidth = true;
            gridView1.FocusedRowHandle = 0;
            for (int i = 0; i < gridView1.Columns.Count; i++)
                gridView1.Columns[i].OptionsColumn.AllowEdit = false;
            gridView1.BestFitColumns();
            // The ID column is hidden but stays first in the column list.
            gridView1.Columns[0].Visible = false;
        }

        private void gridControl1_DoubleClick(object sender, EventArgs e)
        {
            int satir = gridView1.FocusedRowHandle;
            if (gridView1.RowCount == 0 || satir < 0) return;
            // StokGiris is found by name among open forms, so that form must already be open when
            // stokGirisId is 1. The three copied values are converted to text before assignment.
            if (stokGirisId == 1)
            {
                StokGiris frm = (StokGiris)Application.OpenForms["StokGiris"];
                frm.barkodAra = gridView1.GetRowCellValue(satir, "BARKOD").ToString();
                frm.stokAdi.Text = gridView1.GetRowCellValue(satir, "STOK_ADI").ToString();
                frm.stokMevcut.Text = gridView1.GetRowCellValue(satir, "ADET").ToString();
            }
            Close();
        }

        private void InitializeComponent()
        {
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((ISupportInitialize)gridControl1).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            SuspendLayout();
            gridControl1.Dock = DockStyle.Fill;
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            gridControl1.DoubleClick += new EventHandler(gridControl1_DoubleClick);
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(560, 400);
            Controls.Add(gridControl1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "StokSecim";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "STOK SEÇİM";
            Load += new EventHandler(StokSecim_Load);
            ((ISupportInitialize)gridControl1).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ResumeLayout(false);
        }
    }
}
