using DevExpress.XtraEditors;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GARNOMEX
{
    public class Kayit : XtraForm
    {
        private SqlConnecitonClass sql = new SqlConnecitonClass();

        private TextEdit adSoyad;
        private TextEdit kAdi;
        private TextBox kSifre;
        private SimpleButton kaydet;

        public Kayit()
        {
            InitializeComponent();
        }

        private void Kayit_Load(object sender, EventArgs e)
        {
            SqlConnecitonClass.Baglan();
        }

        private void kaydet_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(adSoyad.Text) || string.IsNullOrEmpty(kAdi.Text) || string.IsNullOrEmpty(kSifre.Text))
            {
                MessageBox.Show("Alanlar Boş Bırakılamaz", "Sonuç", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            sql.CommScalar("INSERT INTO KULLANICI (k_adsoyad,k_adi,k_sifre) VALUES (@adSoyad,@adi,@sifre)",
                new SqlParameter("@adSoyad", adSoyad.Text), new SqlParameter("@adi", kAdi.Text), new SqlParameter("@sifre", kSifre.Text));
            MessageBox.Show("KAYIT TAMAMLANDI", "BİLGİLENDİRME", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        // A caption label of the login window's small forms (Kayit, SifreDegis).
        internal static void Etiket(Control form, string yazi, int y)
        {
            Label etiket = new Label();
            etiket.AutoSize = true;
            etiket.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            etiket.Location = new System.Drawing.Point(12, y);
            etiket.Text = yazi;
            form.Controls.Add(etiket);
        }

        private void InitializeComponent()
        {
            adSoyad = new TextEdit();
            kAdi = new TextEdit();
            kSifre = new TextBox();
            kaydet = new SimpleButton();
            SuspendLayout();
            Etiket(this, "AD SOYAD", 15);
            Etiket(this, "KULLANICI ADI", 45);
            Etiket(this, "ŞİFRE", 75);
            adSoyad.Location = new System.Drawing.Point(150, 12);
            adSoyad.Name = "adSoyad";
            adSoyad.Size = new System.Drawing.Size(200, 20);
            adSoyad.TabIndex = 0;
            kAdi.Location = new System.Drawing.Point(150, 42);
            kAdi.Name = "kAdi";
            kAdi.Size = new System.Drawing.Size(200, 20);
            kAdi.TabIndex = 1;
            kSifre.Location = new System.Drawing.Point(150, 72);
            kSifre.Name = "kSifre";
            kSifre.Size = new System.Drawing.Size(200, 20);
            kSifre.TabIndex = 2;
            kSifre.UseSystemPasswordChar = true;
            kaydet.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            kaydet.Appearance.Options.UseFont = true;
            kaydet.Location = new System.Drawing.Point(211, 104);
            kaydet.Name = "kaydet";
            kaydet.Size = new System.Drawing.Size(139, 40);
            kaydet.TabIndex = 3;
            kaydet.Text = "KAYDET";
            kaydet.Click += new EventHandler(kaydet_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(362, 156);
            Controls.Add(adSoyad);
            Controls.Add(kAdi);
            Controls.Add(kSifre);
            Controls.Add(kaydet);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "Kayit";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "KAYIT";
            Load += new EventHandler(Kayit_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
