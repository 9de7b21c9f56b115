using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace GARNOMEX
{
    public class CariHesapKayit : XtraForm
    {
        private SqlConnecitonClass sql = new SqlConnecitonClass();
        public int cariId;

        private Label label1;
        private Label label2;
        private Label label3;
        private TextEdit unvan;
        private TextEdit telefon;
        private LookUpEdit grup;
        private SimpleButton simpleButton1;

        public CariHesapKayit()
        {
            InitializeComponent();
        }

        private void CariHesapKayit_Load(object sender, EventArgs e)
        {
            SqlConnecitonClass.Baglan();
            grup.Properties.DataSource = sql.ShowTable("SELECT cg_id AS ID,cg_adi AS GRUP FROM CARI_GRUPLARI ORDER BY cg_adi");
            grup.Properties.ValueMember = "ID";
            grup.Properties.DisplayMember = "GRUP";
            if (cariId == 0) return;
            DataTable dt = sql.ShowTable("SELECT c_unvan,c_tel,c_grup FROM CARILER WHERE c_id=@id", new SqlParameter("@id", cariId));
            if (dt.Rows.Count == 0) return;
            unvan.Text = dt.Rows[0]["c_unvan"].ToString();
            telefon.Text = dt.Rows[0]["c_tel"].ToString();
            grup.EditValue = dt.Rows[0]["c_grup"] is DBNull ? null : dt.Rows[0]["c_grup"];
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(unvan.Text))
            {
                MessageBox.Show("ÜNVAN BOŞ OLAMAZ", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            SqlParameter[] p = { new SqlParameter("@unvan", unvan.Text.Trim()), new SqlParameter("@tel", telefon.Text.Trim()), new SqlParameter("@grup", grup.EditValue ?? DBNull.Value), new SqlParameter("@id", cariId) };
            if (cariId == 0)
                sql.CommScalar("INSERT INTO CARILER (c_unvan,c_tel,c_grup,c_bakiye,c_iptal) VALUES (@unvan,@tel,@grup,0,0)", p);
            else
                sql.CommScalar("UPDATE CARILER SET c_unvan=@unvan,c_tel=@tel,c_grup=@grup WHERE c_id=@id", p);
            (Application.OpenForms["CariHesapTablo"] as CariHesapTablo)?.CariDoldur();
            Close();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            unvan = new TextEdit();
            telefon = new TextEdit();
            grup = new LookUpEdit();
            simpleButton1 = new SimpleButton();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, 162);
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.TabIndex = 0;
            label1.Text = "ÜNVAN";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = label1.Font;
            label2.Location = new Point(12, 45);
            label2.Name = "label2";
            label2.TabIndex = 2;
            label2.Text = "TELEFON";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = label1.Font;
            label3.Location = new Point(12, 75);
            label3.Name = "label3";
            label3.TabIndex = 4;
            label3.Text = "GRUP";
            // 
            // unvan
            // 
            unvan.Location = new Point(110, 13);
            unvan.Name = "unvan";
            unvan.Size = new Size(260, 21);
            unvan.TabIndex = 1;
            // 
            // telefon
            // 
            telefon.Location = new Point(110, 43);
            telefon.Name = "telefon";
            telefon.Size = new Size(260, 21);
            telefon.TabIndex = 3;
            // 
            // grup
            // 
            grup.Location = new Point(110, 73);
            grup.Name = "grup";
            grup.Properties.NullText = "Grup Seçiniz";
            grup.Size = new Size(260, 21);
            grup.TabIndex = 5;
            // 
            // simpleButton1
            // 
            simpleButton1.Appearance.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 162);
            simpleButton1.Location = new Point(250, 105);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new Size(120, 40);
            simpleButton1.TabIndex = 6;
            simpleButton1.Text = "KAYDET";
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            // 
            // CariHesapKayit
            // 
            ClientSize = new Size(384, 157);
            Controls.Add(simpleButton1);
            Controls.Add(grup);
            Controls.Add(telefon);
            Controls.Add(unvan);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "CariHesapKayit";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "CARİ HESAP KAYIT";
            Load += new EventHandler(CariHesapKayit_Load);
        }
    }
}
