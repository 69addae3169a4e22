/*
 * Supplies a speech-spectrum table for a chosen vocal effort: four per-instance arrays hold levels
 * at the same 21 frequencies from 200 Hz to 8 kHz, one each for normal, raised, loud and shouted
 * speech. A caller either names the effort directly or passes a presentation level, which
 * VocalEffortLevel sorts into an effort band before the same switch picks the array. Returned
 * lists are the instance's own arrays, so callers sharing one DSLVocalEffort instance share the
 * data too.
 */
using System.Collections.Generic;

namespace ZenveNo.FittingPrescription
{
    public class DSLVocalEffort
    {
        #region normalValues
        /// <summary>
        /// At every listed frequency the four tables rise in the order normal, raised, loud, shout,
        /// e.g. at 1 kHz 45, 52.67, 62.1 and 76. All four list the same frequencies in the same
        /// ascending order, so an index means the same frequency in each.
        /// </summary>
        private ThressholdPoint[] normalValues = new ThressholdPoint[]{
            new ThressholdPoint(200, 45),
            new ThressholdPoint(250, 50),
            new ThressholdPoint(315, 47),
            new ThressholdPoint(400, 51),
            new ThressholdPoint(500, 52),
            new ThressholdPoint(630, 49),
            new ThressholdPoint(750, 47.2),
            new ThressholdPoint(800, 46.5),
            new ThressholdPoint(1000, 45),
            new ThressholdPoint(1250, 44.5),
            new ThressholdPoint(1500, 42.7),
            new ThressholdPoint(1600, 42),
            new ThressholdPoint(2000, 39),
            new ThressholdPoint(2500, 38),
            new ThressholdPoint(3000, 36.8),
            new ThressholdPoint(3150, 36.5),
            new ThressholdPoint(4000, 36),
            new ThressholdPoint(5000, 34),
            new ThressholdPoint(6000, 35.2),
            new ThressholdPoint(6300, 35.5),
            new ThressholdPoint(8000, 35.5),
        }; 
        #endregion

        #region loudValues
        private ThressholdPoint[] loudValues = new ThressholdPoint[]{
            new ThressholdPoint(200, 48.2),
            new ThressholdPoint(250, 55.3),
            new ThressholdPoint(315, 57),
            new ThressholdPoint(400, 59),
            new ThressholdPoint(500, 62.5),
            new ThressholdPoint(630, 63.6),
            new ThressholdPoint(750, 63.7),
            new ThressholdPoint(800, 63.7),
            new ThressholdPoint(1000, 62.1),
            new ThressholdPoint(1250, 63.7),
            new ThressholdPoint(1500, 62.9),
            new ThressholdPoint(1600, 62.7),
            new ThressholdPoint(2000, 58.7),
            new ThressholdPoint(2500, 55.8),
            new ThressholdPoint(3000, 55.3),
            new ThressholdPoint(3150, 55.2),
            new ThressholdPoint(4000, 54),
            new ThressholdPoint(5000, 49.8),
            new ThressholdPoint(6000, 48.3),
            new ThressholdPoint(6300, 47.9),
            new ThressholdPoint(8000, 46.6),
        }; 
        #endregion

        #region raisedValues
        private ThressholdPoint[] raisedValues = new ThressholdPoint[]{
            new ThressholdPoint(200, 47.33),
            new ThressholdPoint(250, 53.33),
            new ThressholdPoint(315, 52.4),
            new ThressholdPoint(400, 54.4),
            new ThressholdPoint(500, 57.23),
            new ThressholdPoint(630, 57.07),
            new ThressholdPoint(750, 55.56),
            new ThressholdPoint(800, 55),
            new ThressholdPoint(1000, 52.67),
            new ThressholdPoint(1250, 53.67),
            new ThressholdPoint(1500, 52.51),
            new ThressholdPoint(1600, 52.1),
            new ThressholdPoint(2000, 48),
            new ThressholdPoint(2500, 46.17),
            new ThressholdPoint(3000, 46.09),
            new ThressholdPoint(3150, 46.07),
            new ThressholdPoint(4000, 45.67),
            new ThressholdPoint(5000, 42.17),
            new ThressholdPoint(6000, 41.43),
            new ThressholdPoint(6300, 41.23),
            new ThressholdPoint(8000, 40.17),
        }; 
        #endregion

        #region suoutValues
        private ThressholdPoint[] shoutValues = new ThressholdPoint[]{
            new ThressholdPoint(200, 58.7),
            new ThressholdPoint(250, 58.7),
            new ThressholdPoint(315, 61.8),
            new ThressholdPoint(400, 64.5),
            new ThressholdPoint(500, 68.6),
            new ThressholdPoint(630, 71.9),
            new ThressholdPoint(750, 73.5),
            new ThressholdPoint(800, 74.1),
            new ThressholdPoint(1000, 76),
            new ThressholdPoint(1250, 76.5),
            new ThressholdPoint(1500, 75.6),
            new ThressholdPoint(1600, 75.3),
            new ThressholdPoint(2000, 71.3),
            new ThressholdPoint(2500, 68.9),
            new ThressholdPoint(3000, 66.4),
            new ThressholdPoint(3150, 65.8),
            new ThressholdPoint(4000, 63.3),
            new ThressholdPoint(5000, 60),
            new ThressholdPoint(6000, 59.1),
            new ThressholdPoint(6300, 58.9),
            new ThressholdPoint(8000, 58.9),
        }; 
        #endregion

        #region GetVocalEffortList
        /// <summary>
        /// Undefined and any number outside the named members take the default branch and get the
        /// normal table, so an unset effort still yields data.
        /// </summary>
        public IList<ThressholdPoint> GetVocalEffortList(VocalEffort vocalEffort)
        {
            switch (vocalEffort)
            {
                case VocalEffort.Normal:
                    return normalValues;
                case VocalEffort.Raised:
                    return raisedValues;
                case VocalEffort.Shout:
                    return shoutValues;
                case VocalEffort.Loud:
                    return loudValues;
                default:
                    return normalValues;
            }
        }
        /// <summary>
        /// The level is truncated toward zero before banding, so 74.9 becomes 74 and gives the
        /// raised table, while 70.9 becomes 70 and gives the normal one; levels below 71 or above
        /// 90 also give normal.
        /// </summary>
        public IList<ThressholdPoint> GetVocalEffortList(double level)
        {
            VocalEffort effort = VocalEffortLevel.GetVocalEffort((int)level);
            return GetVocalEffortList(effort);
        } 
        #endregion

    }
}
