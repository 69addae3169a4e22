/*
 * Marks whether the WBA predictor item for one age category and condition is shown and printed.
 * Show starts true and Print false, and Clone copies all four fields into a new item.
 */
using ZALNERO.Imp.ImpCommon;

namespace ZALNERO.Imp.ImpSettingsData.Settings.WBT
{
    public class WBAPredictorViewItem
    {
        public AgeCategory Age;
        public WBCondition Condition;
        public bool Show;
        public bool Print;

        public WBAPredictorViewItem Clone()
        {
            WBAPredictorViewItem outputCopy = new WBAPredictorViewItem();
            outputCopy.Age = this.Age;
            outputCopy.Condition = this.Condition;
            outputCopy.Show = this.Show;
            outputCopy.Print = this.Print;
            return outputCopy;
        }

        public WBAPredictorViewItem()
        {
            Show = true;
        }
    }
}
