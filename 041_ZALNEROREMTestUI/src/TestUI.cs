using System;
using ZALNERO.REM.TestData;
using ZenveNo.MelleFen;
using System.Collections.Generic;
using ZenveNo.HitRemCommon;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.TestUI
{
    /// <summary>
    /// Baseclass for all Test GUI classes
    /// </summary>
    public abstract class TestUI
    {
        /// <summary>
        /// The TestData instance representing the data of this instance
        /// </summary>
        protected TestData.TestData testData;  

        /// <summary>
        /// The test type of this Test
        /// </summary>
        protected readonly REMCommon.REMTestType testType;

        /// <summary>
        /// The curve associated with this class
        /// </summary>
        protected Curve curve;

        /// <summary>
        /// The set target curve for this UI.
        /// </summary>         
        protected LineCurve targetCurve;

        /// <summary>
        /// Flag for Switch SPL/HL
        /// </summary>
        protected bool showAsHL = false;

        /// <summary>
        /// Conversion-Array for SPL-HL-Conversion
        /// </summary>
        protected double[] conversionValuesSPLtoHL;

        /// <summary>Highlights the correct curve of this instance</summary>
        public abstract bool HighlightCurve { set;}

        /// <summary>
        /// Needed number for direact mode to print it
        /// </summary>
        protected int printNumber;

        /// <summary>Returns any additional curves which should be heightlighted</summary>
        /// <returns>A list of curves which should be hightlighted</returns>
        public abstract Curve[] GetAdditionalCurves();

        /// <summary>Can be called to highlight any additonal curves returned by GetAdditionalCurves</summary>
        /// <param name="curve">The curve which should be highlighted or not depending on whether highlight is true or not</param>
        /// <param name="highlight">A flag indicating whether the curve should be highlighted or not</param>
        public abstract void HighlightAdditionalCurve(Curve curve, bool highlight);

        /// <summary>
        /// Updates the curves of this instance
        /// </summary>
        public abstract void UpdateCurve();

        /// <summary>
        /// Remove or add Gain Curves from charts
        /// </summary>
        public abstract void AddRemoveCurves(bool showAsGain);

        /// <summary>
        /// Clears the Curve
        /// </summary>
        public abstract void ClearCurve();

        /// <summary>
        /// Return the Test Curve 
        /// </summary>
        public Curve TestCurve
        {
            // Exposes the curve passed to the constructor; derived classes may point its DataList
            // at their own lists.
            get { return this.curve; }

        }

        /// <summary>
        /// Returns the testdata instance of this TestUI instance
        /// </summary>
        public TestData.TestData TestData
        {
            // Returns the data object passed to the constructor; the constructors dereference it,
            // so it is never null after construction.
            get { return this.testData; }
        }

        /// <summary>
        /// Gets or sets whether the curves' name label should be visible on the curve
        /// </summary>
        public virtual bool CurveTextMarkerVisible
        {
            // The base class has no label to show, so it always reports false and ignores
            // assignments.
            get { return false; }
            set { }
        }

        /// <summary>
        /// Protected constructor for abstract instantiation of TestUI instance
        /// </summary>
        /// <param name="testDataParam">The testdata object of this TestUI instance</param>
        /// <param name="curveParam">The curve instance of this TestUI instance</param>
        protected TestUI(TestData.TestData testDataParam, Curve curveParam)
        {
            testData = testDataParam;
            curve = curveParam;

            // Read once here; GetTestType keeps returning this value even if the settings on
            // testData change later.
            testType = testData.Settings.TestType;

            // Int32.MinValue marks "no print number"; derived classes compare against it to tell
            // interactive use from print mode.
            printNumber = System.Int32.MinValue;
        }

        /// <summary>
        /// Protected constructor for abstract instantiation of TestUI instance
        /// </summary>
        /// <param name="testDataParam">The testdata object of this TestUI instance</param>
        /// <param name="curveParam">The curve instance of this TestUI instance</param>
        /// <param name="printnumber">The number printed as label of the curve</param>
        protected TestUI(TestData.TestData testDataParam, Curve curveParam,int printnumber)
        {
            testData = testDataParam;
            curve = curveParam;
            // Any value except Int32.MinValue is treated as a real print label.
            printNumber = printnumber;
            testType = testData.Settings.TestType;

        }
                
        /// <summary>
        /// Gain Curve for this testui, if available
        /// </summary>
        public virtual Curve GainCurve
        {
            get { return null; }
        }

        /// <summary>
        /// Sets the Coordinates from the CurveMarker
        /// </summary>
        public virtual void MakeCurveLabelsMovable(bool action)
        {
            // A stored coordinate above zero on either axis counts as a saved label position;
            // (0,0) or negative values mean none was saved.
            if (this.TestData.LabelCoordinates.X > 0 || this.TestData.LabelCoordinates.Y > 0)
            {
                //den StandartMarker auf AutoMarkerPosition = false
                if (this.curve.GetType() == typeof(LineCurve))
                {                   
                        ((LineCurve)this.curve).CurveTextMarker.AutoMarkerPosition = !action;
                       ((LineCurve)this.curve).CurveTextMarker.AutoMarkerStartPosition = !action;
                    ((LineCurve)this.curve).CurveTextMarker.Position = new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(this.TestData.LabelCoordinates.X, this.TestData.LabelCoordinates.Y);

                    ((LineCurve)this.curve).CurveTextMarker.XPositionMoveable = action;
                    ((LineCurve)this.curve).CurveTextMarker.YPositionMoveable = action;

                }
                else if (this.curve.GetType() == typeof(BarCurve))
                {
                    ((BarCurve)this.curve).CurveTextMarker.AutoMarkerPosition = !action;
                    ((BarCurve)this.curve).CurveTextMarker.AutoMarkerStartPosition = !action;
                    ((BarCurve)this.curve).CurveTextMarker.Position = new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(this.TestData.LabelCoordinates.X, this.TestData.LabelCoordinates.Y);

                    ((BarCurve)this.curve).CurveTextMarker.XPositionMoveable = action;
                    ((BarCurve)this.curve).CurveTextMarker.YPositionMoveable = action;
                }
            }
            else
            {
                // Without a saved position only the movability changes, so automatic placement
                // stays as it is.
                if (this.curve.GetType() == typeof(LineCurve))
                {
                    ((LineCurve)this.curve).CurveTextMarker.XPositionMoveable = action;
                    ((LineCurve)this.curve).CurveTextMarker.YPositionMoveable = action;
                }
                else if (this.curve.GetType() == typeof(BarCurve))
                {
                    ((BarCurve)this.curve).CurveTextMarker.XPositionMoveable = action;
                    ((BarCurve)this.curve).CurveTextMarker.YPositionMoveable = action;
                }
            }

        }

        /// <summary>
        /// Returns the highlighted curve or null if no curve is highlighted or the test itself is not visible
        /// </summary>
        public virtual Curve HighlightedCurve
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Removes the curves associated with this TestUI instance from the GUI
        /// </summary>
        public virtual void RemoveCurves()
        {

        }

        /// <summary>
        /// Returns the test type of this Test
        /// </summary>
        internal REMCommon.REMTestType GetTestType()
        {
            return testType;
        }

        /// <summary>
        /// Initalize the Test and set the testdata curve as the curve to paint in the curve param.
        /// </summary>
        public void AttatchTestDataCurveToGraph()
        {
            // Both checks run before the assignment so a half-built instance fails with a clear
            // message instead of a null reference.
            if (testData == null)
            {
                throw new InvalidOperationException("Can't attach a null test data object to a graph.");
            }
            if (curve == null)
            {
                throw new InvalidOperationException("Can't attach a null test data curve to a graph.");
            }
            // The curve then shares the measurement list itself, so later changes to that list
            // appear on the next redraw.
            curve.DataList = testData.MeasurementData;
        }

        /// <summary>
        /// Switches the display between SPL and HL
        /// </summary>
        /// <param name="enable">True to show the curves as HL</param>
        /// <param name="conversionValues">The values for the SPL-HL-Conversion</param>
        public virtual void ShowAsHL(bool enable, double[] conversionValues)
        {
            // Only stores the state; derived classes read these fields when they redraw.
            showAsHL = enable;
            conversionValuesSPLtoHL = conversionValues;
        }

        /// <summary>
        /// Converts the given SPL points to HL
        /// </summary>
        /// <param name="list">The points to convert</param>
        /// <returns>The converted points</returns>
        public List<XYPoint> ConvertSPLtoHL(IEnumerable<XYPoint> list)
        {
            // Uses the conversion values from the last ShowAsHL call, which are null until it has
            // been called.
            return HITREMTools.ConvertSPLtoHL(list, conversionValuesSPLtoHL);
        }

        /// <summary>
        /// Detaches the percentile curves
        /// </summary>
        public virtual void DettachPercentiles()
        {
        }

        /// <summary>
        /// Moving-average smoothing over a 1-unit X grid with a window of 2*factor+1 points, for
        /// example factor 2 averages X-2 to X+2. Points must be sorted by ascending X. A factor
        /// outside 1 to 10 copies the input unchanged.
        /// </summary>
        protected void SmoothDataIntensity(int smoothingfactorParam, List<XYPoint> data,
          ref List<XYPoint> newdata)
        {
            // Empty input yields empty output, whatever the factor.
            if (data.Count < 1)
            {
                newdata.Clear();
                return;
            }
            List<double> smoothYVector = new List<double>();
            List<double> smoothXVector = new List<double>();
            newdata.Clear();
            // Out-of-range factors, including 0 and negative values, pass the data through
            // unchanged.
            if (smoothingfactorParam < 1 || smoothingfactorParam > 10 || data.Count < 2)
            {
                lock (data)
                {
                    foreach (XYPoint p in data)
                    {
                        newdata.Add(p);
                    }
                }
                return;
            }


            // When the factor is in range, at least two points are needed, because data[1] is read
            // below.
            lock (data)
            {
                double dataXStart = data[0].X;

                int xStart = Convert.ToInt32(data[0].X);
                int xEnd = Convert.ToInt32(data[data.Count - 1].X);

                // The grid is widened by the factor on both sides so the window always has values
                // at the ends. For X 100 to 110 and factor 2: xStartExt=112, xEndExt=97, 16 slots.
                int xStartExt = Convert.ToInt32(xEnd + smoothingfactorParam);
                int xEndExt = Convert.ToInt32(xStart - smoothingfactorParam - 1);


                double[] xInterpolated = new double[xStartExt - xEndExt + 1];

                double lastsmoothXVelemenX = 0;
                int currentIndex = 0;
                double y1 = data[currentIndex].Y;
                double y2 = data[currentIndex + 1].Y;
                double x1 = data[currentIndex].X; ;
                double x2 = data[currentIndex + 1].X;
                // Slot k holds the interpolated Y at X = xEndExt + k. Before the first point the
                // first segment is extended linearly; after the last point the last Y is held.
                for (int k = 0; k <= xStartExt - xEndExt; k++)
                {

                    if (currentIndex + 1 >= data.Count)
                    {
                        xInterpolated[k] = data[data.Count - 1].Y;
                    }
                    else
                    {
                        xInterpolated[k] = (y2 - y1) * ((xEndExt + k) - (x1)) / (x2 - x1) + y1; // (y-y1)/(x-x1)=(y2-y1)/(x2-x1)
                    }
                    // On reaching the right end of a segment, move on past every segment that ends here.
                    // lastsmoothXVelemenX ends up one below the X where the last point was
                    // reached, and it limits the output below.
                    while ((currentIndex + 1 < data.Count) && ((xEndExt + k) >= x2))
                    {
                        currentIndex++;
                        lastsmoothXVelemenX = (xEndExt + k) - 1;
                        y1 = y2;
                        x1 = x2;

                        if (currentIndex + 1 < data.Count)
                        {
                            y2 = data[currentIndex + 1].Y;
                            x2 = data[currentIndex + 1].X;
                        }
                    }
                }

                double smoothy = 0;

                int anz = 0;

                // Seeds the running sum with X from xStart-factor-1 to xStart+factor-1. The first
                // step of the loop then drops the lowest slot and adds the next one. In the
                // example that is 97 to 101, then 98 to 102 for X=100.
                int innerIndexStart = Convert.ToInt32(xStart - smoothingfactorParam - 1);
                int innerIndexEnd = Convert.ToInt32(xStart + smoothingfactorParam - 1);
                for (int m = innerIndexStart; m < (innerIndexEnd + 1); m++)
                {
                    smoothy = smoothy + xInterpolated[m - xEndExt];
                    anz++;
                }

                // Sliding window: each step subtracts one slot and adds one, so the count stays at
                // 2*factor+1 and every point costs the same.
                for (int j = xStart; j <= xEnd; j++)
                {
                    innerIndexStart = Convert.ToInt32(j - smoothingfactorParam - 1) - xEndExt;
                    innerIndexEnd = Convert.ToInt32(j - smoothingfactorParam) - xEndExt;
                    for (int m = innerIndexStart; m < innerIndexEnd; m++)
                    {
                        smoothy = smoothy - xInterpolated[m];
                        anz--;

                    }
                    innerIndexStart = Convert.ToInt32(j + smoothingfactorParam) - xEndExt;
                    innerIndexEnd = Convert.ToInt32(j + smoothingfactorParam + 1) - xEndExt;

                    for (int m = innerIndexStart; m < innerIndexEnd; m++)
                    {
                        smoothy = smoothy + xInterpolated[m];
                        anz++;

                    }
                    // smoothYVector[n] belongs to X = xStart + n.
                    smoothYVector.Add(smoothy / anz);

                }
                int i = 0;



                // The candidate X is k-1+191, so it runs from 30 to 404. Only X values inside this
                // range can be output.
                for (int k = -160; k <= 214; k++)
                {
                    if (smoothXVector.Count <= i)
                    {
                        smoothXVector.Add(0);
                    }
                    // Before dataXStart is reached, i stays 0 and slot 0 keeps being overwritten,
                    // so the output begins at the first grid X not below the first data point.
                    smoothXVector[i] = k - 1 - -191;
                    // Output stops at the first X past lastsmoothXVelemenX. All X values collected
                    // up to then, including this one, are paired with smoothYVector by index.
                    if (smoothXVector[i] > lastsmoothXVelemenX)
                    {
                        for (int a = 0; a < smoothXVector.Count; a++)
                        {
                            newdata.Add(new XYPoint(smoothXVector[a], smoothYVector[a]));
                        }
                        return;
                    }
                    if (k - 1 - -191 >= dataXStart)
                    {
                        i++;
                    }
                }
            }

            // Reached only when the X range above runs out before lastsmoothXVelemenX is passed.
            for (int dd = 0; dd < smoothXVector.Count; dd++)
            {
                newdata.Add(new XYPoint(smoothXVector[dd],
                  smoothYVector[dd]));
            }
        }



    }
}
