/*
 * Changes a user's password. All three fields must be filled, and the user name and old password
 * must match a KULLANICI row. Only then is the new password written, after which the form closes.
 */
using DevExpress.XtraEditors;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GARNOMEX
{
    public class SifreDegis : XtraForm
    {
        private SqlConnecitonClass sql = new SqlConnecitonClass();

        private TextEdit kAdi;
        private TextBox eskiSifre;
        private TextBox yeniSifre;
        private SimpleButton kaydet;

        public SifreDegis()
        {
            InitializeComponent();
        }

        private void SifreDegis_Load(object sender, EventArgs e)
        {
            SqlConnecitonClass.Baglan();
        }

        private void kaydet_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(kAdi.Text) || string.IsNullOrEmpty(eskiSifre.Text) || string.IsNullOrEmpty(yeniSifre.Text))
            {
                MessageBox.Show("Alanlar Boş Bırakılamaz", "Sonuç", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Counting rows that match both name and old password rejects a wrong pair before
            // anything is written.
            if (Convert.ToInt32(sql.CommScalar("SELECT COUNT(*) FROM KULLANICI WHERE k_adi=@adi AND k_sifre=@sifre",
                new SqlParameter("@adi", kAdi.Text), new SqlParameter("@sifre", eskiSifre.Text))) == 0)
            {
                MessageBox.Show("Kullanıcı Adı veya Şifre Yanlış", "Sonuç", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The update repeats the old-password condition, so only the row just verified
            // changes. The value ExecuteScalar returns is not used.
            sql.CommScalar("UPDATE KULLANICI SET k_sifre=@yeni WHERE k_adi=@adi AND k_sifre=@sifre",
                new SqlParameter("@yeni", yeniSifre.Text), new SqlParameter("@adi", kAdi.Text), new SqlParameter("@sifre", eskiSifre.Text));
            MessageBox.Show("ŞİFRE DEĞİŞTİRİLDİ", "BİLGİLENDİRME", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        private void InitializeComponent()
        {
            kAdi = new TextEdit();
            eskiSifre = new TextBox();
            yeniSifre = new TextBox();
            kaydet = new SimpleButton();
            SuspendLayout();
            Kayit.Etiket(this, "KULLANICI ADI", 15);
            Kayit.Etiket(this, "ESKİ ŞİFRE", 45);
            Kayit.Etiket(this, "YENİ ŞİFRE", 75);
            kAdi.Location = new System.Drawing.Point(150, 12);
            kAdi.Name = "kAdi";
            kAdi.Size = new System.Drawing.Size(200, 20);
            kAdi.TabIndex = 0;
            eskiSifre.Location = new System.Drawing.Point(150, 42);
            eskiSifre.Name = "eskiSifre";
            eskiSifre.Size = new System.Drawing.Size(200, 20);
            eskiSifre.TabIndex = 1;
            eskiSifre.UseSystemPasswordChar = true;
            yeniSifre.Location = new System.Drawing.Point(150, 72);
            yeniSifre.Name = "yeniSifre";
            yeniSifre.Size = new System.Drawing.Size(200, 20);
            yeniSifre.TabIndex = 2;
            yeniSifre.UseSystemPasswordChar = true;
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
            Controls.Add(kAdi);
            Controls.Add(eskiSifre);
            Controls.Add(yeniSifre);
            Controls.Add(kaydet);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "SifreDegis";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ŞİFRE DEĞİŞTİR";
            Load += new EventHandler(SifreDegis_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
