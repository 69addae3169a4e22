using System;
using System.Collections.Generic;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.TestUI
{
    /// <summary>
    /// An edge of the speech banana filled in between its points: a point every twelfth of an
    /// octave, straight on the audiogram's logarithmic frequency axis.
    /// </summary>
    public class InterpolationSpeechBanana
    {
        private const int StepsPerOctave = 12;

        public InterpolationSpeechBanana(IList<XYPoint> points)
        {
            Curve = new List<XYPoint>();
            for (int i = 0; i + 1 < points.Count; i++)
            {
                double from = Math.Log(points[i].X, 2);
                double to = Math.Log(points[i + 1].X, 2);
                int steps = Math.Max(1, (int)Math.Round((to - from) * StepsPerOctave));
                for (int step = 0; step < steps; step++)
                {
                    double octave = from + (to - from) * step / steps;
                    Curve.Add(new XYPoint(Math.Pow(2, octave), Interpolation.Linear(octave, from, to, points[i].Y, points[i + 1].Y)));
                }
            }
            if (points.Count > 0)
                Curve.Add(points[points.Count - 1]);
        }

        public IList<XYPoint> Curve { get; private set; }
    }
}
