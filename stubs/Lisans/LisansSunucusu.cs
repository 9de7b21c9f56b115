// Stands in for the licence server: it is not reachable here, so it refuses every key.
namespace Lisans
{
    public static class LisansSunucusu
    {
        public static bool Gecerli(string anahtar, string makineAdi)
        {
            return false;
        }
    }
}
