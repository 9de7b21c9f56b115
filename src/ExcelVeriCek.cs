using DevExpress.XtraEditors;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace GARNOMEX
{
    public class ExcelVeriCek : XtraForm
    {
        public int kod;
        private SqlConnecitonClass sql = new SqlConnecitonClass();
        // The columns each kod takes, found by their titles in row 1 (an underscore counts as a space); the rows end at the first one with none of them.
        private static readonly string[][] sutunlar = {
            null,
            new string[] { "ÜNVAN", "TELEFON", "BAKİYE" },
            new string[] { "ÜNVAN", "TARİH", "AÇIKLAMA", "TUTAR" },
            new string[] { "STOK NO", "STOK KODU", "BARKOD", "STOK ADI", "ADET", "ALIŞ FİYATI", "SATIŞ FİYATI" } };

        private Label label1;
        private SimpleButton simpleButton1;

        public ExcelVeriCek()
        {
            InitializeComponent();
        }

        private void ExcelVeriCek_Load(object sender, EventArgs e)
        {
            SqlConnecitonClass.Baglan();
            label1.Text = "EXCEL DOSYASININ İLK SAYFASI, 1. SATIRDA BAŞLIKLAR:\n" + string.Join(", ", sutunlar[kod]);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dosya = new OpenFileDialog();
            dosya.Filter = "Excel Dosyası|*.xlsx";
            if (dosya.ShowDialog() != DialogResult.OK) return;
            Excel.Application excel = new Excel.Application();
            Excel.Workbook kitap = excel.Workbooks.Open(dosya.FileName);
            Excel.Worksheet sayfa = (Excel.Worksheet)kitap.Worksheets[1];
            string[] adlar = sutunlar[kod];
            int[] yer = new int[adlar.Length];
            for (int j = 1; Hucre(sayfa, 1, j) != null; j++)
            {
                int k = Array.IndexOf(adlar, Convert.ToString(Hucre(sayfa, 1, j)).Replace('_', ' ').Trim());
                if (k >= 0) yer[k] = j;
            }
            int alinan = 0, atlanan = 0;
            for (int satir = 2; ; satir++)
            {
                object[] v = new object[adlar.Length];
                for (int k = 0; k < v.Length; k++)
                    v[k] = yer[k] == 0 ? null : Hucre(sayfa, satir, yer[k]);
                if (Array.TrueForAll(v, d => d == null)) break;
                if (kod == 1)
                    sql.CommScalar("INSERT INTO CARILER (c_unvan,c_tel,c_bakiye) VALUES(@unvan,@tel,@bakiye)",
                        new SqlParameter("@unvan", Convert.ToString(v[0])), new SqlParameter("@tel", Convert.ToString(v[1])), new SqlParameter("@bakiye", Sayi(v[2])));
                else if (kod == 2)
                {
                    object cari = sql.CommScalar("SELECT c_id FROM CARILER WHERE c_unvan=@unvan AND c_iptal=0", new SqlParameter("@unvan", Convert.ToString(v[0])));
                    if (cari == null)
                    {
                        atlanan++;
                        continue;
                    }
                    sql.CommScalar("INSERT INTO CARI_HAREKETLER (ch_cari,ch_tarih,ch_aciklama,ch_ucret) VALUES(@cari,@tarih,@aciklama,@tutar)",
                        new SqlParameter("@cari", cari), new SqlParameter("@tarih", v[1] is double ? DateTime.FromOADate((double)v[1]) : Convert.ToDateTime(v[1])),
                        new SqlParameter("@aciklama", Convert.ToString(v[2])), new SqlParameter("@tutar", Sayi(v[3])));
                    sql.CommScalar("UPDATE CARILER SET c_bakiye=c_bakiye+@tutar WHERE c_id=@cari", new SqlParameter("@tutar", Sayi(v[3])), new SqlParameter("@cari", cari));
                }
                else
                    sql.CommScalar("INSERT INTO STOK (st_alt_1,st_kodu,st_barkod,st_adi,st_adet,st_fiyat_alis,st_fiyat_satis) VALUES(@no,@kod,@barkod,@adi,@adet,@alis,@satis)",
                        new SqlParameter("@no", Convert.ToString(v[0])), new SqlParameter("@kod", Convert.ToString(v[1])), new SqlParameter("@barkod", Convert.ToString(v[2])),
                        new SqlParameter("@adi", Convert.ToString(v[3])), new SqlParameter("@adet", Sayi(v[4])), new SqlParameter("@alis", Sayi(v[5])), new SqlParameter("@satis", Sayi(v[6])));
                alinan++;
            }
            kitap.Close();
            excel.Quit();
            MessageBox.Show(alinan + " SATIR AKTARILDI" + (kod == 2 ? ", ÜNVANI BULUNAMAYAN " + atlanan + " SATIR ATLANDI" : ""), "BİLGİLENDİRME", MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (kod == 3)
            {
                StokTablo frm = (StokTablo)Application.OpenForms["StokTablo"];
                if (frm != null) frm.StokDoldur();
            }
            else
            {
                CariHesapTablo frm = (CariHesapTablo)Application.OpenForms["CariHesapTablo"];
                if (frm != null) frm.CariDoldur();
            }
            Close();
        }

        private static object Hucre(Excel.Worksheet sayfa, int satir, int sutun)
        {
            return ((Excel.Range)sayfa.Cells[satir, sutun]).Value2;
        }

        private static double Sayi(object deger)
        {
            return deger == null ? 0 : Convert.ToDouble(deger);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            simpleButton1 = new SimpleButton();
            SuspendLayout();
            label1.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, 162);
            label1.Location = new Point(12, 12);
            label1.Name = "label1";
            label1.Size = new Size(460, 70);
            label1.TabIndex = 0;
            simpleButton1.Appearance.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 162);
            simpleButton1.Appearance.Options.UseFont = true;
            simpleButton1.Location = new Point(333, 90);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new Size(139, 46);
            simpleButton1.TabIndex = 1;
            simpleButton1.Text = "DOSYA SEÇ";
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(484, 148);
            Controls.Add(simpleButton1);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "ExcelVeriCek";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "EXCEL'DEN AKTAR";
            Load += new EventHandler(ExcelVeriCek_Load);
            ResumeLayout(false);
        }
    }
}
