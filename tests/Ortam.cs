using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GARNOMEX.Tests
{
    // Starts the SQL Server stand-in on a new database, on the port that the baglanti default names,
    // with the settings in a scratch home, before SqlConnecitonClass is first used.
    public class Ortam : IDisposable
    {
        private readonly Process sunucu;
        private readonly string ev = Path.Combine(Path.GetTempPath(), "garnomex-test-" + Guid.NewGuid().ToString("N"));

        public Ortam()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(ev);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", ev);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ev);
            int port = int.Parse(new SqlConnectionStringBuilder(Properties.Settings.Default.baglanti).DataSource.Split(',')[1]);
            sunucu = Process.Start(new ProcessStartInfo("mono", "SqlServer.exe --port " + port + " --db \"" + Path.Combine(ev, "garnomex.db") + "\" --schema GARNOMEX.sql") { UseShellExecute = false });
            for (int i = 0; ; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) when (i < 100 && !sunucu.HasExited) { Thread.Sleep(200); }
            }
        }

        public void Dispose()
        {
            sunucu.Kill();
            sunucu.WaitForExit();
            Directory.Delete(ev, true);
        }
    }

    [CollectionDefinition("Db")]
    public class DbKoleksiyonu : ICollectionFixture<Ortam> { }

    // Each test class of the collection: closes what a test left open and frees the program's mutex.
    [Collection("Db")]
    public abstract class DbTest : IDisposable
    {
        protected readonly SqlConnecitonClass sql = new SqlConnecitonClass();

        protected DbTest()
        {
            SqlConnecitonClass.Baglan();
        }

        // INSERT INTO tablo (sutunlar) VALUES (degerler...); returns the new row's key (prefix of the first column + "id").
        protected int Ekle(string tablo, string sutunlar, params object[] degerler)
        {
            var p = new SqlParameter[degerler.Length];
            for (int i = 0; i < p.Length; i++) p[i] = new SqlParameter("@p" + i, degerler[i]);
            sql.CommScalar("INSERT INTO " + tablo + " (" + sutunlar + ") VALUES (" + string.Join(",", Array.ConvertAll(p, x => x.ParameterName)) + ")", p);
            string kimlik = sutunlar.Substring(0, sutunlar.IndexOf('_') + 1) + "id";
            return Convert.ToInt32(sql.CommScalar("SELECT MAX(" + kimlik + ") FROM " + tablo));
        }

        protected object Deger(string sorgu, params object[] degerler)
        {
            var p = new SqlParameter[degerler.Length];
            for (int i = 0; i < p.Length; i++) p[i] = new SqlParameter("@p" + i, degerler[i]);
            return sql.CommScalar(sorgu, p);
        }

        public virtual void Dispose()
        {
            Ui.HepsiniKapat();
        }
    }
}
