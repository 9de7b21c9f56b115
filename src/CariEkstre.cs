using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARNOMEX
{
    public class CariEkstre : XtraForm
    {
        public int cari;

        private Label label1;
        private GridControl gridControl1;
        private GridView gridView1;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;

        public CariEkstre()
        {
            InitializeComponent();
        }

        // BAKİYE after each movement: today's balance less the movements that came after it, so the last row shows c_bakiye.
        private void CariEkstre_Load(object sender, EventArgs e)
        {
            SqlConnecitonClass.Baglan();
            CariHareketler.Doldur(label1, gridControl1, gridView1, "SELECT ch_id AS ID,ch_tarih AS TARİH,ch_aciklama AS AÇIKLAMA,ch_ucret AS TUTAR," +
                "(SELECT c_bakiye FROM CARILER WHERE c_id=@cari)-(SELECT COALESCE(SUM(s.ch_ucret),0) FROM CARI_HAREKETLER s WHERE s.ch_cari=@cari AND (s.ch_tarih>h.ch_tarih OR s.ch_tarih=h.ch_tarih AND s.ch_id>h.ch_id)) AS BAKİYE " +
                "FROM CARI_HAREKETLER h WHERE h.ch_cari=@cari ORDER BY h.ch_tarih,h.ch_id", cari);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            DevExpress.XtraPrinting.PrintableComponentLink pcl = new DevExpress.XtraPrinting.PrintableComponentLink();
            pcl.Component = gridControl1;
            pcl.PrintingSystem = new DevExpress.XtraPrinting.PrintingSystem();
            pcl.Images.Add(Image.FromFile("ruzgar_baslik1.png"));
            DevExpress.XtraPrinting.PageHeaderArea pha = new DevExpress.XtraPrinting.PageHeaderArea();
            pha.Content.AddRange(new string[] { "[Image 0]", label1.Text });
            pcl.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(pha, null);
            pcl.Margins.Top = 105;
            pcl.RtfReportHeader = "CARİ EKSTRE";
            pcl.ShowPreview();
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            gridControl1 = new GridControl();
            gridView1 = new GridView();
            simpleButton1 = new SimpleButton();
            simpleButton2 = new SimpleButton();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, 162);
            label1.Location = new Point(12, 12);
            label1.Name = "label1";
            label1.TabIndex = 0;
            // 
            // gridControl1
            // 
            gridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridControl1.Location = new Point(12, 40);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new Size(700, 400);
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
            simpleButton1.Appearance.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 162);
            simpleButton1.Location = new Point(506, 446);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new Size(100, 34);
            simpleButton1.TabIndex = 2;
            simpleButton1.Text = "YAZDIR";
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            // 
            // simpleButton2
            // 
            simpleButton2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            simpleButton2.Appearance.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 162);
            simpleButton2.Location = new Point(612, 446);
            simpleButton2.Name = "simpleButton2";
            simpleButton2.Size = new Size(100, 34);
            simpleButton2.TabIndex = 3;
            simpleButton2.Text = "ÇIKIŞ";
            simpleButton2.Click += new EventHandler(simpleButton2_Click);
            // 
            // CariEkstre
            // 
            ClientSize = new Size(724, 490);
            Controls.Add(simpleButton2);
            Controls.Add(simpleButton1);
            Controls.Add(gridControl1);
            Controls.Add(label1);
            Name = "CariEkstre";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "CARİ EKSTRE";
            Load += new EventHandler(CariEkstre_Load);
        }
    }
}
