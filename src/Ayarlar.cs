using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace GARNOMEX
{
    public class Ayarlar : XtraForm
    {
        public int giris;

        private Label label1;
        private TextEdit baglanti;
        private SimpleButton kaydet;

        public Ayarlar()
        {
            InitializeComponent();
        }

        private void Ayarlar_Load(object sender, EventArgs e)
        {
            baglanti.Text = Properties.Settings.Default.baglanti;
        }

        private void kaydet_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.baglanti = baglanti.Text;
            if (giris == 1)
            {
                SqlConnecitonClass.baglanti.Close();
                SqlConnecitonClass.baglanti.ConnectionString = baglanti.Text;
                SqlConnecitonClass.Baglan();
            }
            Properties.Settings.Default.Save();
            MessageBox.Show("İŞLEM TAMAMLANDI", "BİLGİLENDİRME", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            baglanti = new TextEdit();
            kaydet = new SimpleButton();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            label1.Location = new System.Drawing.Point(12, 15);
            label1.Name = "label1";
            label1.Text = "VERİTABANI BAĞLANTISI";
            baglanti.Location = new System.Drawing.Point(12, 42);
            baglanti.Name = "baglanti";
            baglanti.Size = new System.Drawing.Size(560, 20);
            baglanti.TabIndex = 0;
            kaydet.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            kaydet.Appearance.Options.UseFont = true;
            kaydet.Location = new System.Drawing.Point(433, 74);
            kaydet.Name = "kaydet";
            kaydet.Size = new System.Drawing.Size(139, 40);
            kaydet.TabIndex = 1;
            kaydet.Text = "KAYDET";
            kaydet.Click += new EventHandler(kaydet_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(584, 126);
            Controls.Add(label1);
            Controls.Add(baglanti);
            Controls.Add(kaydet);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "Ayarlar";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "AYARLAR";
            Load += new EventHandler(Ayarlar_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
