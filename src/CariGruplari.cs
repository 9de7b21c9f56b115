/*
 * Keeps the CARI_GRUPLARI table of groups, each a name plus a rate, through one form: a text box
 * and a calc editor feed a single button that inserts or updates, and a grid lists every row. The
 * button caption picks the mode. The edit menu item sets it to "GÜNCELLE" and stores the chosen
 * id, and a finished update sets it back. The context menu's Opening handler records the focused
 * row's ID before the edit or delete item runs, so both items depend on that order. Every change
 * reloads the grid through Doldur.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARNOMEX
{
    public class CariGruplari : XtraForm
    {
        /// <summary>
        /// Every query on this form is passed as SQL text to this one instance.
        /// </summary>
        private SqlConnecitonClass sql = new SqlConnecitonClass();
        private string iskontoo = "";
        /// <summary>
        /// Set on each menu opening; 0 means no row was picked, and then edit and delete do
        /// nothing.
        /// </summary>
        private int rowId;
        /// <summary>
        /// Holds the id captured when editing began, so the UPDATE targets that row even if rowId
        /// changes when the menu is opened again.
        /// </summary>
        private int duzenlenenId;

        private Label label1;
        private TextBox grupAdi;
        private SimpleButton simpleButton1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem düzenleToolStripMenuItem;
        private ToolStripMenuItem silToolStripMenuItem;
        private Label label2;
        private CalcEdit iskonto;
        private IContainer components = null;

        public CariGruplari()
        {
            InitializeComponent();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Only an empty string is rejected; a name of spaces passes.
            if (string.IsNullOrEmpty(grupAdi.Text))
            {
                MessageBox.Show("GRUP ADI BOŞ OLAMAZ", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // A cleared editor is stored as "0" so the CAST below always gets a number.
            if (iskonto.EditValue != null)
                iskontoo = iskonto.EditValue.ToString();
            else
                iskontoo = "0";

            // Doubling quotes keeps the name inside its quoted literal, e.g. a'b becomes a''b.
            string grupAdiSql = grupAdi.Text.Replace("'", "''");

            if (simpleButton1.Text == "KAYDET")
            {
                // The comma-to-period swap turns text such as "12,5" into '12.5' so CAST AS FLOAT
                // reads it as a decimal.
                sql.CommScalar("INSERT INTO [dbo].[CARI_GRUPLARI] ([cg_adi],[cg_iskonto]) VALUES('" + grupAdiSql + "',CAST('" + iskontoo.Replace(",", ".") + "' AS FLOAT))");
                Doldur();
                MessageBox.Show("İŞLEM TAMAMLANDI", "BİLGİLENDİRME", MessageBoxButtons.OK, MessageBoxIcon.Information);
                grupAdi.Text = "";
                iskonto.EditValue = null;
            }
            else
            {
                // Filters on duzenlenenId, not rowId; resetting the caption afterwards returns the
                // form to insert mode.
                sql.CommScalar("UPDATE CARI_GRUPLARI SET cg_adi='" + grupAdiSql + "',cg_iskonto=CAST('" + iskontoo.Replace(",", ".") + "' AS FLOAT) WHERE cg_id=" + duzenlenenId + "");
                Doldur();
                grupAdi.Text = "";
                iskonto.EditValue = null;
                simpleButton1.Text = "KAYDET";
            }
        }

        /// <summary>
        /// Clearing the data source and columns first makes the grid rebuild its columns from the
        /// new result. Column 0, the ID, is hidden but still read by field name in the Opening
        /// handler.
        /// </summary>
        private void Doldur()
        {
            gridControl1.DataSource = null;
            gridView1.Columns.Clear();
            gridControl1.DataSource = sql.ShowTable("SELECT cg_id AS ID,cg_adi AS GRUP,cg_iskonto AS 'ARTI ORAN' FROM CARI_GRUPLARI ORDER BY ID");
            gridControl1.TabIndex = 0;
            gridView1.OptionsBehavior.AllowIncrementalSearch = true;
            gridView1.OptionsView.ShowAutoFilterRow = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsBehavior.ReadOnly = false;
            gridView1.OptionsView.ColumnAutoWidth = true;
            gridView1.OptionsView.ShowFooter = true;
            gridView1.FocusedRowHandle = 0;
            gridView1.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            gridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            gridView1.Appearance.Row.FontSizeDelta = 3;
            gridView1.Appearance.HeaderPanel.FontSizeDelta = 3;
            gridView1.BestFitColumns();
            gridView1.Columns[0].Visible = false;
        }

        private void CariGruplari_Load(object sender, EventArgs e)
        {
            // Baglan is called before the first Doldur.
            SqlConnecitonClass.Baglan();
            Doldur();
        }

        private void düzenleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (rowId != 0)
            {
                simpleButton1.Text = "GÜNCELLE";
                duzenlenenId = rowId;
                KartOku();
            }
        }

        private void KartOku()
        {
            // At this point rowId equals duzenlenenId. Each row overwrites the fields, so with
            // several rows the last one wins.
            DataTable dt = sql.ShowTable("SELECT cg_adi AS ADI,cg_iskonto AS ISKONTO FROM CARI_GRUPLARI WHERE cg_id=" + rowId + "");
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    grupAdi.Text = dt.Rows[i]["ADI"].ToString();
                    iskonto.EditValue = dt.Rows[i]["ISKONTO"];
                }
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Reset on every opening so an id from an earlier opening is not reused when the grid
            // is empty.
            rowId = 0;
            if (gridView1.RowCount != 0)
            {
                int satir = gridView1.FocusedRowHandle;
                // Only non-negative handles are data rows; negative ones, such as the auto-filter
                // row, leave rowId at 0.
                if (satir == 0 || satir > 0)
                {
                    rowId = Convert.ToInt32(gridView1.GetRowCellValue(satir, "ID").ToString());
                }
            }
        }

        private void silToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (rowId != 0)
            {
                // Counts CARILER rows whose c_grup is this id; any match asks for confirmation
                // before deleting.
                int sayi1 = Convert.ToInt32(sql.CommScalar("SELECT COUNT(*) FROM CARILER LEFT JOIN CARI_GRUPLARI ON cg_id=c_grup WHERE c_grup=" + rowId + "").ToString());
                if (sayi1 != 0)
                {
                    DialogResult result1 = MessageBox.Show("Bu grupta kayıtlı Cari Hesaplar mevcuttur. Yine de silmek istiyor musunuz?", "Bilgilendirme", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    // Answering No leaves the group and the grid unchanged.
                    if (result1 == DialogResult.Yes)
                    {
                        sql.CommScalar("DELETE FROM CARI_GRUPLARI WHERE cg_id=" + rowId + "");
                        Doldur();
                    }
                }
                else
                {
                    sql.CommScalar("DELETE FROM CARI_GRUPLARI WHERE cg_id=" + rowId + "");
                    Doldur();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the button Click, menu Opening, both item clicks and form Load, and attaches the
        /// context menu to the grid.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CariGruplari));
            label1 = new Label();
            grupAdi = new TextBox();
            simpleButton1 = new SimpleButton();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            contextMenuStrip1 = new ContextMenuStrip(components);
            düzenleToolStripMenuItem = new ToolStripMenuItem();
            silToolStripMenuItem = new ToolStripMenuItem();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            label2 = new Label();
            iskonto = new CalcEdit();
            ((ISupportInitialize)gridControl1).BeginInit();
            contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)iskonto.Properties).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            label1.Location = new System.Drawing.Point(12, 22);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(84, 19);
            label1.TabIndex = 0;
            label1.Text = "GRUP ADI";
            // 
            // grupAdi
            // 
            grupAdi.Location = new System.Drawing.Point(116, 20);
            grupAdi.Name = "grupAdi";
            grupAdi.Size = new System.Drawing.Size(218, 21);
            grupAdi.TabIndex = 1;
            // 
            // simpleButton1
            // 
            simpleButton1.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            simpleButton1.Appearance.Options.UseFont = true;
            simpleButton1.Location = new System.Drawing.Point(340, 21);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(139, 46);
            simpleButton1.TabIndex = 2;
            simpleButton1.Text = "KAYDET";
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            // 
            // gridControl1
            // 
            gridControl1.ContextMenuStrip = contextMenuStrip1;
            gridControl1.Location = new System.Drawing.Point(12, 106);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(473, 186);
            gridControl1.TabIndex = 3;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { düzenleToolStripMenuItem, silToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(117, 48);
            contextMenuStrip1.Opening += new CancelEventHandler(contextMenuStrip1_Opening);
            // 
            // düzenleToolStripMenuItem
            // 
            düzenleToolStripMenuItem.Name = "düzenleToolStripMenuItem";
            düzenleToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            düzenleToolStripMenuItem.Text = "Düzenle";
            düzenleToolStripMenuItem.Click += new EventHandler(düzenleToolStripMenuItem_Click);
            // 
            // silToolStripMenuItem
            // 
            silToolStripMenuItem.Name = "silToolStripMenuItem";
            silToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            silToolStripMenuItem.Text = "Sil";
            silToolStripMenuItem.Click += new EventHandler(silToolStripMenuItem_Click);
            // 
            // gridView1
            // 
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            label2.Location = new System.Drawing.Point(12, 49);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(56, 19);
            label2.TabIndex = 4;
            label2.Text = "ORAN";
            // 
            // iskonto
            // 
            iskonto.Location = new System.Drawing.Point(116, 48);
            iskonto.Name = "iskonto";
            iskonto.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            iskonto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            iskonto.Size = new System.Drawing.Size(218, 20);
            iskonto.TabIndex = 5;
            // 
            // CariGruplari
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(491, 304);
            Controls.Add(iskonto);
            Controls.Add(label2);
            Controls.Add(gridControl1);
            Controls.Add(simpleButton1);
            Controls.Add(grupAdi);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "CariGruplari";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "CARİ GRUPLARI";
            Load += new EventHandler(CariGruplari_Load);
            ((ISupportInitialize)gridControl1).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)iskonto.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
