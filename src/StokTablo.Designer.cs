namespace GARNOMEX
{
    partial class StokTablo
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StokTablo));
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.etiketYazdırToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topluFiyatGüncelleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exceleGönderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bütünÜrünlerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.casTeraziToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aclasTeraziToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exceldenAlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stokGridControl = new DevExpress.XtraGrid.GridControl();
            this.stokGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButton16 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stokGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stokGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.etiketYazdırToolStripMenuItem,
            this.topluFiyatGüncelleToolStripMenuItem,
            this.exceleGönderToolStripMenuItem,
            this.exceldenAlToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuStrip2.Size = new System.Drawing.Size(241, 247);
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem1.Text = "Yenile";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem2.Text = "Sil";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem3.Text = "Güncelle";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // etiketYazdırToolStripMenuItem
            // 
            this.etiketYazdırToolStripMenuItem.Name = "etiketYazdırToolStripMenuItem";
            this.etiketYazdırToolStripMenuItem.Size = new System.Drawing.Size(240, 30);
            this.etiketYazdırToolStripMenuItem.Text = "Etiket Yazdır";
            this.etiketYazdırToolStripMenuItem.Click += new System.EventHandler(this.etiketYazdırToolStripMenuItem_Click);
            // 
            // topluFiyatGüncelleToolStripMenuItem
            // 
            this.topluFiyatGüncelleToolStripMenuItem.Name = "topluFiyatGüncelleToolStripMenuItem";
            this.topluFiyatGüncelleToolStripMenuItem.Size = new System.Drawing.Size(240, 30);
            this.topluFiyatGüncelleToolStripMenuItem.Text = "Toplu Fiyat Güncelle";
            this.topluFiyatGüncelleToolStripMenuItem.Click += new System.EventHandler(this.topluFiyatGüncelleToolStripMenuItem_Click);
            // 
            // exceleGönderToolStripMenuItem
            // 
            this.exceleGönderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bütünÜrünlerToolStripMenuItem,
            this.casTeraziToolStripMenuItem,
            this.aclasTeraziToolStripMenuItem});
            this.exceleGönderToolStripMenuItem.Name = "exceleGönderToolStripMenuItem";
            this.exceleGönderToolStripMenuItem.Size = new System.Drawing.Size(240, 30);
            this.exceleGönderToolStripMenuItem.Text = "Excel'e Gönder";
            // 
            // bütünÜrünlerToolStripMenuItem
            // 
            this.bütünÜrünlerToolStripMenuItem.Name = "bütünÜrünlerToolStripMenuItem";
            this.bütünÜrünlerToolStripMenuItem.Size = new System.Drawing.Size(204, 30);
            this.bütünÜrünlerToolStripMenuItem.Text = "Bütün Ürünler";
            this.bütünÜrünlerToolStripMenuItem.Click += new System.EventHandler(this.bütünÜrünlerToolStripMenuItem_Click);
            // 
            // casTeraziToolStripMenuItem
            // 
            this.casTeraziToolStripMenuItem.Name = "casTeraziToolStripMenuItem";
            this.casTeraziToolStripMenuItem.Size = new System.Drawing.Size(204, 30);
            this.casTeraziToolStripMenuItem.Text = "Cas Terazi";
            this.casTeraziToolStripMenuItem.Click += new System.EventHandler(this.casTeraziToolStripMenuItem_Click);
            // 
            // aclasTeraziToolStripMenuItem
            // 
            this.aclasTeraziToolStripMenuItem.Name = "aclasTeraziToolStripMenuItem";
            this.aclasTeraziToolStripMenuItem.Size = new System.Drawing.Size(204, 30);
            this.aclasTeraziToolStripMenuItem.Text = "Aclas Terazi";
            this.aclasTeraziToolStripMenuItem.Click += new System.EventHandler(this.aclasTeraziToolStripMenuItem_Click);
            // 
            // exceldenAlToolStripMenuItem
            // 
            this.exceldenAlToolStripMenuItem.Name = "exceldenAlToolStripMenuItem";
            this.exceldenAlToolStripMenuItem.Size = new System.Drawing.Size(240, 30);
            this.exceldenAlToolStripMenuItem.Text = "Excel'den Al";
            this.exceldenAlToolStripMenuItem.Click += new System.EventHandler(this.exceldenAlToolStripMenuItem_Click);
            // 
            // stokGridControl
            // 
            this.stokGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stokGridControl.ContextMenuStrip = this.contextMenuStrip2;
            this.stokGridControl.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.stokGridControl.Location = new System.Drawing.Point(18, 57);
            this.stokGridControl.MainView = this.stokGrid;
            this.stokGridControl.Margin = new System.Windows.Forms.Padding(4);
            this.stokGridControl.Name = "stokGridControl";
            this.stokGridControl.Size = new System.Drawing.Size(938, 665);
            this.stokGridControl.TabIndex = 15;
            this.stokGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.stokGrid,
            this.gridView8});
            // 
            // stokGrid
            // 
            this.stokGrid.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.stokGrid.Appearance.FocusedRow.Options.UseFont = true;
            this.stokGrid.DetailHeight = 512;
            this.stokGrid.FixedLineWidth = 3;
            this.stokGrid.GridControl = this.stokGridControl;
            this.stokGrid.Name = "stokGrid";
            this.stokGrid.OptionsView.ShowGroupPanel = false;
            this.stokGrid.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.stokGrid_RowClick);
            this.stokGrid.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.stokGrid_ValidatingEditor);
            // 
            // gridView8
            // 
            this.gridView8.DetailHeight = 512;
            this.gridView8.FixedLineWidth = 3;
            this.gridView8.GridControl = this.stokGridControl;
            this.gridView8.Name = "gridView8";
            // 
            // simpleButton16
            // 
            this.simpleButton16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton16.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.simpleButton16.Appearance.Options.UseFont = true;
            this.simpleButton16.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton16.ImageOptions.Image")));
            this.simpleButton16.Location = new System.Drawing.Point(806, 731);
            this.simpleButton16.Margin = new System.Windows.Forms.Padding(4);
            this.simpleButton16.Name = "simpleButton16";
            this.simpleButton16.Size = new System.Drawing.Size(150, 50);
            this.simpleButton16.TabIndex = 29;
            this.simpleButton16.Text = "ÇIKIŞ";
            this.simpleButton16.Click += new System.EventHandler(this.simpleButton16_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.ImageOptions.Image")));
            this.simpleButton1.Location = new System.Drawing.Point(646, 731);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(4);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(150, 50);
            this.simpleButton1.TabIndex = 31;
            this.simpleButton1.Text = "YAZDIR";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(18, 13);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(151, 24);
            this.label1.TabIndex = 36;
            this.label1.Text = "STOK LİSTESİ";
            // 
            // StokTablo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(974, 786);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButton16);
            this.Controls.Add(this.stokGridControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("StokTablo.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "StokTablo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "STOK TABLO";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.StokTablo_Load);
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stokGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stokGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private DevExpress.XtraGrid.GridControl stokGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView stokGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private System.Windows.Forms.ToolStripMenuItem etiketYazdırToolStripMenuItem;
        private DevExpress.XtraEditors.SimpleButton simpleButton16;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem exceleGönderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem casTeraziToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aclasTeraziToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bütünÜrünlerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exceldenAlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem topluFiyatGüncelleToolStripMenuItem;
    }
}
