/*
 * Records a payment received from a customer. On load it shows the customer's name and balance. On
 * save it writes a movement row and lowers c_bakiye in one command batch. When kod is 1 it also
 * refreshes an open CariHesapTablo list.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace GARNOMEX
{
    public class ÖdemeAl : XtraForm
    {
        private SqlConnecitonClass sql = new SqlConnecitonClass();
        public int cariId;
        public int kod;

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private CalcEdit tutar;
        private TextEdit aciklama;
        private SimpleButton simpleButton1;

        public ÖdemeAl()
        {
            InitializeComponent();
        }

        private void ÖdemeAl_Load(object sender, EventArgs e)
        {
            SqlConnecitonClass.Baglan();
            DataTable dt = sql.ShowTable("SELECT c_unvan,c_bakiye FROM CARILER WHERE c_id=@cari", new SqlParameter("@cari", cariId));
            // If cariId matches no customer, both labels stay blank.
            if (dt.Rows.Count == 0) return;
            label1.Text = dt.Rows[0]["c_unvan"].ToString();
            label2.Text = "BAKİYE: " + Convert.ToDouble(dt.Rows[0]["c_bakiye"]).ToString("n2");
        }

        // A payment is a movement with a negative amount and lowers the balance by the amount paid.
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (tutar.EditValue == null || Convert.ToDouble(tutar.EditValue) == 0)
            {
                MessageBox.Show("TUTAR GİRİNİZ", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Both statements use the same @tutar. Entering 250 against a balance of 1000 stores a
            // movement of -250 and leaves the balance at 750.
            sql.CommScalar("INSERT INTO CARI_HAREKETLER (ch_cari,ch_tarih,ch_aciklama,ch_ucret) VALUES (@cari,GETDATE(),@aciklama,-@tutar);" +
                "UPDATE CARILER SET c_bakiye=c_bakiye-@tutar WHERE c_id=@cari",
                new SqlParameter("@cari", cariId), new SqlParameter("@aciklama", aciklama.Text), new SqlParameter("@tutar", Convert.ToDouble(tutar.EditValue)));
            MessageBox.Show("ÖDEME ALINDI", "BİLGİLENDİRME", MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (kod == 1)
                (Application.OpenForms["CariHesapTablo"] as CariHesapTablo)?.CariDoldur();
            Close();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            tutar = new CalcEdit();
            aciklama = new TextEdit();
            simpleButton1 = new SimpleButton();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, 162);
            label1.Location = new Point(12, 12);
            label1.Name = "label1";
            label1.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = label1.Font;
            label2.Location = new Point(12, 40);
            label2.Name = "label2";
            label2.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = label1.Font;
            label3.Location = new Point(12, 75);
            label3.Name = "label3";
            label3.TabIndex = 2;
            label3.Text = "TUTAR";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = label1.Font;
            label4.Location = new Point(12, 105);
            label4.Name = "label4";
            label4.TabIndex = 4;
            label4.Text = "AÇIKLAMA";
            // 
            // tutar
            // 
            tutar.Location = new Point(120, 73);
            tutar.Name = "tutar";
            tutar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            tutar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            tutar.Size = new Size(200, 20);
            tutar.TabIndex = 3;
            // 
            // aciklama
            // 
            aciklama.Location = new Point(120, 103);
            aciklama.Name = "aciklama";
            aciklama.Size = new Size(200, 20);
            aciklama.TabIndex = 5;
            aciklama.Text = "ÖDEME";
            // 
            // simpleButton1
            // 
            simpleButton1.Appearance.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 162);
            simpleButton1.Location = new Point(200, 135);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new Size(120, 40);
            simpleButton1.TabIndex = 6;
            simpleButton1.Text = "KAYDET";
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            // 
            // ÖdemeAl
            // 
            ClientSize = new Size(334, 187);
            Controls.Add(simpleButton1);
            Controls.Add(aciklama);
            Controls.Add(tutar);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "ÖdemeAl";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ÖDEME AL";
            Load += new EventHandler(ÖdemeAl_Load);
        }
    }
}
