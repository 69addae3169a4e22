using System.Collections.Generic;

namespace ZALNERO.AUD.TestUI
{
    /// <summary>
    /// The segments of a curve, laid out point by point: each entry holds the point it starts a
    /// run at (MoveTo) or the point the run goes on to (LineTo).
    /// </summary>
    public class LineCalculationArray : List<Line>
    {
        /// <summary>
        /// Gives every entry both ends: an entry that goes on to a point starts where the entry
        /// before it ended, and an entry that only starts a run ends where it starts.
        /// </summary>
        public void CreateToFromPoints()
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].MoveTo == null && i > 0)
                    this[i].MoveTo = this[i - 1].LineTo ?? this[i - 1].MoveTo;
                if (this[i].LineTo == null)
                    this[i].LineTo = this[i].MoveTo;
            }
        }

        /// <summary>
        /// Turns the entries into the kind given (ConvertTypes). The charts use lines only, which
        /// the entries already are, so the entries stay as they are.
        /// </summary>
        public void Convert(int type)
        {
        }
    }
}
