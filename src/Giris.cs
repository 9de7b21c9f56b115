/*
 * Runs the login window. On load it seeds trial licence settings on the first run and refuses a
 * second running instance. It then either opens the database or, once the trial end date has
 * passed without the licence flag, shows the licence dialog and closes. Logging in, by button or
 * by Return in the password box, counts KULLANICI rows matching the typed name and password; a
 * nonzero count opens Anasayfa and hides this form. The remembered user name is kept in
 * application settings, written on login and read back on load. Closing this form ends the whole
 * application, while hiding it does not.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace GARNOMEX
{
    public class Giris : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SimpleButton girisYap;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox kSifre;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox kAdi;
        private DevExpress.XtraEditors.SimpleButton sifreDegis;
        private DevExpress.XtraEditors.SimpleButton kayitOl;
        private DevExpress.XtraEditors.SimpleButton ayarlar;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.CheckBox beniHatirla;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lisansKey;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// One shared query helper for every handler; Load calls the static Baglan before its first
        /// query, and the login handlers make no such call themselves.
        /// </summary>
        SqlConnecitonClass sql = new SqlConnecitonClass();
        /// <summary>
        /// Held in a field so the single-instance mutex created in Load stays referenced while the
        /// form lives.
        /// </summary>
        System.Threading.Mutex mutex;
        public Giris()
        {
            InitializeComponent();


        }

        /// <summary>
        /// Maps null to an empty string and doubles each single quote so the value fits inside a
        /// '...' literal in the query text, e.g. O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlMetin(string deger)
        {
            return deger == null ? "" : deger.Replace("'", "''");
        }

        private void girisYap_Click(object sender, EventArgs e)
        {
            // Counts rows whose name and password both match; 0 means the pair was not found, any
            // other value lets the login through.
            int kontol = Convert.ToInt32(sql.CommScalar("SELECT COUNT(*) FROM KULLANICI " +
                "WHERE k_adi='"+SqlMetin(kAdi.Text)+ "' AND k_sifre='"+SqlMetin(kSifre.Text)+"'"));

            // The empty-field message takes priority over the mismatch message.
            if (string.IsNullOrEmpty(kAdi.Text)||string.IsNullOrEmpty(kSifre.Text))
                MessageBox.Show("Alanlar Boş Bırakılamaz", "Sonuç", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            if (kontol==0)
                MessageBox.Show("Kullanıcı Adı veya Şifre Yanlış", "Sonuç", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                int k_id = Convert.ToInt32(sql.CommScalar("SELECT k_id FROM KULLANICI WHERE k_adi='" + SqlMetin(kAdi.Text) + "' AND k_sifre='" + SqlMetin(kSifre.Text) + "'"));
                string k_kodu = sql.CommScalar("SELECT k_kodu FROM KULLANICI WHERE k_adi='"+SqlMetin(kAdi.Text)+"'").ToString();

                // Anasayfa is shown and this form is only hidden, so FormClosing, and the
                // Application.Exit inside it, does not run on a successful login.
                Anasayfa anasayfa = new Anasayfa();
                anasayfa.Show();

                // An empty string means nothing is remembered; Load copies this value back into
                // kAdi and ticks the box only when it is non-empty.
                if (beniHatirla.Checked)
                {
                    Properties.Settings.Default["kAdi"] = kAdi.Text;                 
                }
                else
                {
                    Properties.Settings.Default["kAdi"] = "";
                }
                Properties.Settings.Default.Save();
                this.Hide();
            }

        }

        private void Giris_Load(object sender, EventArgs e)
        {
            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.UserSkins.BonusSkins.Register();

            // Runs once: the trial window starts now and ends 10 days later, the key shown is
            // DEMO, and firstTime is cleared and saved so later starts skip this block.
            if (Convert.ToBoolean(Properties.Settings.Default["firstTime"]))
            {
                Properties.Settings.Default["ilkTarih"] = DateTime.Now;
                Properties.Settings.Default["sonTarih"] = DateTime.Now.AddDays(10);
                Properties.Settings.Default["lisansKey"] = "DEMO";
                Properties.Settings.Default["makineAdi"] = Environment.MachineName;
                Properties.Settings.Default["firstTime"] = false;
               
                Properties.Settings.Default.Save();
            }

            bool onceCalisti;
            // With initiallyOwned true, onceCalisti comes back true only when this process created
            // the mutex named after the product; false means another instance holds it, so this
            // one exits at once.
            mutex = new System.Threading.Mutex(true, Application.ProductName, out onceCalisti);
            if (!onceCalisti)
            {
                MessageBox.Show("Program Zaten Çalışıyor", "UYARI!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Environment.Exit(0);
            }
            else
            {

                // A true lisansKontrol bypasses the trial date entirely and goes straight to the
                // database.
                if (Convert.ToBoolean(Properties.Settings.Default["lisansKontrol"]))
                {
                    SqlConnecitonClass.Baglan();

                    int kontol = Convert.ToInt32(sql.CommScalar("SELECT COUNT(*) FROM KULLANICI"));
                    if (kontol >= 1)
                    {
                        kayitOl.Enabled = false;
                    }
                    kAdi.Text = Properties.Settings.Default["kAdi"].ToString();
                    if (kAdi.Text != "")
                        beniHatirla.Checked = true;

                    lisansKey.Text = Properties.Settings.Default["lisansKey"].ToString(); 
                }
                else
                {
                    // Compare returns a positive value while sonTarih is still in the future, e.g.
                    // sonTarih = now + 10 days gives 1 and the login form loads normally.
                    int sonuc = DateTime.Compare(Properties.Settings.Default.sonTarih, DateTime.Now);

                    if (sonuc > 0)
                    {
                        SqlConnecitonClass.Baglan();

                        int kontol = Convert.ToInt32(sql.CommScalar("SELECT COUNT(*) FROM KULLANICI"));
                        if (kontol >= 1)
                        {
                            // Registration is available only while KULLANICI is empty.
                            kayitOl.Enabled = false;
                        }
                        kAdi.Text = Properties.Settings.Default["kAdi"].ToString();

                        if (kAdi.Text != "")
                            beniHatirla.Checked = true;

                        lisansKey.Text = Properties.Settings.Default["lisansKey"].ToString();
                    }
                    else
                    {
                        // Inside this block the local lisansKey is the dialog and hides the label
                        // field of the same name; after the modal dialog returns, Close triggers
                        // FormClosing and the application exits.
                        LisansKey lisansKey = new LisansKey();
                        lisansKey.ShowDialog();
                        this.Close();
                    }
                }
            }
               

        }

        private void ayarlar_Click(object sender, EventArgs e)
        {
            Ayarlar ayarlar = new Ayarlar();
            ayarlar.giris = 1;
            ayarlar.Show();
        }

        private void kayitOl_Click(object sender, EventArgs e)
        {
            Kayit kayitOl = new Kayit();
            kayitOl.Show();
        }

        private void sifreDegis_Click(object sender, EventArgs e)
        {
            SifreDegis sifreDegis = new SifreDegis();
            sifreDegis.Show();
        }

        /// <summary>
        /// Walks the adapters and keeps the first non-empty physical address text; adapters whose
        /// address string is empty are passed over, and an empty string comes back if none has one.
        /// </summary>
        public static string GetMACAddress()
        {

            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();

            String sMacAddress = string.Empty;

            foreach (NetworkInterface adapter in nics)

            {

                if (sMacAddress == String.Empty)

                {
                    sMacAddress = adapter.GetPhysicalAddress().ToString();
                }

            }

            return sMacAddress;

        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        private void kSifre_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            // Mirrors girisYap_Click line for line, so any change to the login rules must be made
            // in both handlers.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                int kontol = Convert.ToInt32(sql.CommScalar("SELECT COUNT(*) FROM KULLANICI " +
                "WHERE k_adi='" + SqlMetin(kAdi.Text) + "' AND k_sifre='" + SqlMetin(kSifre.Text) + "'"));

                if (string.IsNullOrEmpty(kAdi.Text) || string.IsNullOrEmpty(kSifre.Text))
                    MessageBox.Show("Alanlar Boş Bırakılamaz", "Sonuç", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                if (kontol == 0)
                    MessageBox.Show("Kullanıcı Adı veya Şifre Yanlış", "Sonuç", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                {
                    int k_id = Convert.ToInt32(sql.CommScalar("SELECT k_id FROM KULLANICI WHERE k_adi='" + SqlMetin(kAdi.Text) + "' AND k_sifre='" + SqlMetin(kSifre.Text) + "'"));
                    string k_kodu = sql.CommScalar("SELECT k_kodu FROM KULLANICI WHERE k_adi='" + SqlMetin(kAdi.Text) + "'").ToString();

                    Anasayfa anasayfa = new Anasayfa();
                    anasayfa.Show();

                    if (beniHatirla.Checked)
                    {
                        Properties.Settings.Default["kAdi"] = kAdi.Text;
                    }
                    else
                    {
                        Properties.Settings.Default["kAdi"] = "";
                    }
                    Properties.Settings.Default.Save();
                    this.Hide();
                }

            }


        }

        private void databaseDegis_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Any close of this form ends the application, including the Close after an expired trial
        /// in Load.
        /// </summary>
        private void Giris_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.Exit();
        }

        private void kAdi_TextChanged(object sender, EventArgs e)
        {

        }

        private void kAdi_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the user name box opens the Windows on-screen keyboard.
            System.Diagnostics.Process.Start("osk.exe");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires their events, including Load and FormClosing;
        /// beniHatirla starts checked and kSifre masks its text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Giris));
            this.sifreDegis = new DevExpress.XtraEditors.SimpleButton();
            this.kayitOl = new DevExpress.XtraEditors.SimpleButton();
            this.ayarlar = new DevExpress.XtraEditors.SimpleButton();
            this.girisYap = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new System.Windows.Forms.Label();
            this.kSifre = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.kAdi = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.beniHatirla = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lisansKey = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // sifreDegis
            // 
            this.sifreDegis.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.sifreDegis.Appearance.Options.UseFont = true;
            this.sifreDegis.Appearance.Options.UseTextOptions = true;
            this.sifreDegis.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.sifreDegis.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sifreDegis.ImageOptions.Image")));
            this.sifreDegis.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.sifreDegis.Location = new System.Drawing.Point(339, 202);
            this.sifreDegis.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.sifreDegis.Name = "sifreDegis";
            this.sifreDegis.Size = new System.Drawing.Size(309, 53);
            this.sifreDegis.TabIndex = 5;
            this.sifreDegis.Text = "ŞİFRE DEĞİŞTİR";
            this.sifreDegis.Click += new System.EventHandler(this.sifreDegis_Click);
            // 
            // ayarlar
            // 
            this.ayarlar.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.ayarlar.Appearance.Options.UseFont = true;
            this.ayarlar.Location = new System.Drawing.Point(501, 262);
            this.ayarlar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ayarlar.Name = "ayarlar";
            this.ayarlar.Size = new System.Drawing.Size(147, 53);
            this.ayarlar.TabIndex = 6;
            this.ayarlar.Text = "AYARLAR";
            this.ayarlar.Click += new System.EventHandler(this.ayarlar_Click);
            // 
            // kayitOl
            // 
            this.kayitOl.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.kayitOl.Appearance.Options.UseFont = true;
            this.kayitOl.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("kayitOl.ImageOptions.Image")));
            this.kayitOl.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.kayitOl.Location = new System.Drawing.Point(501, 130);
            this.kayitOl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.kayitOl.Name = "kayitOl";
            this.kayitOl.Size = new System.Drawing.Size(147, 63);
            this.kayitOl.TabIndex = 4;
            this.kayitOl.Text = "KAYIT";
            this.kayitOl.Click += new System.EventHandler(this.kayitOl_Click);
            // 
            // girisYap
            // 
            this.girisYap.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.girisYap.Appearance.Options.UseFont = true;
            this.girisYap.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("girisYap.ImageOptions.Image")));
            this.girisYap.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.girisYap.Location = new System.Drawing.Point(339, 130);
            this.girisYap.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.girisYap.Name = "girisYap";
            this.girisYap.Size = new System.Drawing.Size(153, 63);
            this.girisYap.TabIndex = 3;
            this.girisYap.Text = "GİRİŞ";
            this.girisYap.Click += new System.EventHandler(this.girisYap_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label2.Location = new System.Drawing.Point(339, 61);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 21);
            this.label2.TabIndex = 3;
            this.label2.Text = "Şifre ";
            // 
            // kSifre
            // 
            this.kSifre.Location = new System.Drawing.Point(446, 57);
            this.kSifre.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.kSifre.Name = "kSifre";
            this.kSifre.Size = new System.Drawing.Size(198, 27);
            this.kSifre.TabIndex = 1;
            this.kSifre.UseSystemPasswordChar = true;
            this.kSifre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kSifre_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label1.Location = new System.Drawing.Point(334, 22);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "Kullanıcı Adı ";
            // 
            // kAdi
            // 
            this.kAdi.Location = new System.Drawing.Point(446, 18);
            this.kAdi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.kAdi.Name = "kAdi";
            this.kAdi.Size = new System.Drawing.Size(198, 27);
            this.kAdi.TabIndex = 0;
            this.kAdi.TextChanged += new System.EventHandler(this.kAdi_TextChanged);
            this.kAdi.DoubleClick += new System.EventHandler(this.kAdi_DoubleClick);
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(27, 18);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(300, 292);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // beniHatirla
            // 
            this.beniHatirla.AutoSize = true;
            this.beniHatirla.Checked = true;
            this.beniHatirla.CheckState = System.Windows.Forms.CheckState.Checked;
            this.beniHatirla.Location = new System.Drawing.Point(446, 96);
            this.beniHatirla.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.beniHatirla.Name = "beniHatirla";
            this.beniHatirla.Size = new System.Drawing.Size(116, 23);
            this.beniHatirla.TabIndex = 2;
            this.beniHatirla.Text = "Beni Hatırla";
            this.beniHatirla.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(342, 270);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 19);
            this.label3.TabIndex = 8;
            this.label3.Text = "LİSANS";
            // 
            // lisansKey
            // 
            this.lisansKey.AutoSize = true;
            this.lisansKey.Location = new System.Drawing.Point(414, 270);
            this.lisansKey.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lisansKey.Name = "lisansKey";
            this.lisansKey.Size = new System.Drawing.Size(0, 19);
            this.lisansKey.TabIndex = 9;
            // 
            // Giris
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 324);
            this.Controls.Add(this.lisansKey);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.beniHatirla);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.sifreDegis);
            this.Controls.Add(this.ayarlar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.kayitOl);
            this.Controls.Add(this.kAdi);
            this.Controls.Add(this.girisYap);
            this.Controls.Add(this.kSifre);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("Giris.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.Name = "Giris";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ÖRNEK BİLİŞİM BİLGİSAYAR YAZILIM";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Giris_FormClosing);
            this.Load += new System.EventHandler(this.Giris_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
