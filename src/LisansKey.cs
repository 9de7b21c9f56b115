using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace GARNOMEX
{
    public class LisansKey : XtraForm
    {
        private Label label1;
        private Label makineAdi;
        private TextEdit anahtar;
        private SimpleButton onayla;

        public LisansKey()
        {
            InitializeComponent();
        }

        private void LisansKey_Load(object sender, EventArgs e)
        {
            makineAdi.Text = "MAKİNE ADI: " + Properties.Settings.Default.makineAdi;
        }

        private void onayla_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(anahtar.Text))
            {
                MessageBox.Show("LİSANS ANAHTARI BOŞ BIRAKILAMAZ", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (Lisans.LisansSunucusu.Gecerli(anahtar.Text, Properties.Settings.Default.makineAdi))
            {
                Properties.Settings.Default.lisansKey = anahtar.Text;
                Properties.Settings.Default.lisansKontrol = true;
                Properties.Settings.Default.Save();
                MessageBox.Show("LİSANS ONAYLANDI", "BİLGİLENDİRME", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("LİSANS ANAHTARI GEÇERSİZ", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            makineAdi = new Label();
            anahtar = new TextEdit();
            onayla = new SimpleButton();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            label1.Location = new System.Drawing.Point(12, 15);
            label1.Name = "label1";
            label1.Text = "DENEME SÜRENİZ DOLMUŞTUR. LİSANS ANAHTARINI GİRİNİZ.";
            makineAdi.AutoSize = true;
            makineAdi.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            makineAdi.Location = new System.Drawing.Point(12, 45);
            makineAdi.Name = "makineAdi";
            anahtar.Location = new System.Drawing.Point(12, 78);
            anahtar.Name = "anahtar";
            anahtar.Size = new System.Drawing.Size(320, 20);
            anahtar.TabIndex = 0;
            onayla.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            onayla.Appearance.Options.UseFont = true;
            onayla.Location = new System.Drawing.Point(343, 68);
            onayla.Name = "onayla";
            onayla.Size = new System.Drawing.Size(139, 40);
            onayla.TabIndex = 1;
            onayla.Text = "ONAYLA";
            onayla.Click += new EventHandler(onayla_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(494, 120);
            Controls.Add(label1);
            Controls.Add(makineAdi);
            Controls.Add(anahtar);
            Controls.Add(onayla);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "LisansKey";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "LİSANS";
            Load += new EventHandler(LisansKey_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
