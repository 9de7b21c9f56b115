using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace GARNOMEX.Tests
{
    public class CariTests : DbTest
    {
        // The auto-filter row's handle (DevExpress's GridControl.AutoFilterRowHandle).
        const int FiltreSatiri = -2147483646;

        // Focuses the grid row of that ID and opens the context menu on it, as a right-click does.
        static GridView Sec(Form f, string grid, int id)
        {
            GridView g = Ui.Al<GridView>(f, grid);
            for (int i = 0; i < g.RowCount; i++)
                if (Convert.ToInt32(g.GetRowCellValue(i, "ID")) == id) g.FocusedRowHandle = i;
            Ui.Cagir(f, "contextMenuStrip1_Opening", null, new CancelEventArgs());
            return g;
        }

        static object Hucre(GridView g, int id, string alan)
        {
            for (int i = 0; i < g.RowCount; i++)
                if (Convert.ToInt32(g.GetRowCellValue(i, "ID")) == id) return g.GetRowCellValue(i, alan);
            return null;
        }

        static object[] Sutun(Form f, string alan)
        {
            GridView g = Ui.Al<GridView>(f, "gridView1");
            return Enumerable.Range(0, g.RowCount).Select(i => g.GetRowCellValue(i, alan)).ToArray();
        }

        int Cari(string unvan, double bakiye = 0, string tel = "")
        {
            return Ekle("CARILER", "c_unvan,c_tel,c_bakiye,c_iptal", unvan, tel, bakiye, false);
        }

        [Fact]
        public void ListeSayiyiGosterilenlerdenAlir()
        {
            int a = Cari("LİSTE MÜŞTERİ", 150);
            Ekle("CARI_HAREKETLER", "ch_cari,ch_tarih,ch_aciklama,ch_ucret", a, DateTime.Today.AddDays(-3), "SATIŞ", 150.0);
            int silinmis = Ekle("CARILER", "c_unvan,c_iptal", "LİSTE SİLİNMİŞ", true);
            int pesin = Cari("PEŞİN CARİ");
            var t = Ui.Ac(new CariHesapTablo());
            GridView g = Ui.Al<GridView>(t, "cariGrid");
            Assert.Equal(g.RowCount.ToString(), Ui.Al<Label>(t, "label1").Text);
            Assert.Equal(-3, Convert.ToInt32(Hucre(g, a, "GEÇEN_GÜN")));
            Assert.Equal(150.0, Hucre(g, a, "BAKİYE"));
            Assert.Null(Hucre(g, silinmis, "ÜNVAN"));
            Assert.Null(Hucre(g, pesin, "ÜNVAN"));
        }

        [Fact]
        public void SilmeEvetIleVeSuzgecKalir()
        {
            int a = Cari("SİLİNECEK A"), b = Cari("SİLİNECEK B");
            var t = Ui.Ac(new CariHesapTablo());
            GridView g = Ui.Al<GridView>(t, "cariGrid");
            g.ActiveFilterCriteria = CriteriaOperator.Parse("StartsWith([ÜNVAN], 'SİLİNECEK ')");
            Sec(t, "cariGrid", a);
            Ui.Calistir(() => Ui.Cagir(t, "silToolStripMenuItem_Click"), DialogResult.No);
            Assert.Equal(2, g.RowCount);
            g.FocusedRowHandle = FiltreSatiri;
            Ui.Cagir(t, "contextMenuStrip1_Opening", null, new CancelEventArgs());
            Assert.Empty(Ui.Calistir(() => Ui.Cagir(t, "silToolStripMenuItem_Click"), DialogResult.Yes));
            Assert.Equal(2, g.RowCount);
            Sec(t, "cariGrid", a);
            Ui.Calistir(() => Ui.Cagir(t, "silToolStripMenuItem_Click"), DialogResult.Yes);
            Assert.True(Convert.ToBoolean(Deger("SELECT c_iptal FROM CARILER WHERE c_id=@p0", a)));
            Assert.Equal("StartsWith([ÜNVAN], 'SİLİNECEK ')", g.ActiveFilterString);
            Assert.Equal(b, Convert.ToInt32(g.GetRowCellValue(0, "ID")));
            Assert.Equal(1, g.RowCount);
        }

        [Fact]
        public void ListeYazdirilir()
        {
            var t = Ui.Ac(new CariHesapTablo());
            Ui.Cagir(t, "yazdırToolStripMenuItem_Click");
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "MÜŞTERİ LİSTESİ");
        }

        [Fact]
        public void YeniCariVeGuncelle()
        {
            int grup = Ekle("CARI_GRUPLARI", "cg_adi", "KAYIT GRUBU");
            var k = Ui.Ac(new CariHesapKayit());
            Assert.Equal(new[] { "ÜNVAN BOŞ OLAMAZ" }, Ui.Calistir(() => Ui.Cagir(k, "simpleButton1_Click")));
            Ui.Al<TextEdit>(k, "unvan").Text = "YENİ MÜŞTERİ";
            Ui.Al<TextEdit>(k, "telefon").Text = "05321112233";
            Ui.Al<LookUpEdit>(k, "grup").EditValue = grup;
            Ui.Cagir(k, "simpleButton1_Click");
            Assert.True(k.IsDisposed);
            int id = Convert.ToInt32(Deger("SELECT c_id FROM CARILER WHERE c_unvan=@p0 AND c_tel=@p1 AND c_grup=@p2 AND c_bakiye=0 AND c_iptal=0", "YENİ MÜŞTERİ", "05321112233", grup));

            var t = Ui.Ac(new CariHesapTablo());
            Sec(t, "cariGrid", id);
            object okunan = null;
            Ui.Calistir(() => Ui.Cagir(t, "güncelleToolStripMenuItem_Click"), f =>
            {
                okunan = Ui.Al<TextEdit>(f, "telefon").Text + "|" + Ui.Al<LookUpEdit>(f, "grup").EditValue;
                Ui.Al<TextEdit>(f, "unvan").Text = "DÜZELTİLMİŞ MÜŞTERİ";
                Ui.Cagir(f, "simpleButton1_Click");
            });
            Assert.Equal("05321112233|" + grup, okunan);
            Assert.Equal("DÜZELTİLMİŞ MÜŞTERİ", Deger("SELECT c_unvan FROM CARILER WHERE c_id=@p0", id));
            Assert.Equal("DÜZELTİLMİŞ MÜŞTERİ", Hucre(Ui.Al<GridView>(t, "cariGrid"), id, "ÜNVAN"));
        }

        // The statement's BAKİYE ends at the account's balance, so a balance held before the movements (here 20) opens it.
        [Fact]
        public void HareketlerVeEkstre()
        {
            int c = Cari("EKSTRE MÜŞTERİ", 90);
            Ekle("CARI_HAREKETLER", "ch_cari,ch_tarih,ch_aciklama,ch_ucret", c, new DateTime(2024, 1, 2), "SATIŞ", 100.0);
            Ekle("CARI_HAREKETLER", "ch_cari,ch_tarih,ch_aciklama,ch_ucret", c, new DateTime(2024, 1, 5), "ÖDEME", -40.0);
            Ekle("CARI_HAREKETLER", "ch_cari,ch_tarih,ch_aciklama,ch_ucret", c, new DateTime(2024, 1, 3), "SATIŞ", 10.0);
            var t = Ui.Ac(new CariHesapTablo());
            Sec(t, "cariGrid", c);
            string unvan = null;
            object[] tutar = null, bakiye = null;
            Ui.Calistir(() => Ui.Cagir(t, "hesapHareketleriToolStripMenuItem_Click"), f =>
            {
                unvan = Ui.Al<Label>(f, "label1").Text;
                tutar = Sutun(f, "TUTAR");
            });
            Ui.Calistir(() => Ui.Cagir(t, "cariEkstreToolStripMenuItem_Click"), f =>
            {
                bakiye = Sutun(f, "BAKİYE");
                Ui.Cagir(f, "yazdir_Click");
            });
            Assert.Equal("EKSTRE MÜŞTERİ", unvan);
            Assert.Equal(new object[] { 100.0, 10.0, -40.0 }, tutar);
            Assert.Equal(new object[] { 120.0, 130.0, 90.0 }, bakiye);
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "CARİ EKSTRE" && !(f is CariEkstre));
        }

        [Fact]
        public void OdemeBakiyeyiDusurur()
        {
            int c = Cari("ÖDEYEN MÜŞTERİ", 250);
            var t = Ui.Ac(new CariHesapTablo());
            Sec(t, "cariGrid", c).FocusedRowHandle = FiltreSatiri;
            Ui.Cagir(t, "cariGridControl_DoubleClick");
            Assert.Null(Ui.Acik<ÖdemeAl>());
            Sec(t, "cariGrid", c);
            Ui.Cagir(t, "cariGridControl_DoubleClick");
            var o = Ui.Acik<ÖdemeAl>();
            Assert.Equal(new[] { "TUTAR GİRİNİZ" }, Ui.Calistir(() => Ui.Cagir(o, "simpleButton1_Click")));
            Assert.Equal(0, Convert.ToInt32(Deger("SELECT COUNT(*) FROM CARI_HAREKETLER WHERE ch_cari=@p0", c)));
            Ui.Al<CalcEdit>(o, "tutar").EditValue = 100m;
            Assert.Equal(new[] { "ÖDEME ALINDI" }, Ui.Calistir(() => Ui.Cagir(o, "simpleButton1_Click")));
            Assert.Equal(150.0, Deger("SELECT c_bakiye FROM CARILER WHERE c_id=@p0", c));
            Assert.Equal(-100.0, Deger("SELECT ch_ucret FROM CARI_HAREKETLER WHERE ch_cari=@p0 AND ch_aciklama='ÖDEME'", c));
            Assert.Equal(150.0, Hucre(Ui.Al<GridView>(t, "cariGrid"), c, "BAKİYE"));
        }

        [Fact]
        public void SmsGonderilirVeGecmisteGorulur()
        {
            int c = Cari("SMS MÜŞTERİ", 0, "+905321234567");
            var t = Ui.Ac(new CariHesapTablo());
            Sec(t, "cariGrid", c);
            string tel = null, gecmis = null;
            var mesajlar = Ui.Calistir(() => Ui.Cagir(t, "smsGönderToolStripMenuItem_Click"), f =>
            {
                tel = Ui.Al<TextEdit>(f, "telefon").Text;
                Ui.Cagir(f, "simpleButton1_Click");
                Ui.Al<TextBox>(f, "mesaj").Text = "ÖDEMENİZİ BEKLERİZ";
                Ui.Cagir(f, "simpleButton1_Click");
            });
            Assert.Equal("+905321234567", tel);
            Assert.Equal(new[] { "Alanlar Boş Bırakılamaz", "SMS GÖNDERİLDİ" }, mesajlar);
            Assert.EndsWith("\t+905321234567\tÖDEMENİZİ BEKLERİZ", File.ReadAllLines("sms_giden.txt").Last());
            Ui.Calistir(() => Ui.Cagir(t, "smsGeçmişiToolStripMenuItem_Click"), f => gecmis = Sutun(f, "TELEFON")[0] + "|" + Sutun(f, "MESAJ")[0]);
            Assert.Equal("+905321234567|ÖDEMENİZİ BEKLERİZ", gecmis);

            var s = Ui.Ac(new SmsDuzenleyici { gelenCari = c, gelenTel = "0532-ABC" });
            Ui.Al<TextBox>(s, "mesaj").Text = "GİTMEZ";
            Assert.Equal(new[] { "SMS GÖNDERİLEMEDİ" }, Ui.Calistir(() => Ui.Cagir(s, "simpleButton1_Click")));
            Assert.Equal(1, Convert.ToInt32(Deger("SELECT COUNT(*) FROM SMS_GECMISI WHERE sms_cari=@p0", c)));
        }

        [Fact]
        public void GrupEkleDuzenleSil()
        {
            int bos = Ekle("CARI_GRUPLARI", "cg_adi", "BOŞ GRUP");
            var g = Ui.Ac(new CariGruplari());
            TextBox ad = Ui.Al<TextBox>(g, "grupAdi");
            Assert.Equal(new[] { "GRUP ADI BOŞ OLAMAZ" }, Ui.Calistir(() => Ui.Cagir(g, "simpleButton1_Click")));
            ad.Text = "TOPTANCI";
            Ui.Al<CalcEdit>(g, "iskonto").EditValue = 5m;
            Assert.Equal(new[] { "İŞLEM TAMAMLANDI" }, Ui.Calistir(() => Ui.Cagir(g, "simpleButton1_Click")));
            int id = Convert.ToInt32(Deger("SELECT cg_id FROM CARI_GRUPLARI WHERE cg_adi='TOPTANCI' AND cg_iskonto=5"));

            Sec(g, "gridView1", id);
            Ui.Cagir(g, "düzenleToolStripMenuItem_Click");
            Assert.Equal("TOPTANCI", ad.Text);
            ad.Text = "BAYİ";
            Sec(g, "gridView1", bos);
            Ui.Cagir(g, "simpleButton1_Click");
            Assert.Equal("BAYİ", Deger("SELECT cg_adi FROM CARI_GRUPLARI WHERE cg_id=@p0", id));
            Assert.Equal("BOŞ GRUP", Deger("SELECT cg_adi FROM CARI_GRUPLARI WHERE cg_id=@p0", bos));
            Assert.Equal("KAYDET", Ui.Al<SimpleButton>(g, "simpleButton1").Text);

            Ekle("CARILER", "c_unvan,c_grup,c_iptal", "BAYİ MÜŞTERİ", id, false);
            Sec(g, "gridView1", id);
            Assert.Single(Ui.Calistir(() => Ui.Cagir(g, "silToolStripMenuItem_Click"), DialogResult.No));
            Assert.Equal(1, Convert.ToInt32(Deger("SELECT COUNT(*) FROM CARI_GRUPLARI WHERE cg_id=@p0", id)));
            Ui.Calistir(() => Ui.Cagir(g, "silToolStripMenuItem_Click"), DialogResult.Yes);
            Sec(g, "gridView1", bos);
            Assert.Empty(Ui.Calistir(() => Ui.Cagir(g, "silToolStripMenuItem_Click")));
            Assert.Equal(0, Convert.ToInt32(Deger("SELECT COUNT(*) FROM CARI_GRUPLARI WHERE cg_id IN (@p0,@p1)", id, bos)));
        }
    }
}
