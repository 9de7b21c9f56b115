/*
 * Shows sale lines from SATIS_HAREKETLERI in a grid, either for the one sale in satis or, when kod
 * is 1, for every line with sts_aktif=0, and lets the user print, delete or return them from a
 * context menu. Opening the menu stores the focused line's ID in rowId, and in all-sales mode it
 * also resets satis to that line's sale. The line actions then read the line, change or delete it,
 * and recompute the sale's cost and profit from the lines that remain. They lower the sale totals,
 * the account movement and the customer balance by the amount, add the quantity back to stock,
 * delete the sale once it has no lines, and reload the grids. satis and kod must be set before
 * Load runs, because Load chooses its query from kod and SatisTablo filters by satis.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARNOMEX
{
    public partial class SatisRaporDetay : DevExpress.XtraEditors.XtraForm
    {
        public SatisRaporDetay()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A single instance runs every query on this form; Load calls the static Baglan before any
        /// of them.
        /// </summary>
        SqlConnecitonClass sql = new SqlConnecitonClass();
        /// <summary>
        /// The sale whose lines are listed and adjusted. In all-sales mode,
        /// contextMenuStrip1_Opening overwrites it each time the menu opens on a data row, so the
        /// actions work on that line's sale.
        /// </summary>
        public int  satis { get; set; }
        /// <summary>
        /// A value of 1 selects all-sales mode; any other value, including the default 0, lists
        /// only sale satis.
        /// </summary>
        public int kod { get; set; }
        private void SatisRaporDetay_Load(object sender, EventArgs e)
        {
            SqlConnecitonClass.Baglan();
            // Code 1 means all-sales mode. These menu items are hidden because they work on the
            // sale opened through satis; here satis is taken from the line under the menu.
            if (kod == 1)
            {
                HepsiniGoster();
                silToolStripMenuItem.Visible = false;
                bütünSatışlarıGösterToolStripMenuItem.Visible = false;
                bütünSatışıİadeAlToolStripMenuItem.Visible = false;
            }
            else
            {
                // The grid shows only the lines of sale satis, and after each line action it is
                // reloaded through this same method.
                SatisTablo();
            }
        }
        /// <summary>
        /// Loads the lines of sale satis and sets up the grid. KÂR is computed per line as
        /// sts_tutar minus sts_alis_fiyat times sts_adet; for example a total of 300, a cost of 80
        /// and a quantity of 3 give 300 - 240 = 60.
        /// </summary>
        private void SatisTablo()
        {
            // The data source and the columns are cleared first, so the grid builds its columns
            // fresh from the returned table rather than keeping the previous set.
            gridControl1.DataSource = null;
            gridView1.Columns.Clear();
            // SET LANGUAGE Turkish makes DATENAME return Turkish month names for the AY column.
            // The sale id is placed directly into the query text.
            gridControl1.DataSource = sql.ShowTable("SET LANGUAGE Turkish; SELECT sts_id AS ID,sts_tarih AS TARİH,DATENAME(MONTH, sts_tarih) AS AY ,DATENAME(YEAR, sts_tarih) AS YIL, c_unvan AS MÜŞTERİ,st_adi AS MALZEME,sts_adet AS ADET,sts_alis_fiyat AS MALİYET,sts_fiyat AS FİYAT,sts_tutar AS TUTAR,sts_tutar-(sts_alis_fiyat*sts_adet) AS KÂR,k_adsoyad AS KULLANICI FROM SATIS_HAREKETLERI LEFT JOIN STOK ON st_id=sts_stok_id LEFT JOIN KULLANICI ON sts_kullanici=k_id LEFT JOIN CARILER ON sts_unvan=c_id  WHERE sts_aktif=0 AND sts_satis_id=" + satis + "");
            this.gridControl1.TabIndex = 0;
            this.gridView1.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsBehavior.ReadOnly = false;
            this.gridView1.OptionsView.ColumnAutoWidth = true;
            this.gridView1.OptionsView.ShowFooter = true;
            // Focuses the first row, so a menu opened right after loading has a data row to read.
            this.gridView1.FocusedRowHandle = 0;
            this.gridView1.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            gridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.Appearance.Row.FontSizeDelta = 5;
            this.gridView1.Appearance.HeaderPanel.FontSizeDelta = 6;
            // Every column becomes non-editable and uses a checked-list filter popup. Only Double
            // and Decimal columns get two-decimal formatting and a summed footer; integer and text
            // columns show no total.
            for (int i = 0; i < gridView1.Columns.Count; i++)
            {
                // ColumnType.ToString yields the full type name, such as "System.Double", which is
                // what the comparison below matches.
                string tip = gridView1.Columns[i].ColumnType.ToString();
                this.gridView1.Columns[i].OptionsColumn.AllowEdit = false;
                gridView1.Columns[i].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
                if (tip == "System.Double" || tip == "System.Decimal")
                {
                    gridView1.Columns[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    // "n2" shows two decimals with group separators for the current culture, so
                    // 1234.5 shows as a grouped value ending in .50 or ,50.
                    gridView1.Columns[i].DisplayFormat.FormatString = "n2";
                    gridView1.Columns[i].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    gridView1.Columns[i].SummaryItem.DisplayFormat = "{0:N2}";
                    gridView1.Columns[i].SummaryItem.Tag = 1;
                }
            }
            // Column widths are fitted before ID is hidden. ID is column 0 because of the select
            // order, and it stays in the data so contextMenuStrip1_Opening can read it by name.
            this.gridView1.BestFitColumns();
            gridView1.Columns[0].Visible = false;
        }
        /// <summary>
        /// Opens a print preview of the grid with an image in the page header and "SATIŞ RAPORU" as
        /// the report header. Image.FromFile loads the image relative to the working directory and
        /// throws if the file is not there.
        /// </summary>
        private void yazdırToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DevExpress.XtraPrinting.PrintableComponentLink link = new DevExpress.XtraPrinting.PrintableComponentLink();
            link.Component = gridControl1;
            link.PageHeaderFooter = true;
            DevExpress.XtraPrinting.PrintingSystem printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
            link.PrintingSystem = printingSystem;
            link.Images.Add(Image.FromFile("ruzgar_baslik1.png"));
            DevExpress.XtraPrinting.PageHeaderArea area = new DevExpress.XtraPrinting.PageHeaderArea();
            // "[Image 0]" refers to the first entry of link.Images, so the image has to be added
            // before this area is built.
            area.Content.AddRange(new string[] { "[Image 0]"});
            link.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(area, null);
            link.Margins.Top = 105;
            link.RtfReportHeader = "SATIŞ RAPORU";
            link.ShowPreview();
        }
        /// <summary>
        /// Closes this form only; it does not reload any other form.
        /// </summary>
        private void simpleButton16_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Repeats yazdırToolStripMenuItem_Click step for step, so any change to the printout has
        /// to be made in both places.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            DevExpress.XtraPrinting.PrintableComponentLink link = new DevExpress.XtraPrinting.PrintableComponentLink();
            link.Component = gridControl1;
            link.PageHeaderFooter = true;
            DevExpress.XtraPrinting.PrintingSystem printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
            link.PrintingSystem = printingSystem;
            link.Images.Add(Image.FromFile("ruzgar_baslik1.png"));
            DevExpress.XtraPrinting.PageHeaderArea area = new DevExpress.XtraPrinting.PageHeaderArea();
            area.Content.AddRange(new string[] { "[Image 0]" });
            link.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(area, null);
            link.Margins.Top = 105;
            link.RtfReportHeader = "SATIŞ RAPORU";
            link.ShowPreview();
        }
        /// <summary>
        /// Same grid setup as SatisTablo, but the query has no sts_satis_id filter, so it lists
        /// every line with sts_aktif=0 across all sales. The two methods must be kept in step.
        /// </summary>
        private void HepsiniGoster()
        {
            gridControl1.DataSource = null;
            gridView1.Columns.Clear();
            gridControl1.DataSource = sql.ShowTable("SET LANGUAGE Turkish; SELECT sts_id AS ID,sts_tarih AS TARİH,DATENAME(MONTH, sts_tarih) AS AY ,DATENAME(YEAR, sts_tarih) AS YIL, c_unvan AS MÜŞTERİ,st_adi AS MALZEME,sts_adet AS ADET,sts_alis_fiyat AS MALİYET,sts_fiyat AS FİYAT,sts_tutar AS TUTAR,sts_tutar-(sts_alis_fiyat*sts_adet) AS KÂR,k_adsoyad AS KULLANICI FROM SATIS_HAREKETLERI LEFT JOIN STOK ON st_id=sts_stok_id LEFT JOIN KULLANICI ON sts_kullanici=k_id LEFT JOIN CARILER ON sts_unvan=c_id WHERE sts_aktif=0");
            this.gridControl1.TabIndex = 0;
            this.gridView1.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsBehavior.ReadOnly = false;
            this.gridView1.OptionsView.ColumnAutoWidth = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.FocusedRowHandle = 0;
            this.gridView1.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            gridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.Appearance.Row.FontSizeDelta = 5;
            this.gridView1.Appearance.HeaderPanel.FontSizeDelta = 6;
            for (int i = 0; i < gridView1.Columns.Count; i++)
            {
                string tip = gridView1.Columns[i].ColumnType.ToString();
                this.gridView1.Columns[i].OptionsColumn.AllowEdit = false;
                gridView1.Columns[i].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
                if (tip == "System.Double" || tip == "System.Decimal")
                {
                    gridView1.Columns[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gridView1.Columns[i].DisplayFormat.FormatString = "n2";
                    gridView1.Columns[i].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    gridView1.Columns[i].SummaryItem.DisplayFormat = "{0:N2}";
                    gridView1.Columns[i].SummaryItem.Tag = 1;
                }
            }
            this.gridView1.BestFitColumns();
            gridView1.Columns[0].Visible = false;
        }
        /// <summary>
        /// Shows all sales but leaves kod unchanged. In single-sale mode, therefore, the reload
        /// after any line action goes back to SatisTablo and shows only sale satis again.
        /// </summary>
        private void bütünSatışlarıGösterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HepsiniGoster();
        }
        /// <summary>
        /// Deletes the line under the menu and reverses its effects on the sale, the account
        /// movement, the customer balance and stock. A rowId of 0 means the menu did not open on a
        /// data row, so nothing happens.
        /// </summary>
        private void silToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (rowId != 0)
            {
                DialogResult cevap;
                cevap = MessageBox.Show("SİLMEK İSTEDİĞİNİZE EMİN MİSİNİZ", "SİLME İŞLEMİ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (cevap == DialogResult.Yes)
                {
                    // The amount, quantity, stock id and links are read before the row is deleted,
                    // because the delete removes the only place they are stored. The delete comes
                    // before the sums, so the new cost and profit exclude it.
                    string fiyat = sql.CommScalar("SELECT sts_tutar FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + "").ToString();
                    // The quantity is kept as text so that it can be added back to stock in an SQL
                    // CAST.
                    string adet = sql.CommScalar("SELECT sts_adet FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + "").ToString();
                    int stok = Convert.ToInt32(sql.CommScalar("SELECT sts_stok_id FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + ""));
                    int unvan = Convert.ToInt32(sql.CommScalar("SELECT sts_unvan FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + " "));
                    int cari = Convert.ToInt32(sql.CommScalar("SELECT sts_cari FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + " "));
                    sql.CommScalar("DELETE FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + "");
                    // The cost is recomputed over the remaining lines of the sale using the
                    // current STOK purchase price st_fiyat_alis, not the sts_alis_fiyat stored on
                    // each line. For example, one remaining line of 2 units bought at 40 with a
                    // total of 100 gives a cost of 80 and a profit of 20.
                    string maliyet =sql.CommScalar("SELECT SUM(st_fiyat_alis*sts_adet) FROM SATIS_HAREKETLERI LEFT JOIN STOK ON st_id=sts_stok_id WHERE sts_satis_id="+ satis + "").ToString();
                    string kar =sql.CommScalar("SELECT SUM(sts_tutar-(st_fiyat_alis*sts_adet)) FROM SATIS_HAREKETLERI LEFT JOIN STOK ON st_id=sts_stok_id WHERE sts_satis_id=" + satis + "").ToString();
                    // s_nakit and s_tutar are lowered by the deleted line's total, while s_maliyet
                    // and s_kar are replaced by the fresh sums. Replace(',', '.') turns a comma
                    // decimal separator, as a Turkish culture writes it, into the dot that CAST
                    // expects; for example "12,5" becomes "12.5".
                    sql.CommScalar("UPDATE SATISLAR SET s_nakit=s_nakit-CAST('" + fiyat.Replace(',', '.') + "' AS FLOAT),s_tutar=s_tutar-CAST('" + fiyat.Replace(',', '.') + "' AS FLOAT),  s_maliyet=CAST('" + maliyet.Replace(',', '.') + "' AS FLOAT),s_kar=CAST('" + kar.Replace(',', '.') + "' AS FLOAT) WHERE s_id=" + satis + "");
                    string tutarc = sql.CommScalar("SELECT ch_ucret FROM CARI_HAREKETLER WHERE ch_id=" + cari + "").ToString();
                    // The subtraction is done in C#. float.Parse reads the string with the same
                    // current culture that ToString used. For example, an account amount of 500
                    // minus a line total of 120 gives 380.
                    tutarc = (float.Parse(tutarc) - float.Parse(fiyat)).ToString();
                    sql.CommScalar("UPDATE CARI_HAREKETLER SET ch_ucret=CAST(" + tutarc.Replace(',', '.') + " AS FLOAT) WHERE ch_id=" + cari + "");
                    string bakiye = sql.CommScalar("SELECT c_bakiye FROM CARILER WHERE c_id=" + unvan + "").ToString();
                    // The customer balance is lowered by the line total; for example 1000 - 120 =
                    // 880.
                    string toplam = (float.Parse(bakiye) - float.Parse(fiyat)).ToString();
                    sql.CommScalar("UPDATE CARILER SET c_bakiye=CAST(" + toplam.Replace(',', '.') + " AS FLOAT) WHERE c_id=" + unvan + "");
                    // The whole quantity of the deleted line goes back to its stock item.
                    sql.CommScalar("UPDATE STOK SET st_adet=st_adet+CAST(" + adet.Replace(',', '.') + " AS FLOAT) WHERE st_id=" + stok + "");
                    // Once the last line of a sale is gone, the SATISLAR header is deleted too, so
                    // no empty sale is left behind.
                    if (Convert.ToInt32(sql.CommScalar("SELECT COUNT(*) FROM SATIS_HAREKETLERI WHERE sts_satis_id=@satis", new System.Data.SqlClient.SqlParameter("@satis", satis))) == 0)
                        sql.CommScalar("DELETE FROM SATISLAR WHERE s_id=" + satis + "");
                    SatisRaporlari satisRapor = (SatisRaporlari)System.Windows.Forms.Application.OpenForms["SatisRaporlari"];
                    // In single-sale mode the SatisRaporlari form found by name is also reloaded,
                    // which expects that form to be open. In all-sales mode only this grid is
                    // reloaded.
                    if (kod != 1)
                    {
                        satisRapor.SatisTablo();
                        this.SatisTablo();
                    }
                    else
                    {
                        this.HepsiniGoster();
                    }

                }
            }
        }
        /// <summary>
        /// ID of the line the menu was opened on, with 0 meaning none. It is reset each time the
        /// menu opens, so a stale ID is never reused.
        /// </summary>
        int rowId = 0;
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            rowId = 0;
            if (gridView1.RowCount != 0)
            {
                int satir = gridView1.FocusedRowHandle;
                // Only non-negative handles are data rows. On group or filter rows, or an empty
                // grid, rowId stays 0 and the actions do nothing.
                if (satir == 0 || satir > 0)
                {
                    // Reads the hidden ID column of the focused row.
                    rowId = Convert.ToInt32(gridView1.GetRowCellValue(satir, "ID").ToString());
                    // In all-sales mode the line's own sale is the one the actions adjust.
                    if (kod == 1)
                        satis = Convert.ToInt32(sql.CommScalar("SELECT sts_satis_id FROM SATIS_HAREKETLERI WHERE sts_id=@id", new System.Data.SqlClient.SqlParameter("@id", rowId)));
                }

            }
        }
        /// <summary>
        /// Returns one unit of the line under the menu. A line with a quantity of 1 is removed
        /// completely; otherwise its quantity and total are reduced, and the sale, the account
        /// movement and the balance are lowered by one unit price.
        /// </summary>
        private void ürünüİadeAlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (rowId != 0)
            {
                DialogResult cevap;
                cevap = MessageBox.Show("İADE ALMAK İSTEDİĞİNİZE EMİN MİSİNİZ", "İADE İŞLEMİ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (cevap == DialogResult.Yes)
                {
                    string adet = sql.CommScalar("SELECT sts_adet FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + "").ToString();
                    int stok = Convert.ToInt32(sql.CommScalar("SELECT sts_stok_id FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + ""));
                    string fiyat = sql.CommScalar("SELECT sts_fiyat FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + "").ToString();
                    // A quantity of 1 takes the same path as deleting the whole line, with the
                    // full line total used as the amount.
                    if (Convert.ToInt32(adet) == 1)
                    {
                        string tutar = sql.CommScalar("SELECT sts_tutar FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + "").ToString();
                        int unvan = Convert.ToInt32(sql.CommScalar("SELECT sts_unvan FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + " "));
                        int cari = Convert.ToInt32(sql.CommScalar("SELECT sts_cari FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + " "));
                        sql.CommScalar("DELETE FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + "");
                        string maliyet = sql.CommScalar("SELECT SUM(st_fiyat_alis*sts_adet) FROM SATIS_HAREKETLERI LEFT JOIN STOK ON st_id=sts_stok_id WHERE sts_satis_id=" + satis + "").ToString();
                        string kar = sql.CommScalar("SELECT SUM(sts_tutar-(st_fiyat_alis*sts_adet)) FROM SATIS_HAREKETLERI LEFT JOIN STOK ON st_id=sts_stok_id WHERE sts_satis_id=" + satis + "").ToString();
                        sql.CommScalar("UPDATE SATISLAR SET s_nakit=s_nakit-CAST('" + tutar.Replace(',', '.') + "' AS FLOAT),s_tutar=s_tutar-CAST('" + tutar.Replace(',', '.') + "' AS FLOAT),  s_maliyet=CAST('" + maliyet.Replace(',', '.') + "' AS FLOAT),s_kar=CAST('" + kar.Replace(',', '.') + "' AS FLOAT) WHERE s_id=" + satis + "");
                        string tutarc = sql.CommScalar("SELECT ch_ucret FROM CARI_HAREKETLER WHERE ch_id=" + cari + "").ToString();
                        tutarc = (float.Parse(tutarc) - float.Parse(tutar)).ToString();
                        sql.CommScalar("UPDATE CARI_HAREKETLER SET ch_ucret=CAST('" + tutarc.Replace(',', '.') + "' AS FLOAT) WHERE ch_id=" + cari + "");
                        string bakiye = sql.CommScalar("SELECT c_bakiye FROM CARILER WHERE c_id=" + unvan + "").ToString();
                        string toplam = (float.Parse(bakiye) - float.Parse(tutar)).ToString();
                        sql.CommScalar("UPDATE CARILER SET c_bakiye=CAST('" + toplam.Replace(',', '.') + "' AS FLOAT) WHERE c_id=" + unvan + "");
                        sql.CommScalar("UPDATE STOK SET st_adet=st_adet+CAST('" + adet.Replace(',', '.') + "' AS FLOAT) WHERE st_id=" + stok + "");
                    }
                    else
                    {
                        // Quantity and total are both lowered by one unit. For example, 3 units at
                        // 50 with a total of 150 become 2 units with a total of 100.
                        sql.CommScalar("UPDATE SATIS_HAREKETLERI SET sts_adet=sts_adet-1 WHERE sts_id=" + rowId + " ");
                        sql.CommScalar("UPDATE SATIS_HAREKETLERI SET sts_tutar=sts_tutar-sts_fiyat WHERE sts_id=" + rowId + " ");
                        // The unit price, 50 in that example, is the amount taken off the sale,
                        // the account movement and the customer balance.
                        string tutar = sql.CommScalar("SELECT sts_fiyat FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + "").ToString();
                        // The sums run after the update, so the new cost and profit reflect the
                        // reduced quantity.
                        string maliyet = sql.CommScalar("SELECT SUM(st_fiyat_alis*sts_adet) FROM SATIS_HAREKETLERI LEFT JOIN STOK ON st_id=sts_stok_id WHERE sts_satis_id=" + satis + "").ToString();
                        string kar = sql.CommScalar("SELECT SUM(sts_tutar-(st_fiyat_alis*sts_adet)) FROM SATIS_HAREKETLERI LEFT JOIN STOK ON st_id=sts_stok_id WHERE sts_satis_id=" + satis + "").ToString();
                        sql.CommScalar("UPDATE SATISLAR SET s_nakit=s_nakit-CAST('" + tutar.Replace(',', '.') + "' AS FLOAT),s_tutar=s_tutar-CAST('" + tutar.Replace(',', '.') + "' AS FLOAT),  s_maliyet=CAST('" + maliyet.Replace(',', '.') + "' AS FLOAT),s_kar=CAST('" + kar.Replace(',', '.') + "' AS FLOAT) WHERE s_id=" + satis + "");
                        // The customer and account ids can be read here because in this branch the
                        // line still exists.
                        int unvan = Convert.ToInt32(sql.CommScalar("SELECT sts_unvan FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + " "));
                        int cari = Convert.ToInt32(sql.CommScalar("SELECT sts_cari FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + " "));
                        string tutarc = sql.CommScalar("SELECT ch_ucret FROM CARI_HAREKETLER WHERE ch_id=" + cari + "").ToString();
                        tutarc = (float.Parse(tutarc) - float.Parse(tutar)).ToString();
                        sql.CommScalar("UPDATE CARI_HAREKETLER SET ch_ucret=CAST('" + tutarc.Replace(',', '.') + "' AS FLOAT) WHERE ch_id=" + cari + "");
                        string bakiye = sql.CommScalar("SELECT c_bakiye FROM CARILER WHERE c_id=" + unvan + "").ToString();
                        string toplam = (float.Parse(bakiye) - float.Parse(tutar)).ToString();
                        sql.CommScalar("UPDATE CARILER SET c_bakiye=CAST('" + toplam.Replace(',', '.') + "' AS FLOAT) WHERE c_id=" + unvan + "");
                        // Exactly one unit goes back to stock, matching the single unit taken off
                        // the line.
                        sql.CommScalar("UPDATE STOK SET st_adet=st_adet+1 WHERE st_id=" + stok + "");
                    }
                    // In the reducing branch the line remains, so the count is not zero; only the
                    // branch that removes the line can empty a sale.
                    if (Convert.ToInt32(sql.CommScalar("SELECT COUNT(*) FROM SATIS_HAREKETLERI WHERE sts_satis_id=@satis", new System.Data.SqlClient.SqlParameter("@satis", satis))) == 0)
                        sql.CommScalar("DELETE FROM SATISLAR WHERE s_id=" + satis + "");
                    var satisRapor = (SatisRaporlari)System.Windows.Forms.Application.OpenForms["SatisRaporlari"];
                    if (kod != 1)
                    {
                        satisRapor.SatisTablo();
                        this.SatisTablo();
                    }
                    else
                    {
                        this.HepsiniGoster();
                    }

                }
            }
        }
        /// <summary>
        /// Returns every unit of the line. The steps are the same as in silToolStripMenuItem_Click;
        /// only the confirmation text differs.
        /// </summary>
        private void bütünAdetleriİadeAlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (rowId != 0)
            {
                DialogResult cevap;
                cevap = MessageBox.Show("İADE ALMAK İSTEDİĞİNİZE EMİN MİSİNİZ", "İADE İŞLEMİ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (cevap == DialogResult.Yes)
                {
                    // fiyat holds sts_tutar, the line total, not the unit price, so the full
                    // amount of the line is reversed.
                    string fiyat = sql.CommScalar("SELECT sts_tutar FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + "").ToString();
                    string adet = sql.CommScalar("SELECT sts_adet FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + "").ToString();
                    int stok = Convert.ToInt32(sql.CommScalar("SELECT sts_stok_id FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + ""));
                    int unvan = Convert.ToInt32(sql.CommScalar("SELECT sts_unvan FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + " "));
                    int cari = Convert.ToInt32(sql.CommScalar("SELECT sts_cari FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + " "));
                    sql.CommScalar("DELETE FROM SATIS_HAREKETLERI WHERE sts_id=" + rowId + "");
                    string maliyet = sql.CommScalar("SELECT SUM(st_fiyat_alis*sts_adet) FROM SATIS_HAREKETLERI LEFT JOIN STOK ON st_id=sts_stok_id WHERE sts_satis_id=" + satis + "").ToString();
                    string kar = sql.CommScalar("SELECT SUM(sts_tutar-(st_fiyat_alis*sts_adet)) FROM SATIS_HAREKETLERI LEFT JOIN STOK ON st_id=sts_stok_id WHERE sts_satis_id=" + satis + "").ToString();
                    sql.CommScalar("UPDATE SATISLAR SET s_nakit=s_nakit-CAST('" + fiyat.Replace(',', '.') + "' AS FLOAT),s_tutar=s_tutar-CAST('" + fiyat.Replace(',', '.') + "' AS FLOAT),  s_maliyet=CAST('" + maliyet.Replace(',', '.') + "' AS FLOAT),s_kar=CAST('" + kar.Replace(',', '.') + "' AS FLOAT) WHERE s_id=" + satis + "");
                    string tutarc = sql.CommScalar("SELECT ch_ucret FROM CARI_HAREKETLER WHERE ch_id=" + cari + "").ToString();
                    tutarc = (float.Parse(tutarc) - float.Parse(fiyat)).ToString();
                    sql.CommScalar("UPDATE CARI_HAREKETLER SET ch_ucret=CAST('" + tutarc.Replace(',', '.') + "' AS FLOAT) WHERE ch_id=" + cari + "");
                    string bakiye = sql.CommScalar("SELECT c_bakiye FROM CARILER WHERE c_id=" + unvan + "").ToString();
                    string toplam = (float.Parse(bakiye) - float.Parse(fiyat)).ToString();
                    sql.CommScalar("UPDATE CARILER SET c_bakiye=CAST('" + toplam.Replace(',', '.') + "' AS FLOAT) WHERE c_id=" + unvan + "");
                    sql.CommScalar("UPDATE STOK SET st_adet=st_adet+CAST('" + adet.Replace(',', '.') + "' AS FLOAT) WHERE st_id=" + stok + "");
                    if (Convert.ToInt32(sql.CommScalar("SELECT COUNT(*) FROM SATIS_HAREKETLERI WHERE sts_satis_id=@satis", new System.Data.SqlClient.SqlParameter("@satis", satis))) == 0)
                        sql.CommScalar("DELETE FROM SATISLAR WHERE s_id=" + satis + "");
                    var satisRapor = (SatisRaporlari)System.Windows.Forms.Application.OpenForms["SatisRaporlari"];
                    if (kod != 1)
                    {
                        satisRapor.SatisTablo();
                        this.SatisTablo();
                    }
                    else
                    {
                        this.HepsiniGoster();
                    }

                }
            }
        }
        /// <summary>
        /// Returns the whole sale satis. The menu item is hidden in all-sales mode, so this runs
        /// only in single-sale mode, and rowId serves only to check that the menu opened on a data
        /// row.
        /// </summary>
        private void bütünSatışıİadeAlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(rowId!=0)
            {
                DialogResult cevap;
                cevap = MessageBox.Show("İADE ALMAK İSTEDİĞİNİZE EMİN MİSİNİZ?", "İADE İŞLEMİ",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
                if (cevap == DialogResult.Yes)
                {
                    // The amount, customer and account movement are read from the SATISLAR header
                    // rather than from the lines.
                    string fiyat = sql.CommScalar("SELECT s_tutar FROM SATISLAR WHERE s_id=" + satis + "").ToString();
                    int unvan = Convert.ToInt32(sql.CommScalar("SELECT s_unvan FROM SATISLAR WHERE s_id=" + satis + " "));
                    int cari = Convert.ToInt32(sql.CommScalar("SELECT s_cari FROM SATISLAR WHERE s_id=" + satis + " "));
                    string bakiye = sql.CommScalar("SELECT c_bakiye FROM CARILER WHERE c_id=" + unvan + "").ToString();
                    // The customer balance is lowered by the sale total; for example a balance of
                    // 1000 and a sale of 350 leave 650.
                    string toplam = (float.Parse(bakiye) - float.Parse(fiyat)).ToString();
                    sql.CommScalar("UPDATE CARILER SET c_bakiye=CAST(" + toplam.Replace(',','.') + " AS FLOAT) WHERE c_id=" + unvan + "");
                    // The lines are fetched before they are deleted below, so their quantities can
                    // still be put back into stock.
                    DataTable dt = sql.ShowTable("SELECT sts_adet AS ADET,sts_stok_id AS STOK FROM SATIS_HAREKETLERI WHERE sts_satis_id=" + satis + "");
                    if (dt.Rows.Count > 0)
                    {
                        
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // Each line's quantity goes back to its own stock item; for
                                // example, lines of 2 units of item A and 1 unit of item B add 2
                                // to A and 1 to B.
                                sql.CommScalar("UPDATE STOK SET st_adet=st_adet+CAST(" + dt.Rows[i]["ADET"].ToString().Replace(',', '.') + " AS FLOAT) WHERE st_id=" + Convert.ToInt32(dt.Rows[i]["STOK"]) + "");
                            }
                      
                       
                    }
                   

                    // Unlike the line actions, which lower ch_ucret, this deletes the account
                    // movement outright, and it removes the sale header together with all of its
                    // lines.
                    sql.CommScalar("DELETE FROM SATISLAR WHERE s_id=" + satis + "");
                    sql.CommScalar("DELETE FROM CARI_HAREKETLER WHERE ch_id=" + cari + " ");
                    sql.CommScalar("DELETE FROM SATIS_HAREKETLERI WHERE sts_satis_id=" + satis + "");
                    ((SatisRaporlari)System.Windows.Forms.Application.OpenForms["SatisRaporlari"]).SatisTablo();
                    // The grid reloads with the now-deleted sale and therefore shows no rows.
                    this.SatisTablo();
                }

            }
        }



    }
}
