/*
 * Adds or edits a stock card. When stokId is 0 the form creates a new item; any other value loads
 * that STOK row into the fields. gelenBarkod prefills the barcode. Saving runs an insert or an
 * update with one shared parameter set, then refreshes an open StokTablo form and closes.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace GARNOMEX
{
    public class StokKayit : XtraForm
    {
        public string gelenBarkod;
        public int stokId;
        private SqlConnecitonClass sql = new SqlConnecitonClass();

        private TextEdit stokNo;
        private TextEdit stokKodu;
        private TextEdit barkod;
        private LookUpEdit kategori;
        private TextEdit stokAdi;
        private CalcEdit alisFiyati;
        private CalcEdit satisFiyati;
        private SimpleButton simpleButton1;

        public StokKayit()
        {
            InitializeComponent();
        }

        private void StokKayit_Load(object sender, EventArgs e)
        {
            SqlConnecitonClass.Baglan();
            kategori.Properties.DataSource = sql.ShowTable("SELECT sk_id AS ID, sk_adi AS KATEGORİ FROM ANA_KATEGORI");
            kategori.Properties.ValueMember = "ID";
            kategori.Properties.DisplayMember = "KATEGORİ";
            // This runs before KartOku, so when editing, the record's own barcode overwrites the
            // one that was passed in.
            barkod.Text = gelenBarkod;
            if (stokId != 0)
                KartOku();
        }

        private void KartOku()
        {
            DataTable dt = sql.ShowTable("SELECT st_alt_1,st_kodu,st_barkod,st_ana,st_adi,st_fiyat_alis,st_fiyat_satis FROM STOK WHERE st_id=@id", new SqlParameter("@id", stokId));
            if (dt.Rows.Count > 0)
            {
                stokNo.Text = dt.Rows[0]["st_alt_1"].ToString();
                stokKodu.Text = dt.Rows[0]["st_kodu"].ToString();
                barkod.Text = dt.Rows[0]["st_barkod"].ToString();
                // The raw value is kept rather than converted to text, so it can match the
                // lookup's ID values.
                kategori.EditValue = dt.Rows[0]["st_ana"];
                stokAdi.Text = dt.Rows[0]["st_adi"].ToString();
                alisFiyati.EditValue = dt.Rows[0]["st_fiyat_alis"];
                satisFiyati.EditValue = dt.Rows[0]["st_fiyat_satis"];
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(stokAdi.Text))
            {
                MessageBox.Show("STOK ADI BOŞ OLAMAZ", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // One array serves both statements; the insert simply leaves @id unused. An empty
            // category is sent as DBNull, and prices are sent as doubles. New items always start
            // with st_adet set to 0.
            SqlParameter[] degerler = {
                new SqlParameter("@no", stokNo.Text), new SqlParameter("@kod", stokKodu.Text), new SqlParameter("@barkod", barkod.Text),
                new SqlParameter("@ana", kategori.EditValue ?? DBNull.Value), new SqlParameter("@adi", stokAdi.Text),
                new SqlParameter("@alis", Convert.ToDouble(alisFiyati.Value)), new SqlParameter("@satis", Convert.ToDouble(satisFiyati.Value)),
                new SqlParameter("@id", stokId) };
            if (stokId == 0)
                sql.CommScalar("INSERT INTO STOK (st_alt_1,st_kodu,st_barkod,st_ana,st_adi,st_adet,st_fiyat_alis,st_fiyat_satis) VALUES(@no,@kod,@barkod,@ana,@adi,0,@alis,@satis)", degerler);
            else
                sql.CommScalar("UPDATE STOK SET st_alt_1=@no,st_kodu=@kod,st_barkod=@barkod,st_ana=@ana,st_adi=@adi,st_fiyat_alis=@alis,st_fiyat_satis=@satis WHERE st_id=@id", degerler);
            // Finds an open form by name; if StokTablo is not open, nothing is refreshed.
            StokTablo frm = (StokTablo)Application.OpenForms["StokTablo"];
            if (frm != null)
                frm.StokDoldur();
            Close();
        }

        /// <summary>
        /// Builds the seven label and editor pairs in a loop, matching basliklar and kutular by
        /// index, with rows 32 pixels apart. For example, KATEGORİ at index 3 gets a label at y
        /// 111, an editor at y 110 and tab index 3. The button takes tab index 7, after the last
        /// editor.
        /// </summary>
        private void InitializeComponent()
        {
            stokNo = new TextEdit();
            stokKodu = new TextEdit();
            barkod = new TextEdit();
            kategori = new LookUpEdit();
            stokAdi = new TextEdit();
            alisFiyati = new CalcEdit();
            satisFiyati = new CalcEdit();
            simpleButton1 = new SimpleButton();
            SuspendLayout();
            string[] basliklar = { "STOK NO", "STOK KODU", "BARKOD", "KATEGORİ", "STOK ADI", "ALIŞ FİYATI", "SATIŞ FİYATI" };
            Control[] kutular = { stokNo, stokKodu, barkod, kategori, stokAdi, alisFiyati, satisFiyati };
            for (int i = 0; i < kutular.Length; i++)
            {
                Controls.Add(new Label { AutoSize = true, Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, 162), Location = new Point(12, 15 + i * 32), Text = basliklar[i] });
                kutular[i].Location = new Point(140, 14 + i * 32);
                kutular[i].Size = new Size(250, 21);
                kutular[i].TabIndex = i;
                Controls.Add(kutular[i]);
            }
            kategori.Properties.NullText = "Kategori Seçiniz";
            simpleButton1.Appearance.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 162);
            simpleButton1.Appearance.Options.UseFont = true;
            simpleButton1.Location = new Point(251, 240);
            simpleButton1.Size = new Size(139, 40);
            simpleButton1.TabIndex = 7;
            simpleButton1.Text = "KAYDET";
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(404, 292);
            Controls.Add(simpleButton1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "StokKayit";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "STOK KAYIT";
            Load += new EventHandler(StokKayit_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
