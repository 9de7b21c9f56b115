// Stands in for FastReport's Report: Load reads a .frx file; Show runs its SQL Server data source's select and shows one line a row, made from the data band's text objects, in a plain modal window.
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace FastReport
{
    public class Report : IDisposable
    {
        private XDocument belge;
        private string ad;

        public void Load(string path)
        {
            belge = XDocument.Load(path);
            ad = Path.GetFileNameWithoutExtension(path);
        }

        public void Show()
        {
            XElement baglanti = belge.Descendants("MsSqlDataConnection").First();
            XElement kaynak = baglanti.Element("TableDataSource");
            string kaynakAdi = (string)kaynak.Attribute("Name");
            DataTable tablo = new DataTable();
            using (SqlConnection sql = new SqlConnection((string)baglanti.Attribute("ConnectionString")))
                new SqlDataAdapter((string)kaynak.Attribute("SelectCommand"), sql).Fill(tablo);

            string[] metinler = belge.Descendants("DataBand").Where(b => (string)b.Attribute("DataSource") == kaynakAdi)
                .Descendants("TextObject").Select(t => (string)t.Attribute("Text")).ToArray();
            Regex alan = new Regex(@"\[" + Regex.Escape(kaynakAdi) + @"\.(\w+)\]");
            ListBox liste = new ListBox { Dock = DockStyle.Fill };
            foreach (DataRow satir in tablo.Rows)
                liste.Items.Add(string.Join("   ", metinler.Select(m => alan.Replace(m, e => Convert.ToString(satir[e.Groups[1].Value])))));

            using (Form pencere = new Form { Text = ad, Width = 500, Height = 400, StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.FixedToolWindow })
            {
                pencere.Controls.Add(liste);
                pencere.ShowDialog();
            }
        }

        public void Dispose()
        {
            belge = null;
        }
    }
}
