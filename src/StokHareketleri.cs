/*
 * Shows every stock movement in a maximized grid, joined with the stock table for the item name.
 * StokDoldur runs on Load after the connection is opened, and it is public so the grid can be
 * reloaded.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARNOMEX
{
    public partial class StokHareketleri : DevExpress.XtraEditors.XtraForm
    {
        SqlConnecitonClass sql = new SqlConnecitonClass();
        public StokHareketleri()
        {
            InitializeComponent();
        }
        private void StokHareketleri_Load(object sender, EventArgs e)
        {
            SqlConnecitonClass.Baglan();
            StokDoldur();
        }
     
        public void StokDoldur()
        {
            // Clearing DataSource and columns first makes the grid build its columns from the new
            // table and drop the old ones.
            stokGridControl.DataSource = null;
            stokGrid.Columns.Clear();
            // The left join keeps movements whose barcode has no stock row; for those, the name
            // shows as empty.
            stokGridControl.DataSource = sql.ShowTable("SELECT [sth_id] AS ID,[sth_tarih] AS TARİH,[sth_stok_barkod] AS BARKOD,[st_adi] AS ADI,[sth_adet] AS ADET FROM[dbo].[STOK_HAREKETLERI] LEFT JOIN STOK ON st_barkod = sth_stok_barkod");

            stokGridControl.TabIndex = 0;

            this.stokGrid.OptionsBehavior.AllowIncrementalSearch = true;
            this.stokGrid.OptionsView.ShowAutoFilterRow = true;
            this.stokGrid.OptionsView.ShowGroupPanel = false;
            this.stokGrid.OptionsBehavior.ReadOnly = false;
            this.stokGrid.OptionsView.ColumnAutoWidth = true;
            stokGrid.FocusedRowHandle = 0;
            this.stokGrid.OptionsView.ShowFooter = false;
            this.stokGrid.FocusedRowHandle = 0;
            this.stokGrid.OptionsView.HeaderFilterButtonShowMode =
            DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            stokGrid.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            stokGrid.Appearance.Row.FontSizeDelta = 10;
            stokGrid.Appearance.HeaderPanel.FontSizeDelta = 10;

            for (int i = 0; i < stokGrid.Columns.Count; i++)
            {
                string alanTuru = stokGrid.Columns[i].ColumnType.ToString();
                // Every column is made non-editable, so the grid stays view-only even though
                // ReadOnly is false.
                stokGrid.Columns[i].OptionsColumn.AllowEdit = false;
                stokGrid.Columns[i].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
           
            }
            stokGrid.BestFitColumns();
          
            // The first column is the ID from the query, and it is hidden after the best-fit
            // sizing.
            stokGrid.Columns[0].Visible = false;
        }
       
        private void simpleButton16_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
