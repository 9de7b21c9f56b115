namespace GARNOMEX
{
    partial class CariHesapTablo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CariHesapTablo));
            this.cariGridControl = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);            
            this.yenileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.silToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.güncelleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hesapHareketleriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cariEkstreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yazdırToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exceldenAktarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bakiyeleriAktarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hareketleriAktarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smsGönderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smsGeçmişiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cariGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView9 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButton16 = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cariGridControl)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cariGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).BeginInit();
            this.SuspendLayout();
            // 
            // cariGridControl
            // 
            this.cariGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cariGridControl.ContextMenuStrip = this.contextMenuStrip1;
            this.cariGridControl.Location = new System.Drawing.Point(12, 35);
            this.cariGridControl.MainView = this.cariGrid;
            this.cariGridControl.Name = "cariGridControl";
            this.cariGridControl.Size = new System.Drawing.Size(743, 477);
            this.cariGridControl.TabIndex = 32;
            this.cariGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.cariGrid,
            this.gridView9});
            this.cariGridControl.DoubleClick += new System.EventHandler(this.cariGridControl_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {            
            this.yenileToolStripMenuItem,
            this.silToolStripMenuItem,
            this.güncelleToolStripMenuItem,
            this.hesapHareketleriToolStripMenuItem,
            this.cariEkstreToolStripMenuItem,
            this.yazdırToolStripMenuItem,
            this.exceldenAktarToolStripMenuItem,
            this.smsGönderToolStripMenuItem,
            this.smsGeçmişiToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(168, 202);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // yenileToolStripMenuItem
            // 
            this.yenileToolStripMenuItem.Name = "yenileToolStripMenuItem";
            this.yenileToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.yenileToolStripMenuItem.Text = "Yenile";
            this.yenileToolStripMenuItem.Click += new System.EventHandler(this.yenileToolStripMenuItem_Click);
            // 
            // silToolStripMenuItem
            // 
            this.silToolStripMenuItem.Name = "silToolStripMenuItem";
            this.silToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.silToolStripMenuItem.Text = "Sil";
            this.silToolStripMenuItem.Click += new System.EventHandler(this.silToolStripMenuItem_Click);
            // 
            // güncelleToolStripMenuItem
            // 
            this.güncelleToolStripMenuItem.Name = "güncelleToolStripMenuItem";
            this.güncelleToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.güncelleToolStripMenuItem.Text = "Güncelle";
            this.güncelleToolStripMenuItem.Click += new System.EventHandler(this.güncelleToolStripMenuItem_Click);
            // 
            // hesapHareketleriToolStripMenuItem
            // 
            this.hesapHareketleriToolStripMenuItem.Name = "hesapHareketleriToolStripMenuItem";
            this.hesapHareketleriToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.hesapHareketleriToolStripMenuItem.Text = "Hesap Hareketleri";
            this.hesapHareketleriToolStripMenuItem.Click += new System.EventHandler(this.hesapHareketleriToolStripMenuItem_Click);
            // 
            // cariEkstreToolStripMenuItem
            // 
            this.cariEkstreToolStripMenuItem.Name = "cariEkstreToolStripMenuItem";
            this.cariEkstreToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.cariEkstreToolStripMenuItem.Text = "Cari Ekstre";
            this.cariEkstreToolStripMenuItem.Click += new System.EventHandler(this.cariEkstreToolStripMenuItem_Click);
            // 
            // yazdırToolStripMenuItem
            // 
            this.yazdırToolStripMenuItem.Name = "yazdırToolStripMenuItem";
            this.yazdırToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.yazdırToolStripMenuItem.Text = "Yazdır";
            this.yazdırToolStripMenuItem.Click += new System.EventHandler(this.yazdırToolStripMenuItem_Click);
            // 
            // exceldenAktarToolStripMenuItem
            // 
            this.exceldenAktarToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bakiyeleriAktarToolStripMenuItem,
            this.hareketleriAktarToolStripMenuItem});
            this.exceldenAktarToolStripMenuItem.Name = "exceldenAktarToolStripMenuItem";
            this.exceldenAktarToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.exceldenAktarToolStripMenuItem.Text = "Excelden Aktar";
            this.exceldenAktarToolStripMenuItem.Click += new System.EventHandler(this.exceldenAktarToolStripMenuItem_Click);
            // 
            // bakiyeleriAktarToolStripMenuItem
            // 
            this.bakiyeleriAktarToolStripMenuItem.Name = "bakiyeleriAktarToolStripMenuItem";
            this.bakiyeleriAktarToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.bakiyeleriAktarToolStripMenuItem.Text = "Bilgileri Aktar";
            this.bakiyeleriAktarToolStripMenuItem.Click += new System.EventHandler(this.bakiyeleriAktarToolStripMenuItem_Click);
            // 
            // hareketleriAktarToolStripMenuItem
            // 
            this.hareketleriAktarToolStripMenuItem.Name = "hareketleriAktarToolStripMenuItem";
            this.hareketleriAktarToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.hareketleriAktarToolStripMenuItem.Text = "Hareketleri Aktar";
            this.hareketleriAktarToolStripMenuItem.Click += new System.EventHandler(this.hareketleriAktarToolStripMenuItem_Click);
            // 
            // smsGönderToolStripMenuItem
            // 
            this.smsGönderToolStripMenuItem.Name = "smsGönderToolStripMenuItem";
            this.smsGönderToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.smsGönderToolStripMenuItem.Text = "Sms Gönder";
            this.smsGönderToolStripMenuItem.Click += new System.EventHandler(this.smsGönderToolStripMenuItem_Click);
            // 
            // smsGeçmişiToolStripMenuItem
            // 
            this.smsGeçmişiToolStripMenuItem.Name = "smsGeçmişiToolStripMenuItem";
            this.smsGeçmişiToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.smsGeçmişiToolStripMenuItem.Text = "Sms Geçmişi";
            this.smsGeçmişiToolStripMenuItem.Click += new System.EventHandler(this.smsGeçmişiToolStripMenuItem_Click);
            // 
            // cariGrid
            // 
            this.cariGrid.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.cariGrid.Appearance.FocusedRow.Options.UseFont = true;
            this.cariGrid.GridControl = this.cariGridControl;
            this.cariGrid.Name = "cariGrid";
            this.cariGrid.OptionsView.ShowGroupPanel = false;            
            // 
            // gridView9
            // 
            this.gridView9.GridControl = this.cariGridControl;
            this.gridView9.Name = "gridView9";
            // 
            // simpleButton16
            // 
            this.simpleButton16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton16.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.simpleButton16.Appearance.Options.UseFont = true;
            this.simpleButton16.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton16.ImageOptions.Image")));
            this.simpleButton16.Location = new System.Drawing.Point(655, 518);
            this.simpleButton16.Name = "simpleButton16";
            this.simpleButton16.Size = new System.Drawing.Size(100, 34);
            this.simpleButton16.TabIndex = 33;
            this.simpleButton16.Text = "ÇIKIŞ";
            this.simpleButton16.Click += new System.EventHandler(this.simpleButton16_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(717, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 16);
            this.label1.TabIndex = 35;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.ImageOptions.Image")));
            this.simpleButton1.Location = new System.Drawing.Point(549, 518);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(100, 34);
            this.simpleButton1.TabIndex = 36;
            this.simpleButton1.Text = "YAZDIR";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // CariHesapTablo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 562);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.simpleButton16);
            this.Controls.Add(this.cariGridControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CariHesapTablo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MÜŞTERİ TABLO";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CariHesapTablo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cariGridControl)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cariGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraGrid.GridControl cariGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView cariGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem yenileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem silToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem güncelleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hesapHareketleriToolStripMenuItem;
        private DevExpress.XtraEditors.SimpleButton simpleButton16;
        private System.Windows.Forms.ToolStripMenuItem yazdırToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exceldenAktarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bakiyeleriAktarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hareketleriAktarToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem smsGönderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smsGeçmişiToolStripMenuItem;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.ToolStripMenuItem cariEkstreToolStripMenuItem;


    }
}
