/*
 * Speech startup settings page for the QuickSin test; it adds nothing of its own and passes the
 * owner and setup data straight to SpeechStartupSetup.
 */
using System.Windows.Forms;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.SettingsData;
using ZALNERO.AUD.SettingsData.QuickSin;
using ZenveNo.Logic.LogicTools;
using ZenveNo.UI;

namespace ZALNERO.AUD.SettingsUI.QuickSin
{
    public class QuickSinStartupSetup : SpeechStartupSetup
    {
        #region Constructor

        public QuickSinStartupSetup(ICustomizable owner, SpeechSetup quicksetupdata)
            : base(owner, quicksetupdata)
        {
        }

        #endregion //Constructor
    }
}
