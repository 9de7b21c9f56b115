using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Windows.Forms;

namespace GARNOMEX
{
    public class SmsGecmis : XtraForm
    {
        public int cariId;

        private Label label1;
        private GridControl gridControl1;
        private GridView gridView1;
        private SimpleButton simpleButton1;

        public SmsGecmis()
        {
            InitializeComponent();
        }

        private void SmsGecmis_Load(object sender, EventArgs e)
        {
            SqlConnecitonClass.Baglan();
            CariHareketler.Doldur(label1, gridControl1, gridView1, "SELECT sms_id AS ID,sms_tarih AS TARİH,sms_tel AS TELEFON,sms_mesaj AS MESAJ FROM SMS_GECMISI WHERE sms_cari=@cari ORDER BY sms_tarih DESC,sms_id DESC", cariId);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            gridControl1 = new GridControl();
            gridView1 = new GridView();
            simpleButton1 = new SimpleButton();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            label1.Location = new System.Drawing.Point(12, 12);
            label1.Name = "label1";
            label1.TabIndex = 0;
            // 
            // gridControl1
            // 
            gridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridControl1.Location = new System.Drawing.Point(12, 40);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(600, 360);
            gridControl1.TabIndex = 1;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            // 
            // simpleButton1
            // 
            simpleButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            simpleButton1.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            simpleButton1.Location = new System.Drawing.Point(512, 406);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(100, 34);
            simpleButton1.TabIndex = 2;
            simpleButton1.Text = "ÇIKIŞ";
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            // 
            // SmsGecmis
            // 
            ClientSize = new System.Drawing.Size(624, 450);
            Controls.Add(simpleButton1);
            Controls.Add(gridControl1);
            Controls.Add(label1);
            Name = "SmsGecmis";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SMS GEÇMİŞİ";
            Load += new EventHandler(SmsGecmis_Load);
        }
    }
}
