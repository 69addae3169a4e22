using System.Collections.Generic;
using System.Xml.Serialization;
using ZenveNo.GeneralHardware.Auxiliary;

namespace ZALNERO.AUD.SettingsData.KeyboardHandling
{
    /// <summary>
    /// The commands one key of the unit's keypad gives, as a protocol stores them.
    /// </summary>
    public class KeyAssignment
    {
        public KeyAssignment()
        {
            Commands = new List<Command>();
        }

        [XmlAttribute]
        public Key Key { get; set; }

        public List<Command> Commands { get; set; }
    }
}
