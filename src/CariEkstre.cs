using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARNOMEX
{
    public class CariEkstre : CariHareketler
    {
        private SimpleButton yazdir;

        public int cari { get { return cariId; } set { cariId = value; } }

        // BAKİYE after each movement: today's balance less the movements that came after it, so the last row shows c_bakiye.
        public CariEkstre()
        {
            sorgu = "SELECT ch_id AS ID,ch_tarih AS TARİH,ch_aciklama AS AÇIKLAMA,ch_ucret AS TUTAR," +
                "(SELECT c_bakiye FROM CARILER WHERE c_id=@cari)-(SELECT COALESCE(SUM(s.ch_ucret),0) FROM CARI_HAREKETLER s WHERE s.ch_cari=@cari AND (s.ch_tarih>h.ch_tarih OR s.ch_tarih=h.ch_tarih AND s.ch_id>h.ch_id)) AS BAKİYE " +
                "FROM CARI_HAREKETLER h WHERE h.ch_cari=@cari ORDER BY h.ch_tarih,h.ch_id";
            yazdir = new SimpleButton();
            yazdir.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            yazdir.Appearance.Font = simpleButton1.Appearance.Font;
            yazdir.Location = new Point(406, 406);
            yazdir.Name = "yazdir";
            yazdir.Size = new Size(100, 34);
            yazdir.TabIndex = 3;
            yazdir.Text = "YAZDIR";
            yazdir.Click += new EventHandler(yazdir_Click);
            Controls.Add(yazdir);
            Name = "CariEkstre";
            Text = "CARİ EKSTRE";
        }

        private void yazdir_Click(object sender, EventArgs e)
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
    }
}
