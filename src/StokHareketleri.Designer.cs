namespace GARNOMEX
{
    partial class StokHareketleri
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StokHareketleri));
            this.stokGridControl = new DevExpress.XtraGrid.GridControl();
            this.stokGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButton16 = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.stokGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stokGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).BeginInit();
            this.SuspendLayout();
            // 
            // stokGridControl
            // 
            this.stokGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stokGridControl.Location = new System.Drawing.Point(7, 41);
            this.stokGridControl.MainView = this.stokGrid;
            this.stokGridControl.Name = "stokGridControl";
            this.stokGridControl.Size = new System.Drawing.Size(715, 426);
            this.stokGridControl.TabIndex = 16;
            this.stokGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.stokGrid,
            this.gridView8});
            // 
            // stokGrid
            // 
            this.stokGrid.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.stokGrid.Appearance.FocusedRow.Options.UseFont = true;
            this.stokGrid.GridControl = this.stokGridControl;
            this.stokGrid.Name = "stokGrid";
            this.stokGrid.OptionsView.ShowGroupPanel = false;
            // 
            // gridView8
            // 
            this.gridView8.GridControl = this.stokGridControl;
            this.gridView8.Name = "gridView8";
            // 
            // simpleButton16
            // 
            this.simpleButton16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton16.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.simpleButton16.Appearance.Options.UseFont = true;
            this.simpleButton16.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton16.ImageOptions.Image")));
            this.simpleButton16.Location = new System.Drawing.Point(622, 473);
            this.simpleButton16.Name = "simpleButton16";
            this.simpleButton16.Size = new System.Drawing.Size(100, 34);
            this.simpleButton16.TabIndex = 29;
            this.simpleButton16.Text = "ÇIKIŞ";
            this.simpleButton16.Click += new System.EventHandler(this.simpleButton16_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 16);
            this.label1.TabIndex = 36;
            this.label1.Text = "STOK HAREKETLERİ";
            // 
            // StokHareketleri
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 522);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.simpleButton16);
            this.Controls.Add(this.stokGridControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StokHareketleri";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "STOK HAREKETLERİ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.StokHareketleri_Load);
            ((System.ComponentModel.ISupportInitialize)(this.stokGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stokGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraGrid.GridControl stokGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView stokGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraEditors.SimpleButton simpleButton16;
        private System.Windows.Forms.Label label1;
    }
}
