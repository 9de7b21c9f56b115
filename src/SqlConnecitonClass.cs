/*
 * Holds one static connection, built from the baglanti setting and shared by every instance. It
 * runs parameterized scalar and table queries on that connection.
 */
using System.Data;
using System.Data.SqlClient;

namespace GARNOMEX
{
    public class SqlConnecitonClass
    {
        public static SqlConnection baglanti = new SqlConnection(Properties.Settings.Default.baglanti);

        /// <summary>
        /// Opens the connection only when it is not already open, so every form can call this on
        /// load. It must run before CommScalar or ShowTable.
        /// </summary>
        public static void Baglan()
        {
            if (baglanti.State != ConnectionState.Open)
                baglanti.Open();
        }

        /// <summary>
        /// Returns the first column of the first result row. Callers that insert or update ignore
        /// the result.
        /// </summary>
        public object CommScalar(string sorgu, params SqlParameter[] parametreler)
        {
            using (SqlCommand komut = new SqlCommand(sorgu, baglanti))
            {
                komut.Parameters.AddRange(parametreler);
                return komut.ExecuteScalar();
            }
        }

        public DataTable ShowTable(string sorgu, params SqlParameter[] parametreler)
        {
            using (SqlCommand komut = new SqlCommand(sorgu, baglanti))
            {
                komut.Parameters.AddRange(parametreler);
                DataTable tablo = new DataTable();
                new SqlDataAdapter(komut).Fill(tablo);
                return tablo;
            }
        }
    }
}
