using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace GARNOMEX
{
    public class Anasayfa : XtraForm
    {
        public Anasayfa()
        {
            InitializeComponent();
        }

        private void cariHesaplar_Click(object sender, EventArgs e)
        {
            new CariHesapTablo().Show();
        }

        private void yeniCari_Click(object sender, EventArgs e)
        {
            new CariHesapKayit().Show();
        }

        private void cariGruplari_Click(object sender, EventArgs e)
        {
            new CariGruplari().Show();
        }

        private void stokListesi_Click(object sender, EventArgs e)
        {
            new StokTablo().Show();
        }

        private void stokGiris_Click(object sender, EventArgs e)
        {
            new StokGiris().Show();
        }

        private void stokHareketleri_Click(object sender, EventArgs e)
        {
            new StokHareketleri().Show();
        }

        private void satisRaporlari_Click(object sender, EventArgs e)
        {
            new SatisRaporlari().Show();
        }

        private void Anasayfa_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void Dugme(string ad, string yazi, int sira, EventHandler tik)
        {
            SimpleButton dugme = new SimpleButton();
            dugme.Appearance.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            dugme.Appearance.Options.UseFont = true;
            dugme.Location = new System.Drawing.Point(12 + sira % 4 * 200, 12 + sira / 4 * 92);
            dugme.Name = ad;
            dugme.Size = new System.Drawing.Size(190, 80);
            dugme.TabIndex = sira;
            dugme.Text = yazi;
            dugme.Click += tik;
            Controls.Add(dugme);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Dugme("cariHesaplar", "CARİ HESAPLAR", 0, cariHesaplar_Click);
            Dugme("yeniCari", "YENİ CARİ", 1, yeniCari_Click);
            Dugme("cariGruplari", "CARİ GRUPLARI", 2, cariGruplari_Click);
            Dugme("stokListesi", "STOK LİSTESİ", 4, stokListesi_Click);
            Dugme("stokGiris", "STOK GİRİŞ", 5, stokGiris_Click);
            Dugme("stokHareketleri", "STOK HAREKETLERİ", 6, stokHareketleri_Click);
            Dugme("satisRaporlari", "SATIŞ RAPORLARI", 7, satisRaporlari_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(810, 196);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "Anasayfa";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ANASAYFA";
            FormClosed += new FormClosedEventHandler(Anasayfa_FormClosed);
            ResumeLayout(false);
        }
    }
}
