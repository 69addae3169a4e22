using System.Collections.Generic;
using ZenveNo.MelleFen;

namespace ZALNERO.REM.TestUI
{
    /// <summary>
    /// The single chart's fields no other piece declares.
    /// </summary>
    public partial class ContentArea
    {
        /// <summary>
        /// The target curves drawn on the chart (BuildAllTargetCurves fills it, ClearAdditionalCurves
        /// empties it).
        /// </summary>
        private readonly List<LineCurve> targetCurves = new List<LineCurve>();

        /// <summary>
        /// Behind Enabled: set by Enable, cleared by Disable.
        /// </summary>
        private bool isEnabled;
    }
}
