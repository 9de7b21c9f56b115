/*
 * Lists active customers in a DevExpress grid and opens the other customer forms from it. On load
 * the form connects, builds a machine identifier from the machine name and first usable MAC
 * address, shows the active customer count in label1, and fills the grid through CariDoldur.
 * Opening the context menu, or double-clicking, reads the focused row's ID into cariGridRow; the
 * per-customer handlers return when it is 0 and otherwise hand the ID to a dialog. Deleting and
 * updating save the grid's filter text in filterString, and CariDoldur applies it again when it
 * next reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using DevExpress.XtraEditors;

namespace GARNOMEX
{    
    public partial class CariHesapTablo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// ID of the customer picked by the last menu opening or double-click; 0 means no row was
        /// picked, and the per-customer handlers return at once on it.
        /// </summary>
        int cariGridRow;        
        /// <summary>
        /// Machine name followed by the MAC string from GetMACAddress, set once when the form
        /// loads.
        /// </summary>
        String pcKullanici;
        /// <summary>
        /// Phone of the row that was focused when the context menu opened; it is passed on to the
        /// SMS editor.
        /// </summary>
        string tel;
        /// <summary>
        /// Grid filter text kept across a reload; null or empty means no filter is restored.
        /// </summary>
        String filterString;
        SqlConnecitonClass sql = new SqlConnecitonClass();
        public CariHesapTablo()
        {
            InitializeComponent();
        }

        public int kullanici { get; set; }

        private void CariHesapTablo_Load(object sender, EventArgs e)
        {          
            // Connects before any query below runs, because the count and the grid both depend on
            // it.
            SqlConnecitonClass.Baglan();
            pcKullanici = System.Environment.MachineName + GetMACAddress();
            // Uses the same WHERE clause as the grid query, so the label matches the grid's
            // unfiltered row count.
            label1.Text = sql.CommScalar("SELECT COUNT(*) FROM CARILER WHERE c_unvan!='PEŞİN CARİ' AND c_iptal=0").ToString();
            CariDoldur();
        }

        public static string GetMACAddress()
        {
            System.Net.NetworkInformation.NetworkInterface[] nics = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            String sMacAddress = string.Empty;
            // An adapter that reports an empty address leaves sMacAddress empty, so the next
            // adapter is tried; the result is the first non-empty address.
            foreach (System.Net.NetworkInformation.NetworkInterface adapter in nics)
            {
                if (sMacAddress == String.Empty)// only return MAC Address from first card  
                {
                    sMacAddress = adapter.GetPhysicalAddress().ToString();
                }
            }
            // Empty when there are no interfaces or none of them reports an address.
            return sMacAddress;
        }
        
        private void silToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cariGridRow ==0 ) return; 
           DialogResult dialogResult = MessageBox.Show("BU CARİ HESABA AİT BÜTÜN HAREKETLER VE SATIŞLAR SİLİNECEKTİR.SİLMEK İSTİYOR MUSUNUZ?", "SİLME İŞLEMİ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                // Saved before the reload so the user's filter is applied again to the new data.
                filterString = cariGrid.ActiveFilterString;                
                // Sets the cancel flag instead of removing the row; c_iptal=1 keeps the customer
                // out of both the list and the count query.
                sql.CommScalar("UPDATE CARILER SET c_iptal=1 WHERE c_id=" + cariGridRow);                
                CariDoldur();
            }   
        }

        private void yenileToolStripMenuItem_Click(object sender, EventArgs e)
        {
           CariDoldur();
        }
      
        private void güncelleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cariGridRow == 0) return;         
            filterString = cariGrid.ActiveFilterString;
            CariHesapKayit cari = new CariHesapKayit();
            cari.cariId = cariGridRow;
            // The saved filter takes effect on the next CariDoldur call, for example through
            // Yenile.
            cari.ShowDialog();                                            
        }
        public void CariDoldur()
        {
            // Detaching the source and clearing columns first lets the grid create its columns
            // anew from the query's result set.
            cariGridControl.DataSource = null;
            cariGrid.Columns.Clear();
            // GEÇEN_GÜN is DATEDIFF from today to the last movement, so it is negative for past
            // dates. A movement 10 days ago gives -10 and one 2 days ago gives -2, so DESC lists
            // the most recent first. Customers with no movements get NULL, which SQL Server sorts
            // last under DESC.
            cariGridControl.DataSource = sql.ShowTable("SELECT [c_id] AS ID,"+
                    "(SELECT max(ch_tarih) FROM CARI_HAREKETLER WHERE ch_cari=c_id) AS SON_İŞLEM_TARİHİ," +
                    "(SELECT DATEDIFF(day, GETDATE(), MAX(ch_tarih)) FROM CARI_HAREKETLER WHERE ch_cari=c_id) AS GEÇEN_GÜN," +
                    "[c_unvan] AS ÜNVAN,[c_tel] AS TEL,[c_bakiye] AS BAKİYE "+
                    "FROM[dbo].[CARILER] WHERE c_unvan!='PEŞİN CARİ' AND c_iptal=0 ORDER BY GEÇEN_GÜN DESC");           
            cariGridControl.TabIndex = 0;
            cariGrid.OptionsBehavior.AllowIncrementalSearch = true;
            cariGrid.OptionsView.ShowAutoFilterRow = true;
            cariGrid.OptionsView.ShowGroupPanel = false;
            // The view is not read-only, but the loop below turns off editing on every column, so
            // cells still cannot be edited.
            cariGrid.OptionsBehavior.ReadOnly = false;
            cariGrid.OptionsView.ColumnAutoWidth = true;
            cariGrid.FocusedRowHandle = 0;
            cariGrid.OptionsView.ShowFooter = true;
            cariGrid.FocusedRowHandle = 0;
            cariGrid.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            cariGrid.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            cariGrid.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            for (int i = 0; i < cariGrid.Columns.Count; i++)
            {
                String tip = cariGrid.Columns[i].ColumnType.ToString();
                cariGrid.Columns[i].OptionsColumn.AllowEdit = false;
                cariGrid.Columns[i].OptionsFilter.FilterPopupMode =DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
                // Only double and decimal columns get two-decimal display and a summed footer; for
                // example, balances 1200.5 and -300 give a footer sum of 900.5 shown with two
                // decimals.
                if (tip== "System.Double" || tip == "System.Decimal")
                {
                    cariGrid.Columns[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    cariGrid.Columns[i].DisplayFormat.FormatString = "n2";
                    cariGrid.Columns[i].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    cariGrid.Columns[i].SummaryItem.DisplayFormat = "{0:N2}";
                    cariGrid.Columns[i].SummaryItem.Tag = 1;
                }
            }
           
            // Runs after formatting so the column widths follow the formatted text.
            cariGrid.BestFitColumns();
            // Column 0 is ID, the first column in the SELECT; it is hidden but can still be read
            // by field name in the row handlers.
            cariGrid.Columns[0].Visible = false;

            // Parsing the saved text restores the filter on the freshly created columns.
            if (!String.IsNullOrEmpty(filterString))
                cariGrid.ActiveFilterCriteria = DevExpress.Data.Filtering.CriteriaOperator.Parse(filterString);                       
        }

        private void hesapHareketleriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cariGridRow == 0) return;
            CariHareketler cariHareketler = new CariHareketler();
            cariHareketler.cariId = cariGridRow;
            cariHareketler.ShowDialog();
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Reset first, so an ID from an earlier opening never reaches a handler when the grid
            // is empty or no data row is focused.
            cariGridRow = 0;
            if (cariGrid.RowCount == 0) return;
            int r1 = cariGrid.FocusedRowHandle;
            // Negative handles, such as the auto-filter row or group rows, are skipped. No
            // customer is then chosen, and the menu handlers do nothing.
            if (r1 == 0 || r1 > 0)            
            {
                // Reads by field name from the row's data, so the hidden ID column still works.
                cariGridRow = Convert.ToInt32(cariGrid.GetRowCellValue(r1, "ID").ToString());
                tel= cariGrid.GetRowCellValue(r1, "TEL").ToString();
            }
        }
       
        private void cariGridControl_DoubleClick(object sender, EventArgs e)
        {
            if (cariGrid.RowCount == 0) return;
            int r1 = cariGrid.FocusedRowHandle;
            // With a negative focused handle, such as the auto-filter row, no payment form opens.
            if (r1 == 0 || r1 > 0)
                cariGridRow = Convert.ToInt32(cariGrid.GetRowCellValue(r1, "ID").ToString());
            else
                return;
            // Opened with Show rather than ShowDialog, so this list stays usable while payment
            // forms are open; kod is set to 1 for it.
            ÖdemeAl odeme = new ÖdemeAl();
            odeme.cariId = cariGridRow;           
            odeme.kod = 1;
            odeme.Show();
        }

        private void yazdırToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DevExpress.XtraPrinting.PrintableComponentLink pcl = new DevExpress.XtraPrinting.PrintableComponentLink();
            // Prints the grid as it is currently displayed, with the active filter and the footer
            // sums.
            pcl.Component = cariGridControl;
            pcl.PageHeaderFooter = true;
            DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();
            pcl.PrintingSystem = ps;
            // Image.FromFile resolves the relative name against the process's current directory;
            // the image becomes index 0 for the header below.
            pcl.Images.Add(Image.FromFile("ruzgar_baslik1.png"));
            DevExpress.XtraPrinting.PageHeaderArea pha = new DevExpress.XtraPrinting.PageHeaderArea();
            // "[Image 0]" places the first image added to pcl.Images in the page header.
            pha.Content.AddRange(new string[]{"[Image 0]"});
            pcl.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(pha, null);
            // The 105 top margin leaves room for the header image above the grid.
            pcl.Margins.Top = 105;
            pcl.RtfReportHeader = "MÜŞTERİ LİSTESİ";
            pcl.ShowPreview();
        }

        private void exceldenAktarToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }        

        private void bakiyeleriAktarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExcelVeriCek excel = new ExcelVeriCek();
            // kod tells ExcelVeriCek which import to run: 1 for the "Bilgileri Aktar" item, 2 for
            // the movements item below.
            excel.kod=1;
            excel.ShowDialog(); 
        }

        private void hareketleriAktarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExcelVeriCek excel = new ExcelVeriCek();
            excel.kod = 2;
            excel.ShowDialog();
        }

        private void smsGönderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cariGridRow == 0) return;
            SmsDuzenleyici smsDuzenleme = new SmsDuzenleyici();
            // The phone captured when the menu opened travels with the ID, so the editor gets both
            // for the same row.
            smsDuzenleme.gelenCari = cariGridRow;
            smsDuzenleme.gelenTel = tel;
            smsDuzenleme.ShowDialog();
        }

        private void smsGeçmişiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cariGridRow == 0) return;
            SmsGecmis sms = new SmsGecmis();
            sms.cariId= cariGridRow;
            sms.ShowDialog();
        }

        private void simpleButton16_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Repeats the context menu's print steps, so the YAZDIR button and the Yazdır item
            // give the same preview.
            DevExpress.XtraPrinting.PrintableComponentLink pcl = new DevExpress.XtraPrinting.PrintableComponentLink();
            pcl.Component = cariGridControl;
            pcl.PageHeaderFooter = true;
            DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();
            pcl.PrintingSystem = ps;
            pcl.Images.Add(Image.FromFile("ruzgar_baslik1.png"));
            DevExpress.XtraPrinting.PageHeaderArea pha = new DevExpress.XtraPrinting.PageHeaderArea();
            pha.Content.AddRange(new string[] { "[Image 0]" });
            pcl.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(pha, null);
            pcl.Margins.Top = 105;
            pcl.RtfReportHeader = "MÜŞTERİ LİSTESİ";
            pcl.ShowPreview();
        }

        private void cariEkstreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cariGridRow == 0) return;           
            CariEkstre cari = new CariEkstre();
            // The statement form receives the customer ID through its cari field.
            cari.cari = cariGridRow;                                               
            cari.ShowDialog();
        }
    }
}
