using System;
using System.Configuration;
using System.Reflection;

namespace ZALNERO.VO.Common
{
    /// <summary>
    /// VOSettings (047) reads each value with this[StringLookup.Get(n)], under the name its hidden
    /// string table gives. The table stand-in gives placeholders, not the names the settings are
    /// declared under, so each setting is added once more under the name its getter asks for, with
    /// the default its property declares.
    /// </summary>
    public static class VOSettingsNames
    {
        public static void Register(VOSettings settings)
        {
            Add(settings, StringTable.StringLookup.Get(1016), "VideoCaptureTimeout");
            Add(settings, StringTable.StringLookup.Get(1058), "JpegCompressionLevel");
        }

        private static void Add(VOSettings settings, string name, string declaredName)
        {
            if (settings.Properties[name] != null)
            {
                return;
            }
            SettingsProperty property = new SettingsProperty(settings.Properties[declaredName]);
            property.Name = name;
            settings.Properties.Add(property);
        }
    }
}
