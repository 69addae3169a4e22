using System.Collections.Generic;
using System.Windows.Forms;
using ZALNERO.AUD.AUDCommon.Enums;

namespace ZALNERO.AUD.AUDCommon
{
    /// <summary>
    /// The commands of a settings page by the key that runs them.
    /// </summary>
    public class Shortcuts : Dictionary<Keys, CommandIds>
    {
    }
}
