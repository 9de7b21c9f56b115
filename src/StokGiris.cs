/*
 * Records incoming stock against a scanned barcode. Pressing Enter in the barcode box copies the
 * text into barkodAra. The code then looks it up first as a live stock barcode and then as an
 * alternate code, and StokKartBarkodOku fills in the stock name and current quantity. Both save
 * buttons insert a movement row and write the new total back to the stock row, with barkodAra
 * carrying the barcode from lookup to save. SqlConnecitonClass.Baglan runs on Load, before any
 * query.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace GARNOMEX
{
    public partial class StokGiris : DevExpress.XtraEditors.XtraForm
    {
        public string barkodAra { get; set; } //BARKOD KOD'U KAYIT SAYFASINDA KAYDEDEBILMEK ICIN PUBLIC YAPTIK
        SqlConnecitonClass sql = new SqlConnecitonClass(); ///SQL PROPERTISINI CAGIRDIK
        /// <summary>
        /// Set to 1 for a direct stock barcode match or 2 for an alternate code match just before
        /// StokKartBarkodOku runs; that method builds its query from this value.
        /// </summary>
        int aramaTuru = 0; ///BILGI ALMAMIZ LAZIM
        public StokGiris()
        {
            InitializeComponent();
        }
        public int kullanici { get; set; } //KULLANICI BILGISI

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null passes through as null.
        /// </summary>
        private static string Tirnak(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }

        /// <summary>
        /// Opens the selection form modally with stokGirisId set to 1, and disposes it once it
        /// closes.
        /// </summary>
        private void stokAra_Click(object sender, EventArgs e)
        {
            //STOK SECIM FORMUNU AC
            StokSecim gec = new StokSecim();
            gec.stokGirisId = 1;
            gec.ShowDialog();
            gec.Dispose();
        }

        private void StokKartBarkodOku()
        {
            string sorgu=null;
            // Case 1 matches the stock barcode directly, while case 2 joins through
            // STOK_MUADIL_KOD to match an alternate code.
            if (aramaTuru == 1)
            {
                sorgu = "SELECT [st_adi] AS STOK_ADI,[st_adet] AS ADET FROM[dbo].[STOK] WHERE st_barkod='" + Tirnak(barkodAra) + "'";
            }
            if (aramaTuru == 2)
            {
                sorgu = "SELECT [st_adi] AS STOK_ADI,[st_adet] AS ADET FROM[dbo].[STOK] LEFT JOIN STOK_MUADIL_KOD ON st_barkod=mu_stok WHERE mu_kod='" + Tirnak(barkodAra) + "'";
            }
            
            DataTable dt = sql.ShowTable(sorgu);
            if (dt.Rows.Count > 0)
            {
                // On an alternate code match, barkodAra is replaced with the main stock barcode
                // (mu_stok), so a later save updates the main stock row and not the alternate
                // code.
                if (aramaTuru == 2)
                    barkodAra = sql.CommScalar("SELECT mu_stok FROM STOK_MUADIL_KOD WHERE mu_kod=@kod", new System.Data.SqlClient.SqlParameter("@kod", barkodAra)).ToString();
                // If several rows come back, each one overwrites the fields, so the last row is
                // the one shown.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    stokAdi.Text = dt.Rows[i]["STOK_ADI"].ToString();
                    stokMevcut.Text = dt.Rows[i]["ADET"].ToString();
                }
            }
        }

        private void StokGiris_Load(object sender, EventArgs e)
        {
            SqlConnecitonClass.Baglan();
            stokAraBarkod.Focus();
        }
        private void stokKaydet_Click(object sender, EventArgs e)
        {
            // Saves only when a quantity is set and a lookup has filled the stock name. The
            // movement row is stamped with the server time. The current balance is read, the
            // incoming amount is added, and the sum is written back with any decimal comma turned
            // into a dot for SQL, e.g. 10 plus 2,5 gives 12,5 sent as 12.5.
            if (stokGelen.EditValue != null && stokAdi.Text != "")
            {
                sql.CommScalar("INSERT INTO [dbo].[STOK_HAREKETLERI]([sth_tarih],[sth_stok_barkod],[sth_adet]) VALUES(GETDATE(),'" + Tirnak(barkodAra) + "',CAST(" + stokGelen.EditValue.ToString().Replace(',','.') + " AS FLOAT))");
                var bakiye = sql.CommScalar("SELECT st_adet FROM STOK WHERE st_barkod='" + Tirnak(barkodAra) + "' AND st_iptal=0").ToString();
                bakiye= (float.Parse(stokGelen.EditValue.ToString()) + float.Parse(bakiye)).ToString();
                sql.CommScalar("UPDATE STOK SET st_adet=CAST(" + bakiye.Replace(',','.') + " AS FLOAT) WHERE st_barkod='" + Tirnak(barkodAra) + "'");
                MessageBox.Show("GİRİŞ TAMAMLANDI", "BİLGİLENDİRME", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Plain save closes the form after a single entry.
                this.Close();
            }
        }

        private void stokHizliKayit_Click(object sender, EventArgs e)
        {
            if (stokGelen.EditValue != null && stokAdi.Text != "")
            {
                sql.CommScalar("INSERT INTO [dbo].[STOK_HAREKETLERI]([sth_tarih],[sth_stok_barkod],[sth_adet]) VALUES(GETDATE(),'" + Tirnak(barkodAra) + "',CAST(" + stokGelen.EditValue.ToString().Replace(',', '.') + " AS FLOAT))");
                var bakiye = sql.CommScalar("SELECT st_adet FROM STOK WHERE st_barkod='" + Tirnak(barkodAra) + "' AND st_iptal=0").ToString();
                bakiye = (float.Parse(stokGelen.EditValue.ToString()) + float.Parse(bakiye)).ToString();
                sql.CommScalar("UPDATE STOK SET st_adet=CAST(" + bakiye.Replace(',', '.') + " AS FLOAT) WHERE st_barkod='" + Tirnak(barkodAra) + "'");
                // Quick save keeps the form open and clears the fields for the next scan;
                // barkodAra keeps the last barcode until the next Enter.
                stokGelen.Value = 0;
                stokAraBarkod.Text = "";
                stokAdi.Text = "";
                stokMevcut.Text = "";
            }
        }

        private void stokAraBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            // barkodAra changes only on Enter; other keys leave it as it was and fail the inner
            // Enter check.
            if (e.KeyCode == Keys.Enter)
                barkodAra = stokAraBarkod.Text;

            if (!string.IsNullOrEmpty(barkodAra))
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Fields are cleared before the lookup, so a barcode that finds nothing leaves
                    // no old name behind, and an empty stokAdi blocks both saves.
                    stokGelen.Value = 0;
                    stokAraBarkod.Text = "";
                    stokAdi.Text = "";
                    stokMevcut.Text = "";


                    // Live (st_iptal=0) stock barcodes are tried before alternate codes, so a code
                    // present in both resolves to the stock row.
                    if (Convert.ToInt32(sql.CommScalar("SELECT COUNT(*) FROM STOK WHERE st_barkod='" + Tirnak(barkodAra) + "' AND st_iptal=0")) != 0)
                    {
                        aramaTuru = 1;
                        StokKartBarkodOku();
                    }
                    else if (Convert.ToInt32(sql.CommScalar("SELECT COUNT(*) FROM STOK_MUADIL_KOD WHERE mu_kod='" + Tirnak(barkodAra) + "'")) != 0)
                    {
                        aramaTuru = 2;
                        StokKartBarkodOku();
                    }
                    else
                    {
                        // An unknown barcode offers to open StokKayit with the barcode already
                        // filled in.
                        DialogResult dialogResult = MessageBox.Show("ÜRÜN KAYITLI DEĞİL! KAYDETMEK İSTER MİSİNİZ?", "BİLGİLENDİRME", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {
                            StokKayit gec = new StokKayit();
                            gec.gelenBarkod = barkodAra;
                            gec.ShowDialog();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Focus set during Load can be lost before the form is visible, so it is set again once
        /// the form is shown.
        /// </summary>
        private void StokGiris_Shown(object sender, EventArgs e)
        {
            this.stokAraBarkod.Focus();
        }

        private void simpleButton14_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
