using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZALNERO.AUD.AUDCommon.Enums;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// A keyboard shortcut of a command: its default key and the key the user chose instead
    /// (CustomValue, the Keys name; empty for none).
    /// </summary>
    public class ShortcutKey
    {
        public ShortcutKey()
        {
            CustomValue = string.Empty;
        }

        public ShortcutKey(CommandIds key, Keys defaultShortcut)
            : this()
        {
            Key = key;
            GetDefaultShortcut = defaultShortcut;
        }

        [XmlAttribute]
        public CommandIds Key { get; set; }

        [XmlAttribute]
        public Keys GetDefaultShortcut { get; set; }

        [XmlAttribute]
        public string CustomValue { get; set; }

        /// <summary>
        /// The key the user chose; Keys.None without one.
        /// </summary>
        [XmlIgnore]
        public Keys GetCustomShortcut
        {
            get { return string.IsNullOrEmpty(CustomValue) ? Keys.None : (Keys)Enum.Parse(typeof(Keys), CustomValue); }
        }

        /// <summary>
        /// The key that runs the command: the chosen one, else the default.
        /// </summary>
        [XmlIgnore]
        public Keys GetUsedShortcutKey
        {
            get { return string.IsNullOrEmpty(CustomValue) ? GetDefaultShortcut : GetCustomShortcut; }
        }
    }
}
