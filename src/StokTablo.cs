/*
 * Lists the stock items not marked cancelled in an editable grid and lets the user act on one
 * picked item through a right-click menu, cell edits and print and export commands. On load it
 * opens the connection, builds a machine string and fills the grid. Opening the menu, clicking a
 * row or editing a cell stores the picked item's ID in stokGridRow, which the delete, update and
 * label actions read. Before each reload the grid's active filter is saved in filterString, and
 * the edited row handle in duzenlenenSatir, so StokDoldur can restore them.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FastReport;
using DevExpress.XtraPrinting;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Controls;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;

namespace GARNOMEX
{
    public partial class StokTablo : XtraForm
    {
        /// <summary>
        /// stokGridRow holds the ID of the item that menu actions work on, with 0 meaning none;
        /// duzenlenenSatir holds the row handle of the last edited cell and starts at 0.
        /// </summary>
        int stokGridRow = 0, duzenlenenSatir;
        /// <summary>
        /// filterString holds the grid filter captured before a reload, with null or empty meaning
        /// no filter; pcKullanici is the machine name followed by the MAC text.
        /// </summary>
        string filterString = null, pcKullanici;

        /// <summary>
        /// Every query in this form goes through this instance; the static Baglan call on Load
        /// comes before the first query.
        /// </summary>
        SqlConnecitonClass sql = new SqlConnecitonClass();
        public StokTablo()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Rebuilds the grid from scratch. Clearing the data source and the columns first makes the
        /// columns come out of the new result set, so each reload undoes the user's own column
        /// changes and applies the settings below again.
        /// </summary>
        public void StokDoldur()
        {
            stokGridControl.DataSource = null;
            stokGrid.Columns.Clear();
            stokGridControl.DataSource = sql.ShowTable("SELECT [st_id] AS ID,[st_alt_1] AS STOK_NO,[st_kodu] AS STOK_KODU,[st_barkod] AS BARKOD,[sk_adi] AS KATEGORİ,[st_adi] AS STOK_ADI,[st_adet] AS ADET,[st_fiyat_alis] AS ALIŞ_FİYATI,[st_fiyat_satis] AS SATIŞ_FİYATI,[st_fiyat_alis]*[st_adet] AS TOPLAM_MALİYET,[st_fiyat_satis]*[st_adet] AS TOPLAM_SATIŞ FROM[dbo].[STOK] LEFT JOIN ANA_KATEGORI ON st_ana = sk_id WHERE st_iptal=0  ORDER BY ID DESC");
            this.stokGridControl.TabIndex = 0;
            this.stokGrid.OptionsBehavior.AllowIncrementalSearch = true;
            this.stokGrid.OptionsView.ShowAutoFilterRow = true;
            this.stokGrid.OptionsView.ShowGroupPanel = false;
            this.stokGrid.OptionsBehavior.ReadOnly = false;
            this.stokGrid.OptionsView.ColumnAutoWidth = true;
            this.stokGrid.FocusedRowHandle = 0;
            this.stokGrid.OptionsView.ShowFooter = true;
            this.stokGrid.FocusedRowHandle = 0;
            this.stokGrid.OptionsView.HeaderFilterButtonShowMode = FilterButtonShowMode.SmartTag;
            this.stokGrid.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            for (int i = 0; i < stokGrid.Columns.Count; i++)
            {
                // Full type name of the column's data, compared as text below.
                string tip = stokGrid.Columns[i].ColumnType.ToString();
                // Only the columns that ValidatingEditor writes back can be edited.
                stokGrid.Columns[i].OptionsColumn.AllowEdit = stokGrid.Columns[i].FieldName == "ADET" || stokGrid.Columns[i].FieldName == "ALIŞ_FİYATI" || stokGrid.Columns[i].FieldName == "SATIŞ_FİYATI";
                this.stokGrid.Columns[i].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
                // Only double and decimal columns get two-decimal display and a footer sum. For
                // example, TOPLAM_MALİYET is alış price times quantity per row, and its footer
                // adds those products over the rows the filter leaves.
                if (tip == "System.Double" || tip == "System.Decimal")
                {
                    this.stokGrid.Columns[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.stokGrid.Columns[i].DisplayFormat.FormatString = "n2";
                    this.stokGrid.Columns[i].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    this.stokGrid.Columns[i].SummaryItem.DisplayFormat = "{0:N2}";
                    this.stokGrid.Columns[i].SummaryItem.Tag = 1;
                }
            }
            stokGrid.BestFitColumns();
            // Column 0 is ID, as the query selects it first. It is hidden but still read by the
            // "ID" lookups in the handlers.
            this.stokGrid.Columns[0].Visible = false;

            // Filter text saved before the reload is parsed back into criteria, so the user keeps
            // the same filtered view after a delete or an edit.
            if (!string.IsNullOrEmpty(filterString))
                this.stokGrid.ActiveFilterCriteria = CriteriaOperator.Parse(filterString);
            // Focus goes one handle below the last edited row. With duzenlenenSatir still 0 on
            // first load, handle 1 gets focus; after an edit at handle 4, handle 5 does.
            this.stokGrid.FocusedRowHandle = duzenlenenSatir + 1 ;

        }

        /// <summary>
        /// Returns the address text of the first interface the loop reads. Once a non-empty value
        /// is found, later interfaces are passed over; with no interfaces, or only empty addresses,
        /// it returns an empty string.
        /// </summary>
        public static string GetMACAddress()
        {
            NetworkInterface[] networkInterfaces =
                  NetworkInterface.GetAllNetworkInterfaces();
            string physicalAddress = string.Empty;
            foreach (NetworkInterface networkInterface in networkInterfaces)
            {
                if (physicalAddress == string.Empty)
                {
                    physicalAddress =
                   networkInterface.GetPhysicalAddress().ToString();
                }
            }
            return physicalAddress;

        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            StokDoldur();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Zero means no row was picked when the menu opened, so nothing is deleted.
            // Deletion is soft: st_iptal is set to 1, and the list query hides those rows.
            if (stokGridRow != 0)
            {
                // The filter is captured before the dialog, so a confirmed delete reloads into the
                // same filtered view.
                filterString = stokGrid.ActiveFilterString;
                DialogResult cevap = MessageBox.Show("SİLMEK İSTİYOR MUSUNUZ?", "SİLME İŞLEMİ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (cevap == DialogResult.Yes)
                {
                    sql.CommScalar("UPDATE STOK SET st_iptal=1 WHERE st_id=" + stokGridRow);
                    this.StokDoldur();
                }
            }

        }

        /// <summary>
        /// Opens the edit form modally with the picked ID, which is 0 if no row was picked. The
        /// grid is not reloaded when the form closes; the saved filter is reapplied on the next
        /// StokDoldur call.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            filterString = stokGrid.ActiveFilterString;
            StokKayit stokKayit = new StokKayit();
            stokKayit.stokId = stokGridRow;
            stokKayit.ShowDialog();
        }

        /// <summary>
        /// The connection is set up before StokDoldur runs its first query.
        /// </summary>
        private void StokTablo_Load(object sender, EventArgs e)
        {
            SqlConnecitonClass.Baglan();
            pcKullanici = Environment.MachineName + GetMACAddress();
            StokDoldur();
        }

        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
            // With no rows, GetRowCellValue would have nothing to read, so no item is picked.
            // Negative handles, such as the auto-filter row or group rows, pick none either.
            stokGridRow = 0;
            if (stokGrid.RowCount != 0)
            {
                int rowHandle = this.stokGrid.FocusedRowHandle;
                // Equal to rowHandle >= 0, meaning a data row.
                if (rowHandle == 0 || rowHandle > 0)
                    stokGridRow = Convert.ToInt32(this.stokGrid.GetRowCellValue(rowHandle, "ID").ToString());
            }
        }

        /// <summary>
        /// Marks only the picked item with st_etiket=1, then loads and shows the label report from
        /// the report folder relative to the working directory.
        /// </summary>
        private void etiketYazdırToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (stokGridRow != 0)
            {
                using (Report report = new Report())
                {
                    sql.CommScalar("UPDATE STOK SET st_etiket=1 WHERE st_id=" + stokGridRow);
                    report.Load(@"report\etiket.frx");
                    report.Show();
                }

            }
            // Runs on every click, even when nothing was picked, and clears st_etiket on all rows,
            // so the next label print starts with no item marked.
            sql.CommScalar("UPDATE STOK SET st_etiket=0");
        }

        private void simpleButton16_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sends the grid, as laid out on screen, to a print preview, with a header image on each
        /// page.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            PrintableComponentLink link = new PrintableComponentLink(); //this printableComponentLink will be used to send the grid to the printingsystem  
            link.Component = stokGridControl; //set the grid to print  
            link.PageHeaderFooter = true; //we need the header footer on each print page  
            PrintingSystem printingSystem1 = new PrintingSystem(); //we need a report to add our component to  
            link.PrintingSystem = printingSystem1;

            // The image file is read from the working directory; if it is missing, Image.FromFile
            // throws and no preview opens.
            Image image = Image.FromFile("firma_baslik1.png");
            link.Images.Add(image);
            PageHeaderArea pageHeaderArea1 = new PageHeaderArea();
            // "[Image 0]" refers to the first entry of link.Images, which is the header image
            // added above.
            pageHeaderArea1.Content.AddRange(new String[] { "[Image 0]" });
            // This replaces the true value set earlier with a header holding only the image area.
            link.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(pageHeaderArea1, null);
            // The top margin is set to 105 so the page has room for the header image above the
            // grid.
            link.Margins.Top = 105;
            link.RtfReportHeader = "STOK LİSTESİ";
            link.ShowPreview();
        }

        /// <summary>
        /// Opens the import dialog modally with kod set to 3. The grid is not reloaded afterwards.
        /// </summary>
        private void exceldenAlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExcelVeriCek excelVeriCek = new ExcelVeriCek();
            excelVeriCek.kod = 3;
            excelVeriCek.ShowDialog();
        }

        private void topluFiyatGüncelleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TopluFiyatGuncelle topluFiyat = new TopluFiyatGuncelle();
            topluFiyat.ShowDialog();
        }

        /// <summary>
        /// Each of the three editable columns follows the same steps. The text is parsed with the
        /// current culture, values below zero are rejected and 0 is accepted. An accepted value is
        /// written straight to STOK, and then the whole grid is reloaded from the database.
        /// </summary>
        private void stokGrid_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (this.stokGrid.FocusedColumn.FieldName == "ADET") 
            {
                double result;
                if (!double.TryParse(e.Value as string, out result))
                {
                    // Optionally set the Error text to provide more information to the user.
                    e.Valid = false;
                    e.ErrorText = "Lütfen rakam giriniz";
                }
                else
                {
                    if (result < 0)
                    {
                        e.Valid = false;
                        e.ErrorText = "Lütfen sıfırdan büyük rakam giriniz";
                    }
                    else
                    {
                        // The handle is kept so that the reload focuses near the edited row. The
                        // item's ID is read from the hidden ID column.
                        duzenlenenSatir = this.stokGrid.FocusedRowHandle;
                        if (duzenlenenSatir == 0 || duzenlenenSatir > 0)
                            stokGridRow = Convert.ToInt32(this.stokGrid.GetRowCellValue(duzenlenenSatir, "ID").ToString());
                        // Replace turns a culture decimal comma into the dot SQL expects. For
                        // example, "12,5" parses to 12.5, its ToString gives "12,5" and the
                        // command gets CAST(12.5 AS FLOAT).
                        sql.CommScalar("UPDATE STOK SET st_adet=CAST(" + result.ToString().Replace(',','.') + " AS FLOAT) WHERE st_id=" + stokGridRow);
                        filterString = stokGrid.ActiveFilterString;
                        this.StokDoldur();
                    }
                    
                }

            }


            else if (this.stokGrid.FocusedColumn.FieldName == "ALIŞ_FİYATI")
            {
                // Same steps as the ADET branch, but the value goes to st_fiyat_alis.
                double result;
                if (!double.TryParse(e.Value as string, out result))
                {
                    // Optionally set the Error text to provide more information to the user.
                    e.Valid = false;
                    e.ErrorText = "Lütfen rakam giriniz";
                }
                else
                {
                    if (result < 0)
                    {
                        e.Valid = false;
                        e.ErrorText = "Lütfen sıfırdan büyük rakam giriniz";
                    }
                    else
                    {
                        duzenlenenSatir = this.stokGrid.FocusedRowHandle;
                        if (duzenlenenSatir == 0 || duzenlenenSatir > 0)
                            stokGridRow = Convert.ToInt32(this.stokGrid.GetRowCellValue(duzenlenenSatir, "ID").ToString());
                        sql.CommScalar("UPDATE STOK SET st_fiyat_alis=CAST(" + result.ToString().Replace(',', '.') + " AS FLOAT) WHERE st_id=" + stokGridRow);
                        filterString = stokGrid.ActiveFilterString;
                        this.StokDoldur();
                    }

                }

            }
            else if (this.stokGrid.FocusedColumn.FieldName == "SATIŞ_FİYATI")
            {
                // Same steps again, but the value goes to st_fiyat_satis.
                double result;
                if (!double.TryParse(e.Value as string, out result))
                {
                    // Optionally set the Error text to provide more information to the user.
                    e.Valid = false;
                    e.ErrorText = "Lütfen rakam giriniz";
                }
                else
                {
                    if (result < 0)
                    {
                        e.Valid = false;
                        e.ErrorText = "Lütfen sıfırdan büyük rakam giriniz";
                    }
                    else
                    {
                        duzenlenenSatir = this.stokGrid.FocusedRowHandle;
                        if (duzenlenenSatir == 0 || duzenlenenSatir > 0)
                            stokGridRow = Convert.ToInt32(this.stokGrid.GetRowCellValue(duzenlenenSatir, "ID").ToString());
                        sql.CommScalar("UPDATE STOK SET st_fiyat_satis=CAST(" + result.ToString().Replace(',', '.') + " AS FLOAT) WHERE st_id=" + stokGridRow);
                        filterString = stokGrid.ActiveFilterString;
                        this.StokDoldur();
                    }

                }

            }

        }

        /// <summary>
        /// Exports every visible column in the grid's column order; the hidden ID column is left
        /// out.
        /// </summary>
        private void bütünÜrünlerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Collections.Generic.List<string> sutunlar = new System.Collections.Generic.List<string>();
            for (int i = 0; i < stokGrid.Columns.Count; i++)
                if (stokGrid.Columns[i].Visible)
                    sutunlar.Add(stokGrid.Columns[i].FieldName);
            ExcelYaz(sutunlar.ToArray(), false);
        }

        /// <summary>
        /// The Cas and Aclas lists hold the same four columns in a different order.
        /// </summary>
        private void casTeraziToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExcelYaz(new string[] { "STOK_NO", "STOK_ADI", "SATIŞ_FİYATI", "STOK_KODU" }, true);
        }

        private void aclasTeraziToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExcelYaz(new string[] { "STOK_NO", "STOK_KODU", "STOK_ADI", "SATIŞ_FİYATI" }, true);
        }

        // Writes a header row and one row per row of the grid; a scale's list takes only the items with a STOK_NO (their PLU).
        private void ExcelYaz(string[] sutunlar, bool teraziListesi)
        {
            SaveFileDialog kaydet = new SaveFileDialog();
            kaydet.Filter = "Excel Dosyası|*.xlsx";
            // If the user cancels the dialog, the method returns before Excel is started.
            if (kaydet.ShowDialog() != DialogResult.OK) return;
            Excel.Application excel = new Excel.Application();
            Excel.Workbook kitap = excel.Workbooks.Add();
            Excel.Worksheet sayfa = (Excel.Worksheet)kitap.Worksheets[1];
            // Row 1 holds the field names as headers, such as STOK_NO.
            for (int j = 0; j < sutunlar.Length; j++)
                sayfa.Cells[1, j + 1] = sutunlar[j];
            // satir starts at 1, so the first data row goes to sheet row 2. Skipped items leave no
            // gaps: if grid row 1 has no STOK_NO, grid rows 0 and 2 go to sheet rows 2 and 3.
            int satir = 1;
            // Only the rows currently in the view are exported, so an active filter limits the
            // export.
            for (int i = 0; i < stokGrid.RowCount; i++)
            {
                // A database NULL comes back as DBNull, whose ToString is empty, so such an item
                // is treated as having no STOK_NO.
                if (teraziListesi && string.IsNullOrEmpty(stokGrid.GetRowCellValue(i, "STOK_NO").ToString())) continue;
                satir++;
                for (int j = 0; j < sutunlar.Length; j++)
                    sayfa.Cells[satir, j + 1] = stokGrid.GetRowCellValue(i, sutunlar[j]);
            }
            // Closing the workbook and then quitting ends the Excel instance this method started.
            kitap.SaveAs(kaydet.FileName);
            kitap.Close();
            excel.Quit();
        }

        /// <summary>
        /// Keeps the picked ID in step with left clicks. Opening the menu works the ID out again
        /// from the focused row.
        /// </summary>
        private void stokGrid_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if (stokGrid.RowCount != 0)
            {
                int rowHandle = this.stokGrid.FocusedRowHandle;
                if (rowHandle == 0 || rowHandle > 0)
                    stokGridRow = Convert.ToInt32(this.stokGrid.GetRowCellValue(rowHandle, "ID").ToString());
            }
        }
    }
}
