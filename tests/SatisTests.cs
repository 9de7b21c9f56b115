/*
 * Checks the sales report list and its line window, mainly that deleting and returning lines keep
 * the sale, its account movement, the account balance and the stock in step. Each test builds one
 * sale with Sat, which stores its ids in fields that Yap, ListedeYok and Kalan read, so Sat must
 * run first. Yap opens the list, focuses the sale by id, opens its lines and works the context
 * menu, answering Yes to the confirmation. Kalan then compares the database and the list's total
 * with the expected figures. Every figure follows from Sat(10, 3, 20, 1): a sale of 50 to an
 * account holding 100, with each item stocked at 10 and bought at 4.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace GARNOMEX.Tests
{
    public class SatisTests : DbTest
    {
        /// <summary>
        /// One fixed sale date for every row Sat inserts.
        /// </summary>
        static readonly DateTime tarih = new DateTime(2024, 3, 15);
        /// <summary>
        /// Ids from the latest Sat: the account, its sale movement and the sale.
        /// </summary>
        int cari, hareket, satis;
        /// <summary>
        /// Per-line ids in argument order: each line's item and its sale line.
        /// </summary>
        int[] stok, satir;

        // A till sale of the given lines (unit price, quantity) to an account whose balance was 50 before it.
        void Sat(params int[] fiyatAdet)
        {
            // Arguments come in pairs, so an odd last value is ignored. For (10, 3, 20, 1), n = 2
            // and toplam = 10·3 + 20·1 = 50.
            int n = fiyatAdet.Length / 2;
            double toplam = Enumerable.Range(0, n).Sum(i => fiyatAdet[2 * i] * fiyatAdet[2 * i + 1]);
            // The balance holds 50 from before plus this sale, 100 in the example, so undoing the
            // whole sale must bring it back to 50.
            cari = Ekle("CARILER", "c_unvan,c_bakiye", "AHMET", 50 + toplam);
            hareket = Ekle("CARI_HAREKETLER", "ch_cari,ch_tarih,ch_aciklama,ch_ucret", cari, tarih, "SATIŞ", toplam);
            // Cost and profit are inserted as 0; the tests that read them show the values the
            // program works out after a change.
            satis = Ekle("SATISLAR", "s_tarih,s_unvan,s_cari,s_tutar,s_nakit,s_maliyet,s_kar", tarih, cari, hareket, toplam, toplam, 0.0, 0.0);
            stok = new int[n];
            satir = new int[n];
            for (int i = 0; i < n; i++)
            {
                // Each item starts with 10 in stock and a purchase price of 4, and the cost
                // figures in the tests rest on these.
                stok[i] = Ekle("STOK", "st_adi,st_adet,st_fiyat_alis,st_fiyat_satis", "MAL" + i, 10.0, 4.0, (double)fiyatAdet[2 * i]);
                satir[i] = Ekle("SATIS_HAREKETLERI", "sts_satis_id,sts_tarih,sts_unvan,sts_cari,sts_stok_id,sts_adet,sts_alis_fiyat,sts_fiyat,sts_tutar",
                    satis, tarih, cari, hareket, stok[i], fiyatAdet[2 * i + 1], 4.0, (double)fiyatAdet[2 * i], (double)fiyatAdet[2 * i] * fiyatAdet[2 * i + 1]);
            }
        }

        /// <summary>
        /// Row handle of the row whose ID equals id; First throws when nothing matches, which fails
        /// the test.
        /// </summary>
        static int Satir(GridView grid, int id) => Enumerable.Range(0, grid.RowCount).First(h => Convert.ToInt32(grid.GetRowCellValue(h, "ID")) == id);

        // Opens the sales list and, by a double-click on the sale (or acan), its lines in their modal window; there
        // the context menu is opened on line sec, islem is answered Yes, and sonra sees the window after it.
        // Returns the messages shown.
        System.Collections.Generic.List<string> Yap(int sec, string islem, Action<SatisRaporDetay> sonra = null, string acan = "gridControl1_DoubleClick")
        {
            var liste = Ui.Ac(new SatisRaporlari());
            var grid = Ui.Al<GridView>(liste, "gridView1");
            grid.FocusedRowHandle = Satir(grid, satis);
            return Ui.Calistir(() => Ui.Cagir(liste, acan), f =>
            {
                var detay = (SatisRaporDetay)f;
                var satirlar = Ui.Al<GridView>(detay, "gridView1");
                // The chosen line is focused before the menu's Opening event, the order a
                // right-click gives.
                satirlar.FocusedRowHandle = Satir(satirlar, sec);
                Ui.Cagir(detay, "contextMenuStrip1_Opening", null, new CancelEventArgs());
                Ui.Cagir(detay, islem + "ToolStripMenuItem_Click");
                sonra?.Invoke(detay);
            }, DialogResult.Yes);
        }

        /// <summary>
        /// Fails if the report list still shows the sale.
        /// </summary>
        void ListedeYok()
        {
            var liste = Ui.Al<GridView>(Ui.Acik<SatisRaporlari>(), "gridView1");
            Assert.DoesNotContain(Enumerable.Range(0, liste.RowCount), h => Convert.ToInt32(liste.GetRowCellValue(h, "ID")) == satis);
        }

        double Sayi(string sorgu, int id) => Convert.ToDouble(Deger(sorgu, id));

        // Sale total and cash, the account movement, the balance, then each item's stock.
        void Kalan(double tutar, double bakiye, params double[] adet)
        {
            Assert.Equal(tutar, Sayi("SELECT s_tutar FROM SATISLAR WHERE s_id=@p0", satis));
            // The sale was paid fully in cash, so s_nakit must follow s_tutar.
            Assert.Equal(tutar, Sayi("SELECT s_nakit FROM SATISLAR WHERE s_id=@p0", satis));
            Assert.Equal(tutar, Sayi("SELECT ch_ucret FROM CARI_HAREKETLER WHERE ch_id=@p0", hareket));
            Assert.Equal(bakiye, Sayi("SELECT c_bakiye FROM CARILER WHERE c_id=@p0", cari));
            for (int i = 0; i < adet.Length; i++)
                Assert.Equal(adet[i], Sayi("SELECT st_adet FROM STOK WHERE st_id=@p0", stok[i]));
            var liste = Ui.Al<GridView>(Ui.Acik<SatisRaporlari>(), "gridView1");
            // The open list must show the new total as well, so it must have been refreshed after
            // the change.
            Assert.Equal(tutar, Convert.ToDouble(liste.GetRowCellValue(Satir(liste, satis), "TUTAR")));
        }

        [Fact]
        public void SatisListesi_SatisiToplamlariylaGosterir_SatirlariniAcar()
        {
            // Two lines, 10×3 and 20×1, totalling 50.
            Sat(10, 3, 20, 1);
            var liste = Ui.Ac(new SatisRaporlari());
            var grid = Ui.Al<GridView>(liste, "gridView1");
            int h = Satir(grid, satis);
            Assert.Equal("AHMET", grid.GetRowCellValue(h, "MÜŞTERİ"));
            Assert.Equal(50.0, grid.GetRowCellValue(h, "TUTAR"));
            Assert.False(grid.Columns[0].Visible);
            // Range(3, 4) covers columns 3 to 6, and each of them must total its values with a Sum
            // summary.
            Assert.All(Enumerable.Range(3, 4).Select(i => grid.Columns[i]), c => Assert.Equal(DevExpress.Data.SummaryItemType.Sum, c.SummaryItem.SummaryType));
            grid.FocusedRowHandle = h;
            Ui.Calistir(() => Ui.Cagir(liste, "gridControl1_DoubleClick"), f =>
            {
                var detay = (SatisRaporDetay)f;
                var satirlar = Ui.Al<GridView>(detay, "gridView1");
                Assert.Equal(satis, detay.satis);
                Assert.Equal(2, satirlar.RowCount);
                Assert.Equal("Mart", satirlar.GetRowCellValue(0, "AY"));
                // The print button must open a window titled SATIŞ RAPORU.
                Ui.Cagir(detay, "simpleButton1_Click");
                Assert.Contains(Application.OpenForms.Cast<Form>(), o => o.Text == "SATIŞ RAPORU");
            });
            int satirSayisi = -1;
            // The all-sales button opens the same window with kod 1 instead of one sale's lines.
            Ui.Calistir(() => Ui.Cagir(liste, "tumSatislar_Click"), f =>
            {
                Assert.Equal(1, ((SatisRaporDetay)f).kod);
                satirSayisi = Ui.Al<GridView>(f, "gridView1").RowCount;
            });
            // That view must list every sale line with sts_aktif 0, which is checked by count.
            Assert.Equal(Convert.ToInt32(Deger("SELECT COUNT(*) FROM SATIS_HAREKETLERI WHERE sts_aktif=0")), satirSayisi);
        }

        [Fact]
        public void SatirSil_StokGeriDoner_SatisHareketBakiyeSatirTutariKadarDuser()
        {
            Sat(10, 3, 20, 1);
            // Deleting the 20×1 line leaves one row in the window.
            Yap(satir[1], "sil", detay => Assert.Equal(1, Ui.Al<GridView>(detay, "gridView1").RowCount));
            // Total 50 − 20 = 30, balance 100 − 20 = 80, and the second item's stock 10 + 1 = 11.
            Kalan(30, 80, 10, 11);
            // Cost is recomputed from the 3 units left at 4 each, 12, so profit is 30 − 12 = 18.
            Assert.Equal(12.0, Sayi("SELECT s_maliyet FROM SATISLAR WHERE s_id=@p0", satis));
            Assert.Equal(18.0, Sayi("SELECT s_kar FROM SATISLAR WHERE s_id=@p0", satis));
        }

        [Fact]
        public void BirAdetIade_UcAdetlikSatiriIkiyeIndirir()
        {
            Sat(10, 3, 20, 1);
            // Returns one unit of the 10×3 line.
            Yap(satir[0], "ürünüİadeAl");
            // Total 50 − 10 = 40, balance 90, and the first item's stock back up to 11.
            Kalan(40, 90, 11, 10);
            // The line drops to 2 units worth 2 × 10 = 20.
            Assert.Equal(2.0, Sayi("SELECT sts_adet FROM SATIS_HAREKETLERI WHERE sts_id=@p0", satir[0]));
            Assert.Equal(20.0, Sayi("SELECT sts_tutar FROM SATIS_HAREKETLERI WHERE sts_id=@p0", satir[0]));
        }

        [Fact]
        public void ButunSatislardaIade_SatirinSatisiniDusurur()
        {
            Sat(10, 3, 20, 1);
            // The same return made from the all-sales view must still update the sale the line
            // belongs to.
            Yap(satir[0], "ürünüİadeAl", acan: "tumSatislar_Click");
            Assert.Equal(40.0, Sayi("SELECT s_tutar FROM SATISLAR WHERE s_id=@p0", satis));
            // Profit is 40 minus the cost of the 3 units left at 4 each, 12, which gives 28.
            Assert.Equal(28.0, Sayi("SELECT s_kar FROM SATISLAR WHERE s_id=@p0", satis));
        }

        [Fact]
        public void ButunAdetleriIade_SatiriKaldirir_ButunAdetStogaDoner()
        {
            Sat(10, 3, 20, 1);
            // All three units of the 10×3 line come back.
            Yap(satir[0], "bütünAdetleriİadeAl");
            // Total 20, balance 100 − 30 = 70, and the first item's stock 10 + 3 = 13.
            Kalan(20, 70, 13, 10);
            // The line row is deleted, not kept with a quantity of 0.
            Assert.Equal(0, Deger("SELECT COUNT(*) FROM SATIS_HAREKETLERI WHERE sts_id=@p0", satir[0]));
        }

        [Fact]
        public void ButunSatisIade_StoklarGeriDoner_SatisVeHareketSilinir()
        {
            Sat(10, 3, 20, 1);
            // Returns the whole sale, chosen from any one of its lines.
            Yap(satir[0], "bütünSatışıİadeAl");
            // Every line's units go back to stock, giving 13 and 11.
            Assert.Equal(13.0, Sayi("SELECT st_adet FROM STOK WHERE st_id=@p0", stok[0]));
            Assert.Equal(11.0, Sayi("SELECT st_adet FROM STOK WHERE st_id=@p0", stok[1]));
            // The balance is back to the 50 it held before the sale, and the sale, its movement
            // and its lines are all gone.
            Assert.Equal(50.0, Sayi("SELECT c_bakiye FROM CARILER WHERE c_id=@p0", cari));
            Assert.Equal(0, Deger("SELECT COUNT(*) FROM SATISLAR WHERE s_id=@p0", satis));
            Assert.Equal(0, Deger("SELECT COUNT(*) FROM CARI_HAREKETLER WHERE ch_id=@p0", hareket));
            Assert.Equal(0, Deger("SELECT COUNT(*) FROM SATIS_HAREKETLERI WHERE sts_satis_id=@p0", satis));
            ListedeYok();
        }

        [Theory]
        [InlineData("sil")]
        [InlineData("ürünüİadeAl")]
        [InlineData("bütünAdetleriİadeAl")]
        public void SonSatirGidince_SatisListedenKalkar(string islem)
        {
            // A single 10×1 line, so each action empties the sale.
            Sat(10, 1);
            // Once the only line is gone, the callback runs the same menu action again; exactly
            // one message is expected across both runs.
            Assert.Single(Yap(satir[0], islem, detay =>
            {
                Ui.Cagir(detay, "contextMenuStrip1_Opening", null, new CancelEventArgs());
                Ui.Cagir(detay, islem + "ToolStripMenuItem_Click");
            }));
            // A sale left without lines is deleted from SATISLAR and from the list.
            Assert.Equal(0, Deger("SELECT COUNT(*) FROM SATISLAR WHERE s_id=@p0", satis));
            ListedeYok();
        }
    }
}
