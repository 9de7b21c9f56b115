/*
 * Exercises the stock screens against the test database: the stock table with its grid edits,
 * deletes, labels and exports, the stock entry form, bulk price changes, the movement list and the
 * Excel import. Items are inserted directly with Stok. Their names come from Yeni, so runs never
 * clash with rows left by earlier tests, and their barcode is always built by Barkod, so a test
 * can find an item from its name alone. Grid helpers find a row by the text of one field, and Sec
 * focuses a row and raises the context menu's Opening event before any menu item is clicked. File
 * dialogs are answered by typing a path into them, and Excel files are written and read back with
 * ClosedXML in the temp folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace GARNOMEX.Tests
{
    public class StokTests : DbTest
    {
        /// <summary>
        /// A counter shared by every test in the class, which keeps Yeni's names apart even within
        /// one run.
        /// </summary>
        static int sira;

        // A new item with a unique barcode; returns its id.
        int Stok(string adi, double adet = 0, double satis = 0, string no = null, object ana = null, double alis = 0)
        {
            // Values follow the column list: no goes to st_alt_1 (empty when omitted), the code is
            // K plus the name, and a missing category is stored as DBNull rather than 0.
            return Ekle("STOK", "st_alt_1,st_kodu,st_barkod,st_ana,st_adi,st_adet,st_fiyat_alis,st_fiyat_satis",
                no ?? "", "K" + adi, Barkod(adi), ana ?? DBNull.Value, adi, adet, alis, satis);
        }

        /// <summary>
        /// The barcode is built from the name, so tests rebuild it rather than read it back.
        /// </summary>
        static string Barkod(string adi) => "B-" + adi;

        /// <summary>
        /// Name, then the counter (bumped before use), then six hex digits of a fresh Guid; for
        /// example Yeni("ELMA") might give ELMA3-1f0c2a.
        /// </summary>
        static string Yeni(string ad) => ad + ++sira + "-" + Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>
        /// Compares as text, so an int id matches a grid cell of any numeric type. Returns -1 when
        /// no row matches, which tests use to show a row is absent; a null cell never matches.
        /// </summary>
        static int Satir(GridView g, string alan, object deger)
        {
            for (int i = 0; i < g.RowCount; i++)
                if (Equals(g.GetRowCellValue(i, alan)?.ToString(), deger.ToString())) return i;
            return -1;
        }

        /// <summary>
        /// The first column whose FieldName equals alan; used to read a column's summary and to
        /// focus a column for an edit.
        /// </summary>
        static DevExpress.XtraGrid.Columns.GridColumn Sutun(GridView g, string alan)
        {
            for (int i = 0; ; i++)
                if (g.Columns[i].FieldName == alan) return g.Columns[i];
        }

        // Chooses the row of the item as the right-click menu does.
        static GridView Sec(StokTablo tablo, int id)
        {
            // The row is focused before the Opening event is raised, the order a right-click
            // gives.
            GridView g = Ui.Al<GridView>(tablo, "stokGrid");
            g.FocusedRowHandle = Satir(g, "ID", id);
            Ui.Cagir(tablo, "contextMenuStrip2_Opening", null, new System.ComponentModel.CancelEventArgs());
            return g;
        }

        // Answers a file dialog as a person: types the name and presses Save / Open.
        static void DosyaSec(Form f, string yol)
        {
            // The editable name box is the combo box whose style is DropDown, which sets it apart
            // from any other combo box in the dialog.
            f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = yol;
            ((Button)f.AcceptButton).PerformClick();
        }

        /// <summary>
        /// A unique .xlsx path in the temp folder that does not exist yet.
        /// </summary>
        static string GeciciXlsx() => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");

        /// <summary>
        /// Writes one array per row to a sheet named Sayfa1, starting at A1; null entries leave the
        /// cell empty, so a missing value can be tested.
        /// </summary>
        static string Xlsx(params object[][] satirlar)
        {
            string yol = GeciciXlsx();
            using (var kitap = new XLWorkbook())
            {
                var sayfa = kitap.AddWorksheet("Sayfa1");
                for (int i = 0; i < satirlar.Length; i++)
                    for (int j = 0; j < satirlar[i].Length; j++)
                        if (satirlar[i][j] != null) sayfa.Cell(i + 1, j + 1).SetValue(satirlar[i][j]);
                kitap.SaveAs(yol);
            }
            return yol;
        }

        double Adet(int id) => Convert.ToDouble(Deger("SELECT st_adet FROM STOK WHERE st_id=@p0", id));
        double Fiyat(int id) => Convert.ToDouble(Deger("SELECT st_fiyat_satis FROM STOK WHERE st_id=@p0", id));

        [Fact]
        public void StokTablo_ListelerToplarVeSiler()
        {
            // Two listed items and a third that is marked cancelled through st_iptal.
            string a = Yeni("LİSTE"), b = Yeni("LİSTE");
            int idA = Stok(a, adet: 3, satis: 2.5, alis: 1.5), idB = Stok(b, adet: 1);
            int silinmis = Stok(Yeni("SİLİNMİŞ"));
            sql.CommScalar("UPDATE STOK SET st_iptal=1 WHERE st_id=" + silinmis);
            var tablo = Ui.Ac(new StokTablo());
            GridView g = Ui.Al<GridView>(tablo, "stokGrid");
            int s = Satir(g, "ID", idA);
            // Per-row totals: 3 × 2.5 = 7.5 at the sale price and 3 × 1.5 = 4.5 at the purchase
            // price.
            Assert.Equal(7.5, g.GetRowCellValue(s, "TOPLAM_SATIŞ"));
            Assert.Equal(4.5, g.GetRowCellValue(s, "TOPLAM_MALİYET"));
            // Cancelled items are left out of the table.
            Assert.Equal(-1, Satir(g, "ID", silinmis));
            Assert.Equal(DevExpress.Data.SummaryItemType.Sum, Sutun(g, "TOPLAM_SATIŞ").SummaryItem.SummaryType);

            Sec(tablo, idB);
            // Answering No to the delete prompt keeps the row.
            Ui.Calistir(() => Ui.Cagir(tablo, "toolStripMenuItem2_Click"), DialogResult.No);
            Assert.NotEqual(-1, Satir(g, "ID", idB));
            // Yes marks the item cancelled instead of deleting its row, and the grid drops it.
            Ui.Calistir(() => Ui.Cagir(tablo, "toolStripMenuItem2_Click"), DialogResult.Yes);
            Assert.True(Convert.ToBoolean(Deger("SELECT st_iptal FROM STOK WHERE st_id=@p0", idB)));
            Assert.Equal(-1, Satir(g, "ID", idB));
        }

        [Fact]
        public void StokTablo_GriddeDuzeltmeDogrularVeKaydeder()
        {
            int id = Stok(Yeni("DÜZELT"), adet: 5, satis: 10);
            var tablo = Ui.Ac(new StokTablo());
            GridView g = Ui.Al<GridView>(tablo, "stokGrid");
            // Focuses the item's row and the named column, raises the grid's editor validation
            // with the typed text, and returns the event args so Valid and ErrorText can be read.
            Func<string, string, BaseContainerValidateEditorEventArgs> yaz = (alan, deger) =>
            {
                g.FocusedRowHandle = Satir(g, "ID", id);
                g.FocusedColumn = Sutun(g, alan);
                var a = new BaseContainerValidateEditorEventArgs(deger);
                Ui.Cagir(tablo, "stokGrid_ValidatingEditor", g, a);
                return a;
            };
            // Text that is not a number is refused with its own message.
            var yazi = yaz("ADET", "beş");
            Assert.False(yazi.Valid);
            Assert.Equal("Lütfen rakam giriniz", yazi.ErrorText);
            // A negative price is refused with the greater-than-zero message, and the check below
            // shows nothing was written.
            var eksi = yaz("ALIŞ_FİYATI", "-1");
            Assert.False(eksi.Valid);
            Assert.Equal("Lütfen sıfırdan büyük rakam giriniz", eksi.ErrorText);
            Assert.Equal(5, Adet(id));

            // A valid sale price is written to the database at once and shown in the grid.
            Assert.True(yaz("SATIŞ_FİYATI", "12").Valid);
            Assert.Equal(12, Fiyat(id));
            Assert.Equal(12.0, g.GetRowCellValue(Satir(g, "ID", id), "SATIŞ_FİYATI"));
        }

        [Fact]
        public void StokTablo_ListeyiYazdirir()
        {
            var tablo = Ui.Ac(new StokTablo());
            Ui.Cagir(tablo, "simpleButton1_Click");
            // Printing must open a window titled STOK LİSTESİ that is not modal.
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "STOK LİSTESİ" && !f.Modal);
        }

        [Fact]
        public void StokKayit_TablodanSecileniDuzeltir()
        {
            // The category the edit will assign.
            int kategori = Ekle("ANA_KATEGORI", "sk_adi", "MEYVE");
            string eski = Yeni("ESKİ");
            // Stock number 7, to check that the edit form loads it.
            int id = Stok(eski, adet: 4, satis: 3, no: "7");
            string yeniAd = Yeni("YENİ");
            var tablo = Ui.Ac(new StokTablo());
            GridView g = Sec(tablo, id);
            string okunan = null;
            // The edit form opens on the selected item. Its stock number and barcode are read,
            // then the name, category and sale price are changed and the form is saved.
            Ui.Calistir(() => Ui.Cagir(tablo, "toolStripMenuItem3_Click"), f =>
            {
                okunan = Ui.Al<TextEdit>(f, "stokNo").Text + "|" + Ui.Al<TextEdit>(f, "barkod").Text;
                Ui.Al<TextEdit>(f, "stokAdi").Text = yeniAd;
                Ui.Al<LookUpEdit>(f, "kategori").EditValue = kategori;
                // CalcEdit values are decimals, hence 8.5m.
                Ui.Al<CalcEdit>(f, "satisFiyati").EditValue = 8.5m;
                Ui.Cagir(f, "simpleButton1_Click");
            });
            // The form was loaded with the item's own stock number and barcode.
            Assert.Equal("7|" + Barkod(eski), okunan);
            Assert.Equal(yeniAd, Deger("SELECT st_adi FROM STOK WHERE st_id=@p0", id));
            Assert.Equal(kategori, Deger("SELECT st_ana FROM STOK WHERE st_id=@p0", id));
            Assert.Equal(8.5, Fiyat(id));
            // The edit leaves the quantity untouched.
            Assert.Equal(4, Adet(id));
            // The table behind the form shows the new category name, so it reloaded after the
            // save.
            Assert.Equal("MEYVE", g.GetRowCellValue(Satir(g, "ID", id), "KATEGORİ"));
        }

        [Fact]
        public void StokGiris_BilinmeyenBarkoduYeniStokOlarakKaydeder()
        {
            string barkod = Yeni("YENİBARKOD"), ad = Yeni("YENİ ÜRÜN");
            var giris = Ui.Ac(new StokGiris());
            // No item carries this barcode, so pressing Enter asks whether to register it, and
            // that prompt is answered Yes.
            Ui.Al<TextEdit>(giris, "stokAraBarkod").Text = barkod;
            var mesajlar = Ui.Calistir(() => Ui.Cagir(giris, "stokAraBarkod_KeyDown", null, new KeyEventArgs(Keys.Enter)), f =>
            {
                // The registration form opens with the scanned barcode filled in.
                Assert.Equal(barkod, Ui.Al<TextEdit>(f, "barkod").Text);
                // Saving with no name shows the empty-name warning and keeps the form open.
                Ui.Cagir(f, "simpleButton1_Click");
                Assert.True(f.Visible);
                Ui.Al<TextEdit>(f, "stokAdi").Text = ad;
                Ui.Al<CalcEdit>(f, "alisFiyati").EditValue = 2m;
                Ui.Cagir(f, "simpleButton1_Click");
                // Once a name and purchase price are given, the save goes through and the form
                // hides.
                Assert.False(f.Visible);
            }, DialogResult.Yes);
            Assert.Equal(new[] { "ÜRÜN KAYITLI DEĞİL! KAYDETMEK İSTER MİSİNİZ?", "STOK ADI BOŞ OLAMAZ" }, mesajlar);
            // Exactly one new item must exist: that barcode and name, quantity 0, purchase price
            // 2, not cancelled.
            Assert.Equal(1, Convert.ToInt32(Deger("SELECT COUNT(*) FROM STOK WHERE st_barkod=@p0 AND st_adi=@p1 AND st_adet=0 AND st_fiyat_alis=2 AND st_iptal=0", barkod, ad)));
        }

        [Fact]
        public void EtiketYazdir_SecileniGosteripIsaretleriTemizler()
        {
            string ad = Yeni("ETİKET");
            // Sale price 9.75 is there to check the label text; the second item must not be
            // marked.
            int id = Stok(ad, satis: 9.75);
            int baska = Stok(Yeni("BAŞKA"));
            var tablo = Ui.Ac(new StokTablo());
            Sec(tablo, id);
            string[] satirlar = null;
            object isaretli = null;
            // While the label window is open, st_etiket is read for the marked item and the
            // window's list is copied.
            Ui.Calistir(() => Ui.Cagir(tablo, "etiketYazdırToolStripMenuItem_Click"), f =>
            {
                satirlar = f.Controls.OfType<ListBox>().Single().Items.Cast<string>().ToArray();
                isaretli = Deger("SELECT st_id FROM STOK WHERE st_etiket=1");
            });
            Assert.Equal(id, isaretli);
            // Name, barcode and price separated by three spaces each, with TL after the price;
            // 9.75 becomes text in the current culture.
            Assert.Equal(new[] { ad + "   " + Barkod(ad) + "   " + 9.75 + " TL" }, satirlar);
            // The marks are cleared once the window closes, so the next print starts empty.
            Assert.Equal(0, Convert.ToInt32(Deger("SELECT COUNT(*) FROM STOK WHERE st_etiket=1")));
        }

        [Fact]
        public void ExceleGonder_UcListeyiYazar()
        {
            string armut = Yeni("ARMUT"), elma = Yeni("ELMA");
            Stok(armut, adet: 1, satis: 5);
            Stok(elma, adet: 2, satis: 4.5, no: "12", alis: 3);
            var tablo = Ui.Ac(new StokTablo());
            // Runs one export handler, gives its save dialog a fresh temp path, and opens the
            // first sheet of the file it wrote.
            Func<string, IXLWorksheet> yaz = handler =>
            {
                string yol = GeciciXlsx();
                Ui.Calistir(() => Ui.Cagir(tablo, handler), f => DosyaSec(f, yol));
                return new XLWorkbook(yol).Worksheet(1);
            };
            // Joins a row's non-empty cells with |, so an empty cell, such as a missing category,
            // leaves no gap.
            Func<IXLWorksheet, int, string> satir = (s, r) => string.Join("|", s.Row(r).CellsUsed().Select(c => c.GetString()));

            var butun = yaz("bütünÜrünlerToolStripMenuItem_Click");
            Assert.Equal("STOK_NO|STOK_KODU|BARKOD|KATEGORİ|STOK_ADI|ADET|ALIŞ_FİYATI|SATIŞ_FİYATI|TOPLAM_MALİYET|TOPLAM_SATIŞ", satir(butun, 1));
            // The item with stock number 12: its empty category drops out, then quantity 2, cost
            // 3, sale price 4.5, total cost 2 × 3 = 6 and total sale 2 × 4.5 = 9.
            Assert.Equal(string.Join("|", "12", "K" + elma, Barkod(elma), elma, 2, 3, 4.5, 6, 9), satir(butun, 2));
            Assert.Equal(armut, butun.Cell(3, 5).GetString());
            // Sale prices must be written as numbers, not as text.
            Assert.Equal(4.5, butun.Cell(2, 8).GetDouble());

            // The first scale format has its own column order.
            var cas = yaz("casTeraziToolStripMenuItem_Click");
            Assert.Equal("STOK_NO|STOK_ADI|SATIŞ_FİYATI|STOK_KODU", satir(cas, 1));
            Assert.Equal(string.Join("|", "12", elma, 4.5, "K" + elma), satir(cas, 2));
            // Items without a stock number are left out of this export.
            Assert.DoesNotContain(cas.Column(2).CellsUsed(), c => c.GetString() == armut);

            // The second scale format puts the code before the name.
            var aclas = yaz("aclasTeraziToolStripMenuItem_Click");
            Assert.Equal("STOK_NO|STOK_KODU|STOK_ADI|SATIŞ_FİYATI", satir(aclas, 1));
            Assert.Equal(string.Join("|", "12", "K" + elma, elma, 4.5), satir(aclas, 2));
        }

        [Fact]
        public void ExcelVeriCek_BakiyeVeHareketleriAlir()
        {
            // One title that does not exist yet, and one that does, with a balance of 10.
            string yeni = Yeni("EXCEL CARİ"), var = Yeni("EXCEL CARİ");
            int cari = Ekle("CARILER", "c_unvan,c_tel,c_bakiye,c_iptal", var, "1", 10.0, false);
            // Opens the import form with the given kod, picks the file in the open dialog, and
            // expects the form to close afterwards.
            Func<int, string, System.Collections.Generic.List<string>> al = (kod, yol) =>
            {
                var form = Ui.Ac(new ExcelVeriCek { kod = kod });
                var m = Ui.Calistir(() => Ui.Cagir(form, "simpleButton1_Click"), f => DosyaSec(f, yol));
                Assert.True(form.IsDisposed);
                return m;
            };

            // kod 1 reads accounts by title, phone and balance; one row must create one account
            // with a balance of 150.5.
            Assert.Equal(new[] { "1 SATIR AKTARILDI" }, al(1, Xlsx(new object[] { "ÜNVAN", "TELEFON", "BAKİYE" }, new object[] { yeni, "555 1", 150.5 })));
            Assert.Equal(150.5, Convert.ToDouble(Deger("SELECT c_bakiye FROM CARILER WHERE c_unvan=@p0 AND c_tel='555 1'", yeni)));

            // kod 2 reads account movements: one row for the existing title and one for a title
            // that cannot be found.
            var mesaj = al(2, Xlsx(new object[] { "ÜNVAN", "TARİH", "AÇIKLAMA", "TUTAR" },
                new object[] { var, new DateTime(2024, 3, 1), "DEVİR", 40 }, new object[] { Yeni("OLMAYAN"), new DateTime(2024, 3, 2), "X", 5 }));
            // The unknown title is skipped and counted in the message instead of stopping the
            // import.
            Assert.Equal(new[] { "1 SATIR AKTARILDI, ÜNVANI BULUNAMAYAN 1 SATIR ATLANDI" }, mesaj);
            // The movement of 40 is added to the balance of 10, giving 50, and stored with its
            // date and description.
            Assert.Equal(50.0, Convert.ToDouble(Deger("SELECT c_bakiye FROM CARILER WHERE c_id=@p0", cari)));
            Assert.Equal(new DateTime(2024, 3, 1), Deger("SELECT ch_tarih FROM CARI_HAREKETLER WHERE ch_cari=@p0 AND ch_aciklama='DEVİR' AND ch_ucret=40", cari));
        }

        [Fact]
        public void ExcelVeriCek_StoguBasliklarinaGoreAlir()
        {
            string ad = Yeni("EXCELDEN"), pluYok = Yeni("PLUSUZ");
            var tablo = Ui.Ac(new StokTablo());
            // Columns are named by the header row; the first data row has no STOK_NO cell at all.
            string yol = Xlsx(new object[] { "STOK_NO", "STOK_ADI", "KATEGORİ", "BARKOD", "STOK_KODU", "ADET", "ALIŞ_FİYATI", "SATIŞ_FİYATI" },
                new object[] { null, pluYok, "MEYVE", "869002", "KY", 1, 1, 1 }, new object[] { "31", ad, "MEYVE", "869001", "KX", 6, 1.25, 2.5 });
            // kod 3 is the stock import.
            var mesaj = Ui.Calistir(() => Ui.Cagir(Ui.Ac(new ExcelVeriCek { kod = 3 }), "simpleButton1_Click"), f => DosyaSec(f, yol));
            Assert.Equal(new[] { "2 SATIR AKTARILDI" }, mesaj);
            Assert.Equal(1, Convert.ToInt32(Deger("SELECT COUNT(*) FROM STOK WHERE st_adi=@p0 AND st_alt_1='31' AND st_barkod='869001' AND st_kodu='KX' AND st_adet=6 AND st_fiyat_alis=1.25 AND st_fiyat_satis=2.5", ad)));
            // A row without a stock number is stored with st_alt_1 empty rather than refused.
            Assert.Equal(1, Convert.ToInt32(Deger("SELECT COUNT(*) FROM STOK WHERE st_adi=@p0 AND st_alt_1=''", pluYok)));
            // The stock table that is already open must show the imported item, so it was
            // refreshed.
            Assert.NotEqual(-1, Satir(Ui.Al<GridView>(tablo, "stokGrid"), "STOK_ADI", ad));
        }

        [Fact]
        public void TopluFiyatGuncelle_HepsineVeKategoriyeUygular()
        {
            // Two categories with one item each, both priced at 100.
            int k1 = Ekle("ANA_KATEGORI", "sk_adi", Yeni("K")), k2 = Ekle("ANA_KATEGORI", "sk_adi", Yeni("K"));
            int a = Stok(Yeni("TOPLU"), satis: 100, ana: k1), b = Stok(Yeni("TOPLU"), satis: 100, ana: k2);
            Ui.Ac(new StokTablo());
            var form = Ui.Ac(new TopluFiyatGuncelle());
            string[] dugmeler = { "zamYuzde_Click", "zamTL_Click", "indirimYuzde_Click", "indirimTl_Click" };
            decimal[] tutarlar = { 10, 5, 10, 3.5m };
            // Prices after each step in turn: 100 + 10% = 110, then + 5 = 115, then − 10% = 103.5,
            // then − 3.5 = 100.
            double[] sonra = { 110, 115, 103.5, 100 };

            // Neither all items nor a category is chosen, so the prompt appears and no price
            // changes.
            Assert.Equal(new[] { "Kategori Seçiniz" }, Ui.Calistir(() =>
            {
                Ui.Al<CalcEdit>(form, "calcEdit1").EditValue = 10m;
                Ui.Cagir(form, "zamYuzde_Click");
            }));
            Assert.Equal(100, Fiyat(a));

            // Applied to all items, each button uses its own box, calcEdit1 to calcEdit4, set just
            // before it.
            Ui.Al<CheckBox>(form, "checkBox1").Checked = true;
            for (int i = 0; i < 4; i++)
            {
                Ui.Al<CalcEdit>(form, "calcEdit" + (i + 1)).EditValue = tutarlar[i];
                Ui.Cagir(form, dugmeler[i]);
                // Compared to six decimal places because the percentage steps work in floating
                // point.
                Assert.Equal(sonra[i], Fiyat(a), 6);
                Assert.Equal(sonra[i], Fiyat(b), 6);
            }

            Ui.Al<CheckBox>(form, "checkBox1").Checked = false;
            Ui.Al<LookUpEdit>(form, "kategori").EditValue = k1;
            // The boxes still hold the same amounts, so the same four steps now apply to the first
            // category only.
            for (int i = 0; i < 4; i++)
            {
                Ui.Cagir(form, dugmeler[i]);
                Assert.Equal(sonra[i], Fiyat(a), 6);
            }
            // The item in the other category stays at 100.
            Assert.Equal(100, Fiyat(b));
        }

        [Fact]
        public void StokGiris_BarkodMuadilVeAraIleGirer()
        {
            string ad = Yeni("GİRİŞ");
            int id = Stok(ad, adet: 10);
            string muadil = Yeni("MUADİL");
            // An alternative code that points at the item's barcode.
            Ekle("STOK_MUADIL_KOD", "mu_stok,mu_kod", Barkod(ad), muadil);
            // Opens a fresh entry form and scans kod into it with Enter.
            Func<string, StokGiris> oku = kod =>
            {
                var f = Ui.Ac(new StokGiris());
                Ui.Al<TextEdit>(f, "stokAraBarkod").Text = kod;
                Ui.Cagir(f, "stokAraBarkod_KeyDown", null, new KeyEventArgs(Keys.Enter));
                return f;
            };

            // With an empty barcode, saving shows no message and writes no movement.
            var giris = oku("");
            Ui.Al<CalcEdit>(giris, "stokGelen").EditValue = 5m;
            Assert.Empty(Ui.Calistir(() => Ui.Cagir(giris, "stokKaydet_Click")));
            Assert.Equal(0, Convert.ToInt32(Deger("SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_stok_barkod=''")));
            giris.Close();

            giris = oku(Barkod(ad));
            Assert.Equal(ad, giris.stokAdi.Text);
            Assert.Equal("10", giris.stokMevcut.Text);
            // The stock changes behind the form, from the 10 shown to 8 stored.
            sql.CommScalar("UPDATE STOK SET st_adet=8 WHERE st_id=" + id);
            Ui.Al<CalcEdit>(giris, "stokGelen").EditValue = 5m;
            Assert.Equal(new[] { "GİRİŞ TAMAMLANDI" }, Ui.Calistir(() => Ui.Cagir(giris, "stokKaydet_Click")));
            Assert.True(giris.IsDisposed);
            // 5 is added to the stored 8, not to the 10 shown, giving 13, and the form closes
            // after its confirmation.
            Assert.Equal(13, Adet(id));

            // Scanning the alternative code finds the same item.
            giris = oku(muadil);
            Assert.Equal(ad, giris.stokAdi.Text);
            sql.CommScalar("UPDATE STOK SET st_adet=15 WHERE st_id=" + id);
            Ui.Al<CalcEdit>(giris, "stokGelen").EditValue = 3m;
            // Quick save adds 3 to 15 for 18, keeps the form open and clears it for the next scan.
            Ui.Cagir(giris, "stokHizliKayit_Click");
            Assert.Equal(18, Adet(id));
            Assert.Equal("", giris.stokAdi.Text);

            // In the search window, double-clicking the item's row fills the entry form with it.
            Ui.Calistir(() => Ui.Cagir(giris, "stokAra_Click"), f =>
            {
                GridView g = Ui.Al<GridView>(f, "gridView1");
                g.FocusedRowHandle = Satir(g, "ID", id);
                Ui.Cagir(f, "gridControl1_DoubleClick");
            });
            Assert.Equal("18", giris.stokMevcut.Text);
            Ui.Al<CalcEdit>(giris, "stokGelen").EditValue = 2m;
            Ui.Calistir(() => Ui.Cagir(giris, "stokKaydet_Click"));
            Assert.Equal(20, Adet(id));
            // All three entries are logged against the main barcode, in the order 5, 3, 2,
            // including the one made through the alternative code.
            Assert.Equal(new[] { 5.0, 3, 2 }, sql.ShowTable("SELECT sth_adet FROM STOK_HAREKETLERI WHERE sth_stok_barkod=@p0 ORDER BY sth_id",
                new System.Data.SqlClient.SqlParameter("@p0", Barkod(ad))).Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToDouble(r[0])));
        }

        [Fact]
        public void StokHareketleri_GirisleriListeler()
        {
            string ad = Yeni("HAREKET");
            Stok(ad);
            // A movement of 4 for the item, keyed by its barcode.
            Ekle("STOK_HAREKETLERI", "sth_tarih,sth_stok_barkod,sth_adet", new DateTime(2024, 5, 6), Barkod(ad), 4.0);
            var form = Ui.Ac(new StokHareketleri());
            GridView g = Ui.Al<GridView>(form, "stokGrid");
            int s = Satir(g, "BARKOD", Barkod(ad));
            // The list joins each movement with its item and shows the name beside the barcode,
            // quantity and date.
            Assert.Equal(ad, g.GetRowCellValue(s, "ADI"));
            Assert.Equal(4.0, g.GetRowCellValue(s, "ADET"));
            Assert.Equal(new DateTime(2024, 5, 6), g.GetRowCellValue(s, "TARİH"));
        }
    }
}
