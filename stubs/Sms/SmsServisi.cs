// Stands in for the SMS provider: "sends" a text by appending it to sms_giden.txt in the working folder.
using System;
using System.IO;
using System.Linq;

namespace Sms
{
    public static class SmsServisi
    {
        // Accepts a number of digits (a leading + aside) and a non-empty text; returns whether it was accepted.
        public static bool Gonder(string numara, string metin)
        {
            string rakamlar = numara.StartsWith("+") ? numara.Substring(1) : numara;
            if (rakamlar.Length == 0 || !rakamlar.All(c => c >= '0' && c <= '9') || string.IsNullOrWhiteSpace(metin))
                return false;
            File.AppendAllText("sms_giden.txt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + numara + "\t" + metin.Replace("\r", "").Replace("\n", " ") + Environment.NewLine);
            return true;
        }
    }
}
