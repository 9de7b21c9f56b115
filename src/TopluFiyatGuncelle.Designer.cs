namespace GARNOMEX
{
    partial class TopluFiyatGuncelle
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopluFiyatGuncelle));
            this.zamYuzde = new DevExpress.XtraEditors.SimpleButton();
            this.stokGridControl = new DevExpress.XtraGrid.GridControl();
            this.stokGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.kategori = new DevExpress.XtraEditors.LookUpEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.calcEdit1 = new DevExpress.XtraEditors.CalcEdit();
            this.calcEdit2 = new DevExpress.XtraEditors.CalcEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.zamTL = new DevExpress.XtraEditors.SimpleButton();
            this.calcEdit3 = new DevExpress.XtraEditors.CalcEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.indirimYuzde = new DevExpress.XtraEditors.SimpleButton();
            this.calcEdit4 = new DevExpress.XtraEditors.CalcEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.indirimTl = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton16 = new DevExpress.XtraEditors.SimpleButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.stokGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stokGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategori.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit4.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // zamYuzde
            // 
            this.zamYuzde.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.zamYuzde.Appearance.Options.UseFont = true;
            this.zamYuzde.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("zamYuzde.ImageOptions.Image")));
            this.zamYuzde.Location = new System.Drawing.Point(216, 72);
            this.zamYuzde.Name = "zamYuzde";
            this.zamYuzde.Size = new System.Drawing.Size(92, 40);
            this.zamYuzde.TabIndex = 6;
            this.zamYuzde.Text = "ZAM";
            this.zamYuzde.Click += new System.EventHandler(this.zamYuzde_Click);
            // 
            // stokGridControl
            // 
            this.stokGridControl.Location = new System.Drawing.Point(314, 12);
            this.stokGridControl.MainView = this.stokGrid;
            this.stokGridControl.Name = "stokGridControl";
            this.stokGridControl.Size = new System.Drawing.Size(435, 355);
            this.stokGridControl.TabIndex = 7;
            this.stokGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.stokGrid});
            // 
            // stokGrid
            // 
            this.stokGrid.GridControl = this.stokGridControl;
            this.stokGrid.Name = "stokGrid";
            this.stokGrid.OptionsView.ShowGroupPanel = false;
            // 
            // kategori
            // 
            this.kategori.Location = new System.Drawing.Point(12, 11);
            this.kategori.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.kategori.Name = "kategori";
            this.kategori.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.kategori.Properties.Appearance.Options.UseFont = true;
            this.kategori.Properties.AutoHeight = false;
            this.kategori.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.kategori.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kategori.Properties.NullText = "Kategori Seçiniz";
            this.kategori.Size = new System.Drawing.Size(296, 33);
            this.kategori.TabIndex = 12;
            this.kategori.EditValueChanged += new System.EventHandler(this.kategori_EditValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(12, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 16);
            this.label1.TabIndex = 13;
            this.label1.Text = "Satış Fiyatına %";
            // 
            // calcEdit1
            // 
            this.calcEdit1.Location = new System.Drawing.Point(131, 79);
            this.calcEdit1.Name = "calcEdit1";
            this.calcEdit1.Properties.AutoHeight = false;
            this.calcEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.calcEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcEdit1.Size = new System.Drawing.Size(79, 28);
            this.calcEdit1.TabIndex = 14;
            // 
            // calcEdit2
            // 
            this.calcEdit2.Location = new System.Drawing.Point(131, 122);
            this.calcEdit2.Name = "calcEdit2";
            this.calcEdit2.Properties.AutoHeight = false;
            this.calcEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.calcEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcEdit2.Size = new System.Drawing.Size(79, 28);
            this.calcEdit2.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label2.Location = new System.Drawing.Point(12, 127);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 16);
            this.label2.TabIndex = 16;
            this.label2.Text = "Satış Fiyatına TL";
            // 
            // zamTL
            // 
            this.zamTL.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.zamTL.Appearance.Options.UseFont = true;
            this.zamTL.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("zamTL.ImageOptions.Image")));
            this.zamTL.Location = new System.Drawing.Point(216, 115);
            this.zamTL.Name = "zamTL";
            this.zamTL.Size = new System.Drawing.Size(92, 40);
            this.zamTL.TabIndex = 15;
            this.zamTL.Text = "ZAM";
            this.zamTL.Click += new System.EventHandler(this.zamTL_Click);
            // 
            // calcEdit3
            // 
            this.calcEdit3.Location = new System.Drawing.Point(131, 167);
            this.calcEdit3.Name = "calcEdit3";
            this.calcEdit3.Properties.AutoHeight = false;
            this.calcEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.calcEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcEdit3.Size = new System.Drawing.Size(79, 28);
            this.calcEdit3.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label3.Location = new System.Drawing.Point(12, 172);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 16);
            this.label3.TabIndex = 19;
            this.label3.Text = "Satış Fiyatına %";
            // 
            // indirimYuzde
            // 
            this.indirimYuzde.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.indirimYuzde.Appearance.Options.UseFont = true;
            this.indirimYuzde.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("indirimYuzde.ImageOptions.Image")));
            this.indirimYuzde.Location = new System.Drawing.Point(216, 160);
            this.indirimYuzde.Name = "indirimYuzde";
            this.indirimYuzde.Size = new System.Drawing.Size(92, 40);
            this.indirimYuzde.TabIndex = 18;
            this.indirimYuzde.Text = "İNDİRİM";
            this.indirimYuzde.Click += new System.EventHandler(this.indirimYuzde_Click);
            // 
            // calcEdit4
            // 
            this.calcEdit4.Location = new System.Drawing.Point(131, 213);
            this.calcEdit4.Name = "calcEdit4";
            this.calcEdit4.Properties.AutoHeight = false;
            this.calcEdit4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.calcEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcEdit4.Size = new System.Drawing.Size(79, 28);
            this.calcEdit4.TabIndex = 23;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label4.Location = new System.Drawing.Point(12, 218);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 16);
            this.label4.TabIndex = 22;
            this.label4.Text = "Satış Fiyatına TL";
            // 
            // indirimTl
            // 
            this.indirimTl.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.indirimTl.Appearance.Options.UseFont = true;
            this.indirimTl.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("indirimTl.ImageOptions.Image")));
            this.indirimTl.Location = new System.Drawing.Point(216, 206);
            this.indirimTl.Name = "indirimTl";
            this.indirimTl.Size = new System.Drawing.Size(92, 40);
            this.indirimTl.TabIndex = 21;
            this.indirimTl.Text = "İNDİRİM";
            this.indirimTl.Click += new System.EventHandler(this.indirimTl_Click);
            // 
            // simpleButton16
            // 
            this.simpleButton16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton16.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.simpleButton16.Appearance.Options.UseFont = true;
            this.simpleButton16.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton16.ImageOptions.Image")));
            this.simpleButton16.Location = new System.Drawing.Point(190, 333);
            this.simpleButton16.Name = "simpleButton16";
            this.simpleButton16.Size = new System.Drawing.Size(118, 34);
            this.simpleButton16.TabIndex = 35;
            this.simpleButton16.Text = "ÇIKIŞ";
            this.simpleButton16.Click += new System.EventHandler(this.simpleButton16_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(94, 49);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(132, 17);
            this.checkBox1.TabIndex = 36;
            this.checkBox1.Text = "Bütün Stoklara Uygula";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // TopluFiyatGuncelle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(761, 379);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.simpleButton16);
            this.Controls.Add(this.calcEdit4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.indirimTl);
            this.Controls.Add(this.calcEdit3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.indirimYuzde);
            this.Controls.Add(this.calcEdit2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.zamTL);
            this.Controls.Add(this.calcEdit1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.kategori);
            this.Controls.Add(this.stokGridControl);
            this.Controls.Add(this.zamYuzde);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Glow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "TopluFiyatGuncelle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TOPLU FİYAT GÜNCELLEME";
            this.Load += new System.EventHandler(this.TopluFiyatGuncelle_Load);
            ((System.ComponentModel.ISupportInitialize)(this.stokGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stokGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategori.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit4.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.SimpleButton zamYuzde;
        private DevExpress.XtraGrid.GridControl stokGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView stokGrid;
        public DevExpress.XtraEditors.LookUpEdit kategori;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.CalcEdit calcEdit1;
        private DevExpress.XtraEditors.CalcEdit calcEdit2;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.SimpleButton zamTL;
        private DevExpress.XtraEditors.CalcEdit calcEdit3;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.SimpleButton indirimYuzde;
        private DevExpress.XtraEditors.CalcEdit calcEdit4;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.SimpleButton indirimTl;
        private DevExpress.XtraEditors.SimpleButton simpleButton16;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
