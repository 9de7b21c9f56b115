/*
 * Lets the user raise or lower the selling price of stock items in bulk, by a percentage or a
 * fixed amount, either for every stock item or for one main category. On load the form connects,
 * fills the stock grid with all items and binds the category lookup. Picking a category narrows
 * the grid, and ticking "Bütün Stoklara Uygula" clears and disables the lookup so updates hit the
 * whole STOK table. Each of the four buttons reads its own calc editor (calcEdit1 to calcEdit4),
 * runs one UPDATE, refreshes the open StokTablo form through StokDoldur, then reloads this grid
 * with the same filter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace GARNOMEX
{
    public partial class TopluFiyatGuncelle : DevExpress.XtraEditors.XtraForm
    {
        public TopluFiyatGuncelle()
        {
            InitializeComponent();
        }
 
        int rowId;
        /// <summary>
        /// Instance through which this form runs its queries (ShowTable) and updates (CommScalar);
        /// the static Baglan call in Load runs before any of them.
        /// </summary>
        SqlConnecitonClass sql = new SqlConnecitonClass();
    

        public string barkod
        {
            set; get;
        }

        /// <summary>
        /// Order matters: the connection is opened before either query runs, and the grid is filled
        /// before the lookup is bound.
        /// </summary>
        private void TopluFiyatGuncelle_Load(object sender, EventArgs e)
        {
            SqlConnecitonClass.Baglan();
            Doldur();
            KategoriDoldur();
        }

        /// <summary>
        /// Percentage increase from calcEdit1; an empty editor makes the click do nothing. The
        /// percent is formatted with the invariant culture so a value like 12.5 reaches SQL with a
        /// dot, not a culture-specific comma.
        /// </summary>
        private void zamYuzde_Click(object sender, EventArgs e)
        {
            if (calcEdit1.EditValue!=null)
            {

                if (checkBox1.Checked == true)
                {


                    // Applies to every row, e.g. price 200 with 10 gives 200 + 200*10/100 = 220.
                    sql.CommScalar("UPDATE STOK SET st_fiyat_satis=st_fiyat_satis+(st_fiyat_satis*" + Convert.ToDecimal(calcEdit1.EditValue).ToString(CultureInfo.InvariantCulture) + "/100)");
                    // Reloads the stock list on the form named StokTablo so it shows the new
                    // prices, then refreshes this grid unfiltered to match the checkbox state.
                    StokTablo frm = (StokTablo)Application.OpenForms["StokTablo"];
                    frm.StokDoldur();
                    Doldur();
                }
                else
                {
             
                    // Without the checkbox a category is required; EditValue holds the sk_id bound
                    // as ValueMember in KategoriDoldur, which is compared to st_ana.
                    if (kategori.EditValue!=null)
                    {
                        sql.CommScalar("UPDATE STOK SET st_fiyat_satis=st_fiyat_satis+(st_fiyat_satis*" + Convert.ToDecimal(calcEdit1.EditValue).ToString(CultureInfo.InvariantCulture) + "/100) WHERE st_ana=" + Convert.ToInt32(kategori.EditValue) + "");
                        StokTablo frm = (StokTablo)Application.OpenForms["StokTablo"];
                        frm.StokDoldur();
                        Doldur(Convert.ToInt32(kategori.EditValue));
                    }
                    else { MessageBox.Show("Kategori Seçiniz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning); }

                }

            }
            
         

        }

        /// <summary>
        /// Binds the lookup to ANA_KATEGORI, showing the name while EditValue carries the numeric
        /// ID used in every WHERE st_ana filter.
        /// </summary>
        public void KategoriDoldur()

        {
            kategori.Properties.DataSource = sql.ShowTable("SELECT sk_id AS ID, sk_adi AS KATEGORİ FROM ANA_KATEGORI");
            kategori.Properties.ValueMember = "ID";
            kategori.Properties.DisplayMember = "KATEGORİ";
        }

        /// <summary>
        /// Unfiltered grid load. The data source and columns are cleared first so the columns are
        /// regenerated from the new table rather than kept from the previous binding.
        /// </summary>
        private void Doldur()
        {
            stokGridControl.DataSource = null;
            stokGrid.Columns.Clear();
            // The LEFT JOIN keeps stock items that have no matching category; their KATEGORİ cell
            // is empty.
            stokGridControl.DataSource = sql.ShowTable("SELECT [st_id] AS ID,[sk_adi] AS KATEGORİ,[st_adi] AS STOK_ADI,[st_fiyat_satis] AS FİYATI FROM[dbo].[STOK] LEFT JOIN ANA_KATEGORI ON st_ana = sk_id " +
               " ORDER BY ID DESC");
            stokGridControl.TabIndex = 0;
            stokGrid.OptionsBehavior.AllowIncrementalSearch = true;
            stokGrid.OptionsView.ShowAutoFilterRow = true;
            stokGrid.OptionsView.ShowGroupPanel = false;
            stokGrid.OptionsBehavior.ReadOnly = false;

            stokGrid.OptionsView.ColumnAutoWidth = true;
            stokGrid.FocusedRowHandle = 0;
            stokGrid.OptionsView.ShowFooter = true;
            stokGrid.FocusedRowHandle = 0;
            stokGrid.BestFitColumns();
            // Column 0 is ID, the first field in the SELECT; it is hidden from view but still
            // present in the bound table.
            stokGrid.Columns[0].Visible = false;
           
        }

        /// <summary>
        /// Same load as Doldur() but limited to one category. Because the filter is on sk_id from
        /// the joined table, items without a category never appear here.
        /// </summary>
        private void Doldur(int kategori)
        {
            stokGridControl.DataSource = null;
            stokGrid.Columns.Clear();
            stokGridControl.DataSource = sql.ShowTable("SELECT [st_id] AS ID,[sk_adi] AS KATEGORİ,[st_adi] AS STOK_ADI,[st_fiyat_satis] AS FİYATI FROM[dbo].[STOK] LEFT JOIN ANA_KATEGORI ON st_ana = sk_id WHERE sk_id="+ kategori+ " " +
               " ORDER BY ID DESC");
            stokGridControl.TabIndex = 0;
            stokGrid.OptionsBehavior.AllowIncrementalSearch = true;
            stokGrid.OptionsView.ShowAutoFilterRow = true;
            stokGrid.OptionsView.ShowGroupPanel = false;
            stokGrid.OptionsBehavior.ReadOnly = false;

            stokGrid.OptionsView.ColumnAutoWidth = true;
            stokGrid.FocusedRowHandle = 0;
            stokGrid.OptionsView.ShowFooter = true;
            stokGrid.FocusedRowHandle = 0;
            stokGrid.BestFitColumns();
            stokGrid.Columns[0].Visible = false;
        }


        private void simpleButton16_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Checking clears the lookup (its change handler sees null and skips the reload), disables
        /// it and shows all items. Unchecking only re-enables the lookup; the grid keeps listing
        /// every item until a category is picked.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {

                kategori.EditValue = null;
                kategori.Enabled = false;
                Doldur();
            }
            else
            {
                kategori.Enabled = true;
            }
        }

        /// <summary>
        /// Null arrives when the checkbox clears the lookup, so the filtered reload runs only for a
        /// real selection.
        /// </summary>
        private void kategori_EditValueChanged(object sender, EventArgs e)
        {
          
            if (kategori.EditValue!=null)
            {
                Doldur(Convert.ToInt32(kategori.EditValue));
            }
        }

        /// <summary>
        /// Fixed-amount increase from calcEdit2, following the same all-or-category branching as
        /// the percentage increase.
        /// </summary>
        private void zamTL_Click(object sender, EventArgs e)
        {
            if (calcEdit2.EditValue != null)
            {

                if (checkBox1.Checked == true)
                {


                    // Adds the amount to each price, e.g. 200 + 15 = 215.
                    sql.CommScalar("UPDATE STOK SET st_fiyat_satis=st_fiyat_satis+" + Convert.ToDecimal(calcEdit2.EditValue).ToString(CultureInfo.InvariantCulture) + "");
                    StokTablo frm = (StokTablo)Application.OpenForms["StokTablo"];
                    frm.StokDoldur();
                    Doldur();
                }
                else
                {

                    if (kategori.EditValue != null)
                    {
                        sql.CommScalar("UPDATE STOK SET st_fiyat_satis=st_fiyat_satis+" + Convert.ToDecimal(calcEdit2.EditValue).ToString(CultureInfo.InvariantCulture) + " WHERE st_ana=" + Convert.ToInt32(kategori.EditValue) + "");
                        StokTablo frm = (StokTablo)Application.OpenForms["StokTablo"];
                        frm.StokDoldur();
                        Doldur(Convert.ToInt32(kategori.EditValue));
                    }
                    else { MessageBox.Show("Kategori Seçiniz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning); }

                }

            }


        }

        /// <summary>
        /// Percentage decrease from calcEdit3; same flow as the increase but subtracting.
        /// </summary>
        private void indirimYuzde_Click(object sender, EventArgs e)
        {
            if (calcEdit3.EditValue != null)
            {

                if (checkBox1.Checked == true)
                {


                    // E.g. price 200 with 10 gives 200 - 200*10/100 = 180.
                    sql.CommScalar("UPDATE STOK SET st_fiyat_satis=st_fiyat_satis-(st_fiyat_satis*" + Convert.ToDecimal(calcEdit3.EditValue).ToString(CultureInfo.InvariantCulture) + "/100)");
                    StokTablo frm = (StokTablo)Application.OpenForms["StokTablo"];
                    frm.StokDoldur();
                    Doldur();
                }
                else
                {

                    if (kategori.EditValue != null)
                    {
                        sql.CommScalar("UPDATE STOK SET st_fiyat_satis=st_fiyat_satis-(st_fiyat_satis*" + Convert.ToDecimal(calcEdit3.EditValue).ToString(CultureInfo.InvariantCulture) + "/100) WHERE st_ana=" + Convert.ToInt32(kategori.EditValue) + "");
                        StokTablo frm = (StokTablo)Application.OpenForms["StokTablo"];
                        frm.StokDoldur();
                        Doldur(Convert.ToInt32(kategori.EditValue));
                    }
                    else { MessageBox.Show("Kategori Seçiniz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning); }

                }

            }



        }

        /// <summary>
        /// Fixed-amount decrease from calcEdit4, e.g. price 200 with 15 gives 200 - 15 = 185.
        /// </summary>
        private void indirimTl_Click(object sender, EventArgs e)
        {
            if (calcEdit4.EditValue != null)
            {

                if (checkBox1.Checked == true)
                {


                    // No lower bound is applied in the statement, so an amount larger than a price
                    // takes that price below zero.
                    sql.CommScalar("UPDATE STOK SET st_fiyat_satis=st_fiyat_satis-" + Convert.ToDecimal(calcEdit4.EditValue).ToString(CultureInfo.InvariantCulture) + "");
                    StokTablo frm = (StokTablo)Application.OpenForms["StokTablo"];
                    frm.StokDoldur();
                    Doldur();
                }
                else
                {

                    if (kategori.EditValue != null)
                    {
                        sql.CommScalar("UPDATE STOK SET st_fiyat_satis=st_fiyat_satis-" + Convert.ToDecimal(calcEdit4.EditValue).ToString(CultureInfo.InvariantCulture) + " WHERE st_ana=" + Convert.ToInt32(kategori.EditValue) + "");
                        StokTablo frm = (StokTablo)Application.OpenForms["StokTablo"];
                        frm.StokDoldur();
                        Doldur(Convert.ToInt32(kategori.EditValue));
                    }
                    else { MessageBox.Show("Kategori Seçiniz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning); }

                }

            }



        }
    }
}
