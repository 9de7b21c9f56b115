using System.Configuration;

namespace GARNOMEX.Properties
{
    internal sealed partial class Settings
    {
        // Mono saves a setting that was only read at its default as an empty value, which then reads
        // back as "" (an empty baglanti on the next start); writing each value back first saves it whole.
        public override void Save()
        {
            foreach (SettingsPropertyValue deger in PropertyValues)
                deger.PropertyValue = deger.PropertyValue;
            base.Save();
        }
    }
}
