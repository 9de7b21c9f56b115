/*
 * Drives the login window and the forms it leads to through their event handlers, then checks both
 * the forms and the stored settings. Every test gets a new instance, and the constructor first
 * resets the shared Settings.Default and empties KULLANICI, so each test starts with default
 * settings and no users and adds only the rows it needs. Each Giris comes from YeniGiris so
 * Dispose can reach it afterwards. Tests that change the process-wide connection, PATH or settings
 * file restore them in a finally block, because the tests after them read the same values.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GARNOMEX.Tests
{
    public class GirisTests : DbTest
    {
        /// <summary>
        /// Shared by all tests and by the forms under test, which read and write the same
        /// Settings.Default; only the Reset in the constructor keeps one test's settings out of the
        /// next.
        /// </summary>
        static readonly Properties.Settings ayar = Properties.Settings.Default;
        /// <summary>
        /// Every login window this instance created, kept so Dispose can reach each one's mutex
        /// even when the form itself was already disposed.
        /// </summary>
        readonly System.Collections.Generic.List<Giris> acilan = new System.Collections.Generic.List<Giris>();

        /// <summary>
        /// Runs before every test. With no users left, startup sees an empty table, so the register
        /// button is enabled unless a test inserts a user first.
        /// </summary>
        public GirisTests()
        {
            ayar.Reset();
            sql.CommScalar("DELETE FROM KULLANICI");
        }

        /// <summary>
        /// Puts text into the named control as if it were typed.
        /// </summary>
        static void Yaz(Control form, string alan, string deger) => Ui.Al<Control>(form, alan).Text = deger;

        // Giris keeps its single-copy mutex while it lives; each one this test made closes it afterwards.
        Giris YeniGiris()
        {
            acilan.Add(new Giris());
            return acilan[acilan.Count - 1];
        }

        public override void Dispose()
        {
            // The base disposal runs first and the mutexes are released after it; the ?. skips a
            // null result.
            base.Dispose();
            acilan.ForEach(g => Ui.Al<Mutex>(g, "mutex")?.Dispose());
        }

        /// <summary>
        /// Used wherever the window must stay on screen; the Visible check fails the test early if
        /// startup closed or hid the window.
        /// </summary>
        Giris GirisAc()
        {
            var giris = Ui.Ac(YeniGiris());
            Assert.True(giris.Visible);
            return giris;
        }

        [Fact]
        public void Baslangic_DenemeyiKurar_KayitliAdiDoldurur()
        {
            Ekle("KULLANICI", "k_adi,k_sifre", "ali", "1");
            // Deleting every stored user.config under XDG_DATA_HOME and reloading makes the
            // settings read like a first start, so opening the window must set up the trial
            // itself.
            foreach (string dosya in Directory.GetFiles(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), "user.config", SearchOption.AllDirectories))
                File.Delete(dosya);
            ayar.Reload();
            // The remembered user name, which startup should put into the name box.
            ayar.kAdi = "ali";
            // Kept to prove that startup saves the trial fields without altering the connection
            // string.
            string baglanti = ayar.baglanti;
            var giris = GirisAc();
            Assert.False(ayar.firstTime);
            Assert.Equal("DEMO", ayar.lisansKey);
            // The trial must end ten days after its start, within a small band for rounding, and
            // the start must fall within the last minute.
            Assert.InRange((ayar.sonTarih - ayar.ilkTarih).TotalDays, 9.99, 10.01);
            Assert.InRange((DateTime.Now - ayar.ilkTarih).TotalMinutes, 0, 1);
            Assert.Equal("DEMO", Ui.Al<Label>(giris, "lisansKey").Text);
            // Registration is closed because a user row already exists.
            Assert.False(Ui.Al<Control>(giris, "kayitOl").Enabled);
            Assert.Equal("ali", Ui.Al<Control>(giris, "kAdi").Text);
            Assert.True(Ui.Al<CheckBox>(giris, "beniHatirla").Checked);
            // Reloading from disk shows what startup saved, not only what it set in memory.
            ayar.Reload();
            Assert.Equal(baglanti, ayar.baglanti);
        }

        [Fact]
        public void GirisYap_BosVeYanlisiReddeder_DogruAnasayfayiAcar()
        {
            Ekle("KULLANICI", "k_adi,k_sifre", "ali", "1");
            var giris = GirisAc();
            // With both boxes empty the blank-field warning is expected and no window opens.
            Assert.Equal(new[] { "Alanlar Boş Bırakılamaz" }, Ui.Calistir(() => Ui.Cagir(giris, "girisYap_Click")));
            Yaz(giris, "kAdi", "ali");
            Yaz(giris, "kSifre", "2");
            Assert.Equal(new[] { "Kullanıcı Adı veya Şifre Yanlış" }, Ui.Calistir(() => Ui.Cagir(giris, "girisYap_Click")));
            Yaz(giris, "kSifre", "1");
            // Pressing Return in the password box logs in just as the button does.
            Ui.Cagir(giris, "kSifre_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.NotNull(Ui.Acik<Anasayfa>());
            Assert.False(giris.Visible);
            // While remember me is checked, a successful login stores the name in settings.
            Assert.Equal("ali", ayar.kAdi);

            // The main page is closed and the login shown again; its boxes still hold the correct
            // name and password.
            Ui.Acik<Anasayfa>().Dispose();
            giris.Show();
            Ui.Al<CheckBox>(giris, "beniHatirla").Checked = false;
            Ui.Cagir(giris, "girisYap_Click");
            Assert.NotNull(Ui.Acik<Anasayfa>());
            Assert.False(giris.Visible);
            // When the box is unchecked, the stored name is cleared to an empty string instead of
            // being kept.
            Assert.Equal("", ayar.kAdi);
        }

        [Fact]
        public void Kayit_BosuReddeder_KaydedilenKullaniciGirer()
        {
            var giris = GirisAc();
            // KULLANICI was emptied in the constructor, so registration is open.
            Assert.True(Ui.Al<Control>(giris, "kayitOl").Enabled);
            Ui.Cagir(giris, "kayitOl_Click");
            var kayit = Ui.Acik<Kayit>();
            Yaz(kayit, "adSoyad", "Ali Veli");
            Yaz(kayit, "kAdi", "ali");
            // The password is still blank, so the record is refused.
            Assert.Equal(new[] { "Alanlar Boş Bırakılamaz" }, Ui.Calistir(() => Ui.Cagir(kayit, "kaydet_Click")));
            Yaz(kayit, "kSifre", "1");
            Ui.Calistir(() => Ui.Cagir(kayit, "kaydet_Click"));
            // A successful save closes the registration form, and the row must carry the full name
            // under the new user name and password.
            Assert.True(kayit.IsDisposed);
            Assert.Equal("Ali Veli", Deger("SELECT k_adsoyad FROM KULLANICI WHERE k_adi=@p0 AND k_sifre=@p1", "ali", "1"));
            // The new account must then be able to log in from the login window.
            Yaz(giris, "kAdi", "ali");
            Yaz(giris, "kSifre", "1");
            Ui.Cagir(giris, "girisYap_Click");
            Assert.NotNull(Ui.Acik<Anasayfa>());
        }

        [Fact]
        public void SifreDegis_YanlisEskiSifreyiReddeder_EskiSifreArtikGirmez()
        {
            Ekle("KULLANICI", "k_adi,k_sifre", "ali", "1");
            var giris = GirisAc();
            Ui.Cagir(giris, "sifreDegis_Click");
            var form = Ui.Acik<SifreDegis>();
            Yaz(form, "kAdi", "ali");
            Yaz(form, "eskiSifre", "2");
            // The new password is still blank, so the blank-field warning comes before any
            // password check.
            Assert.Equal(new[] { "Alanlar Boş Bırakılamaz" }, Ui.Calistir(() => Ui.Cagir(form, "kaydet_Click")));
            Yaz(form, "yeniSifre", "3");
            // All fields are filled now, but the old password is wrong.
            Assert.Equal(new[] { "Kullanıcı Adı veya Şifre Yanlış" }, Ui.Calistir(() => Ui.Cagir(form, "kaydet_Click")));
            Yaz(form, "eskiSifre", "1");
            Ui.Calistir(() => Ui.Cagir(form, "kaydet_Click"));
            Assert.True(form.IsDisposed);
            // The stored password is replaced; the steps below show that the old one no longer
            // logs in.
            Assert.Equal("3", Deger("SELECT k_sifre FROM KULLANICI WHERE k_adi=@p0", "ali"));
            Yaz(giris, "kAdi", "ali");
            Yaz(giris, "kSifre", "1");
            Assert.Equal(new[] { "Kullanıcı Adı veya Şifre Yanlış" }, Ui.Calistir(() => Ui.Cagir(giris, "girisYap_Click")));
        }

        [Fact]
        public void Ayarlar_BaglantiyiKaydederVeYenidenBaglanir()
        {
            // The new string adds only an Application Name keyword, so it still reaches the same
            // database while its use shows in the live connection.
            string eski = ayar.baglanti, yeni = eski + ";Application Name=GARNOMEX";
            var giris = GirisAc();
            Ui.Cagir(giris, "ayarlar_Click");
            var form = Ui.Acik<Ayarlar>();
            Assert.Equal(eski, Ui.Al<Control>(form, "baglanti").Text);
            try
            {
                // An address where nothing listens doesn't open, and isn't kept for the next start.
                Yaz(form, "baglanti", new System.Data.SqlClient.SqlConnectionStringBuilder(eski) { DataSource = "127.0.0.1,1", ConnectTimeout = 3 }.ConnectionString);
                // Saving must throw out of the handler; a ConnectTimeout of three seconds bounds
                // the wait, and the reload then shows that nothing was written.
                Assert.ThrowsAny<Exception>(() => Ui.Cagir(form, "kaydet_Click"));
                ayar.Reload();
                Assert.Equal(eski, ayar.baglanti);
                Yaz(form, "baglanti", yeni);
                Ui.Calistir(() => Ui.Cagir(form, "kaydet_Click"));
                ayar.Reload();
                Assert.Equal(yeni, ayar.baglanti);
                // After the save the shared SqlConnecitonClass.baglanti must carry the new string
                // and be open again.
                Assert.Contains("Application Name=GARNOMEX", SqlConnecitonClass.baglanti.ConnectionString);
                Assert.Equal(System.Data.ConnectionState.Open, SqlConnecitonClass.baglanti.State);
            }
            finally
            {
                // Restores both the saved setting and the live connection for later tests. Close
                // comes before the ConnectionString change because SqlConnection refuses that
                // change while the connection is open.
                ayar.baglanti = eski;
                ayar.Save();
                SqlConnecitonClass.baglanti.Close();
                SqlConnecitonClass.baglanti.ConnectionString = eski;
                SqlConnecitonClass.Baglan();
            }
        }

        [Fact]
        public void DenemeBitince_LisansKeyAnahtariReddeder_ProgramKapanir()
        {
            // A trial that ended a day ago, with the first-start flag off; the machine name set
            // here must appear in the licence dialog.
            ayar.firstTime = false;
            ayar.makineAdi = "KASA1";
            ayar.sonTarih = DateTime.Now.AddDays(-1);
            // YeniGiris rather than GirisAc, since this window is expected to close instead of
            // becoming visible.
            var giris = YeniGiris();
            // Opening the window brings up the licence key dialog, which the callback answers
            // first with an empty key and then with one that is not accepted.
            var mesajlar = Ui.Calistir(() => Ui.Ac(giris), f =>
            {
                Assert.Contains("KASA1", Ui.Al<Label>((LisansKey)f, "makineAdi").Text);
                Ui.Cagir(f, "onayla_Click");
                Yaz(f, "anahtar", "ABCD-1234");
                Ui.Cagir(f, "onayla_Click");
            });
            // Both refusals are expected in this order; afterwards the licence stays unchecked and
            // the login window is disposed.
            Assert.Equal(new[] { "LİSANS ANAHTARI BOŞ BIRAKILAMAZ", "LİSANS ANAHTARI GEÇERSİZ" }, mesajlar);
            Assert.False(ayar.lisansKontrol);
            Assert.True(giris.IsDisposed);
        }

        [Fact]
        public void KullaniciAdinaCiftTik_EkranKlavyesiniAcar()
        {
            // A private folder for a fake osk.exe; the marker file iz appears only if that script
            // is run.
            string klasor = Path.Combine(Path.GetTempPath(), "osk-" + Guid.NewGuid().ToString("N")), iz = Path.Combine(klasor, "calisti");
            Directory.CreateDirectory(klasor);
            File.WriteAllText(Path.Combine(klasor, "osk.exe"), "#!/bin/sh\ntouch '" + iz + "'\n");
            // The shell can start the script only once it is executable.
            System.Diagnostics.Process.Start("chmod", "+x " + klasor + "/osk.exe").WaitForExit();
            string yol = Environment.GetEnvironmentVariable("PATH");
            // The folder is put first, with a colon as the Unix PATH separator, so the fake
            // program is found before any real one.
            Environment.SetEnvironmentVariable("PATH", klasor + ":" + yol);
            try
            {
                Ui.Cagir(GirisAc(), "kAdi_DoubleClick");
                // The launch does not wait for the program, so the marker is polled up to 50 times
                // at 100 ms, about five seconds in all.
                for (int i = 0; i < 50 && !File.Exists(iz); i++) Thread.Sleep(100);
                Assert.True(File.Exists(iz));
            }
            finally
            {
                // PATH belongs to the whole process, so it is put back even when the assertion
                // fails.
                Environment.SetEnvironmentVariable("PATH", yol);
                Directory.Delete(klasor, true);
            }
        }

        [Fact]
        public void Anasayfa_DugmeleriFormlariniAcar_Kapaninca_ProgramBiter()
        {
            var giris = GirisAc();
            // Hidden as it would be after a login, so the main page is the only visible window.
            giris.Hide();
            var ana = Ui.Ac(new Anasayfa());
            Ui.Cagir(ana, "cariHesaplar_Click");
            Ui.Cagir(ana, "yeniCari_Click");
            Ui.Cagir(ana, "cariGruplari_Click");
            Ui.Cagir(ana, "stokListesi_Click");
            Ui.Cagir(ana, "stokGiris_Click");
            Ui.Cagir(ana, "stokHareketleri_Click");
            Ui.Cagir(ana, "satisRaporlari_Click");
            // The new-account button opens the account form with cariId still 0.
            Assert.Equal(0, Ui.Acik<CariHesapKayit>().cariId);
            Assert.NotNull(Ui.Acik<CariHesapTablo>());
            Assert.NotNull(Ui.Acik<CariGruplari>());
            Assert.NotNull(Ui.Acik<StokTablo>());
            Assert.NotNull(Ui.Acik<StokGiris>());
            Assert.NotNull(Ui.Acik<StokHareketleri>());
            Assert.NotNull(Ui.Acik<SatisRaporlari>());
            // Closing the main page must close every form, the hidden login window included.
            ana.Close();
            Assert.Empty(Application.OpenForms);
        }
    }
}
