using System.Collections.Generic;
using ZALNERO.AUD.AUDUIControls.Controls;
using ZALNERO.AUD.SettingsData;

namespace ZALNERO.AUD.SettingsUI
{
    public static class ClassificationAreaExtensions
    {
        /// <summary>
        /// Puts the classification areas in order of their upper hearing level, as the overlay
        /// and the editor show them; notify tells the editors the list has changed.
        /// </summary>
        public static void ApplyData(this List<ClassificationArea> areas, bool notify)
        {
            if (areas == null)
                return;
            areas.Sort((a, b) => a.From.CompareTo(b.From));
            if (notify)
                ClassificationContainer.RaiseNotify();
        }
    }
}
