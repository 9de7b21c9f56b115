/*
 * Sends an SMS to a phone number that the caller prefills through gelenTel, then logs it in
 * SMS_GECMISI against the gelenCari customer id. Both fields must contain non-blank text. The
 * history row is written only after Sms.SmsServisi.Gonder returns true, so a failed send leaves no
 * record.
 */
using DevExpress.XtraEditors;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace GARNOMEX
{
    public class SmsDuzenleyici : XtraForm
    {
        private SqlConnecitonClass sql = new SqlConnecitonClass();
        /// <summary>
        /// Set by the caller before showing the form. It is stored as sms_cari and stays 0 if never
        /// set.
        /// </summary>
        public int gelenCari;
        public string gelenTel;

        private Label label1;
        private Label label2;
        private TextEdit telefon;
        private TextBox mesaj;
        private SimpleButton simpleButton1;

        public SmsDuzenleyici()
        {
            InitializeComponent();
        }

        private void SmsDuzenleyici_Load(object sender, EventArgs e)
        {
            SqlConnecitonClass.Baglan();
            telefon.Text = gelenTel;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(telefon.Text) || string.IsNullOrWhiteSpace(mesaj.Text))
            {
                MessageBox.Show("Alanlar Boş Bırakılamaz", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!Sms.SmsServisi.Gonder(telefon.Text.Trim(), mesaj.Text))
            {
                MessageBox.Show("SMS GÖNDERİLEMEDİ", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The trimmed phone number is stored, matching what was sent. The timestamp comes from
            // the database server through GETDATE.
            sql.CommScalar("INSERT INTO SMS_GECMISI (sms_cari,sms_tel,sms_mesaj,sms_tarih) VALUES (@cari,@tel,@mesaj,GETDATE())",
                new SqlParameter("@cari", gelenCari), new SqlParameter("@tel", telefon.Text.Trim()), new SqlParameter("@mesaj", mesaj.Text));
            MessageBox.Show("SMS GÖNDERİLDİ", "BİLGİLENDİRME", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            telefon = new TextEdit();
            mesaj = new TextBox();
            simpleButton1 = new SimpleButton();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, 162);
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.TabIndex = 0;
            label1.Text = "TELEFON";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = label1.Font;
            label2.Location = new Point(12, 45);
            label2.Name = "label2";
            label2.TabIndex = 2;
            label2.Text = "MESAJ";
            // 
            // telefon
            // 
            telefon.Location = new Point(110, 13);
            telefon.Name = "telefon";
            telefon.Size = new Size(300, 21);
            telefon.TabIndex = 1;
            // 
            // mesaj
            // 
            mesaj.Location = new Point(110, 43);
            mesaj.Multiline = true;
            mesaj.Name = "mesaj";
            mesaj.Size = new Size(300, 120);
            mesaj.TabIndex = 3;
            // 
            // simpleButton1
            // 
            simpleButton1.Appearance.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 162);
            simpleButton1.Location = new Point(290, 170);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new Size(120, 40);
            simpleButton1.TabIndex = 4;
            simpleButton1.Text = "GÖNDER";
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            // 
            // SmsDuzenleyici
            // 
            ClientSize = new Size(424, 222);
            Controls.Add(simpleButton1);
            Controls.Add(mesaj);
            Controls.Add(telefon);
            Controls.Add(label2);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "SmsDuzenleyici";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SMS GÖNDER";
            Load += new EventHandler(SmsDuzenleyici_Load);
        }
    }
}
