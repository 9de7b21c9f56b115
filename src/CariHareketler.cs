using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GARNOMEX
{
    public class CariHareketler : XtraForm
    {
        public int cariId;

        private Label label1;
        private GridControl gridControl1;
        private GridView gridView1;
        private SimpleButton simpleButton1;

        public CariHareketler()
        {
            InitializeComponent();
        }

        private void CariHareketler_Load(object sender, EventArgs e)
        {
            SqlConnecitonClass.Baglan();
            Doldur(label1, gridControl1, gridView1, "SELECT ch_id AS ID,ch_tarih AS TARİH,ch_aciklama AS AÇIKLAMA,ch_ucret AS TUTAR FROM CARI_HAREKETLER WHERE ch_cari=@cari ORDER BY ch_tarih,ch_id", cariId);
        }

        // The account's lists (movements, statement, SMS history): its title, then the grid: ID first and hidden, n2 numbers, TUTAR summed in the footer.
        public static void Doldur(Label unvan, GridControl gridControl, GridView grid, string sorgu, int cari)
        {
            SqlConnecitonClass sql = new SqlConnecitonClass();
            unvan.Text = Convert.ToString(sql.CommScalar("SELECT c_unvan FROM CARILER WHERE c_id=@cari", new SqlParameter("@cari", cari)));
            gridControl.DataSource = null;
            grid.Columns.Clear();
            gridControl.DataSource = sql.ShowTable(sorgu, new SqlParameter("@cari", cari));
            grid.OptionsBehavior.AllowIncrementalSearch = true;
            grid.OptionsView.ShowAutoFilterRow = true;
            grid.OptionsView.ShowGroupPanel = false;
            grid.OptionsBehavior.ReadOnly = false;
            grid.OptionsView.ColumnAutoWidth = true;
            grid.OptionsView.ShowFooter = true;
            grid.FocusedRowHandle = 0;
            grid.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            grid.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            grid.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                grid.Columns[i].OptionsColumn.AllowEdit = false;
                grid.Columns[i].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
                if (grid.Columns[i].ColumnType == typeof(double))
                {
                    grid.Columns[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    grid.Columns[i].DisplayFormat.FormatString = "n2";
                }
                if (grid.Columns[i].FieldName == "TUTAR")
                {
                    grid.Columns[i].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    grid.Columns[i].SummaryItem.DisplayFormat = "{0:N2}";
                }
            }
            grid.BestFitColumns();
            grid.Columns[0].Visible = false;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            gridControl1 = new GridControl();
            gridView1 = new GridView();
            simpleButton1 = new SimpleButton();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            label1.Location = new System.Drawing.Point(12, 12);
            label1.Name = "label1";
            label1.TabIndex = 0;
            // 
            // gridControl1
            // 
            gridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridControl1.Location = new System.Drawing.Point(12, 40);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(600, 360);
            gridControl1.TabIndex = 1;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            // 
            // simpleButton1
            // 
            simpleButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            simpleButton1.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            simpleButton1.Location = new System.Drawing.Point(512, 406);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(100, 34);
            simpleButton1.TabIndex = 2;
            simpleButton1.Text = "ÇIKIŞ";
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            // 
            // CariHareketler
            // 
            ClientSize = new System.Drawing.Size(624, 450);
            Controls.Add(simpleButton1);
            Controls.Add(gridControl1);
            Controls.Add(label1);
            Name = "CariHareketler";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "CARİ HAREKETLER";
            Load += new EventHandler(CariHareketler_Load);
        }
    }
}
