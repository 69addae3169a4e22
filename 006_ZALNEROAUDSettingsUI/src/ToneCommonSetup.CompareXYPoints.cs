using System.Collections.Generic;
using System.Windows.Forms;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.FittingLogic;
using ZenveNo.Logic.Tools;
using ZenveNo.Presentation;
using ZenveNo.UI;
using ZenveNo.Logic;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.Tools.Base.Common;
using BasicPlatformModuleAPI;

namespace ZALNERO.AUD.SettingsUI
{
  /// <summary>
  /// This custom UI Control is a tab page to Modify Test Settings
  /// </summary>
  public partial class ToneCommonSetup : ParentControl
  {
    /// <summary>
    /// Handles comparisons between entries based on the X value
    /// </summary>
    protected class CompareXYPoints : IComparer<XYPoint>
    {
      /// <summary>
      /// Returns 0, -1 or 1 depending on the comparison of the two values X
      /// </summary>
      /// <param name="x"></param>
      /// <param name="y"></param>
      /// <returns></returns>
      public int Compare(XYPoint x, XYPoint y)
      {
        // Only X decides the order. Points with equal X compare as equal, so a sort leaves their
        // relative order undefined. Example: (1, 5) against (2, 0) gives -1.
        double first = x.X;
        double second = y.X;

        // Both tests are false when either X is NaN, so a NaN value compares as equal to every
        // point.
        if (first > second)
        {
          return 1;
        }
        else
        {
          if (first < second)
          {
            return -1;
          }
          else
          {
            return 0;
          }
        }
      }
    }
  }
}
