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
        private SqlConnecitonClass sql = new SqlConnecitonClass();
        public int cariId;
        // The account's rows that the window lists; SmsGecmis and CariEkstre are this window on another query.
        protected string sorgu = "SELECT ch_id AS ID,ch_tarih AS TARİH,ch_aciklama AS AÇIKLAMA,ch_ucret AS TUTAR FROM CARI_HAREKETLER WHERE ch_cari=@cari ORDER BY ch_tarih,ch_id";

        protected Label label1;
        protected GridControl gridControl1;
        protected GridView gridView1;
        protected SimpleButton simpleButton1;

        public CariHareketler()
        {
            InitializeComponent();
        }

        private void CariHareketler_Load(object sender, EventArgs e)
        {
            SqlConnecitonClass.Baglan();
            Doldur();
        }

        // The account's title, then the grid: ID first and hidden, n2 numbers, TUTAR summed in the footer.
        private void Doldur()
        {
            label1.Text = Convert.ToString(sql.CommScalar("SELECT c_unvan FROM CARILER WHERE c_id=@cari", new SqlParameter("@cari", cariId)));
            gridControl1.DataSource = null;
            gridView1.Columns.Clear();
            gridControl1.DataSource = sql.ShowTable(sorgu, new SqlParameter("@cari", cariId));
            gridView1.OptionsBehavior.AllowIncrementalSearch = true;
            gridView1.OptionsView.ShowAutoFilterRow = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsBehavior.ReadOnly = false;
            gridView1.OptionsView.ColumnAutoWidth = true;
            gridView1.OptionsView.ShowFooter = true;
            gridView1.FocusedRowHandle = 0;
            gridView1.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            gridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            gridView1.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            for (int i = 0; i < gridView1.Columns.Count; i++)
            {
                gridView1.Columns[i].OptionsColumn.AllowEdit = false;
                gridView1.Columns[i].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
                if (gridView1.Columns[i].ColumnType == typeof(double))
                {
                    gridView1.Columns[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gridView1.Columns[i].DisplayFormat.FormatString = "n2";
                }
                if (gridView1.Columns[i].FieldName == "TUTAR")
                {
                    gridView1.Columns[i].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    gridView1.Columns[i].SummaryItem.DisplayFormat = "{0:N2}";
                }
            }
            gridView1.BestFitColumns();
            gridView1.Columns[0].Visible = false;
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
