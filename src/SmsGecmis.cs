/*
 * Reuses the CariHareketler form to list a customer's SMS history, newest first, by replacing its
 * query, name and title.
 */
namespace GARNOMEX
{
    public class SmsGecmis : CariHareketler
    {
        public SmsGecmis()
        {
            sorgu = "SELECT sms_id AS ID,sms_tarih AS TARİH,sms_tel AS TELEFON,sms_mesaj AS MESAJ FROM SMS_GECMISI WHERE sms_cari=@cari ORDER BY sms_tarih DESC,sms_id DESC";
            Name = "SmsGecmis";
            Text = "SMS GEÇMİŞİ";
        }
    }
}
