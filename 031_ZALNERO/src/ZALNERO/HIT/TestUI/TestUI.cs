using System;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ZenveNo.MelleFen;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZALNERO.HIT.HITMainLogic;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZALNERO.HIT.HITCommon;
using HitRem.Common;

namespace ZALNERO.HIT.TestUI
   {
   /// <summary>
   /// abstract class for all tests
   /// </summary>
   public abstract class TestUI
      {
      /// <summary>
      /// intern array that stores preferred frequency values
      /// </summary>
      private double[] mCommonFrequency = new double[1000];
      /// <summary>
      /// sets wether marker linking is allowed
      /// </summary>
      private bool mIsMarkerLinking = false;
      #region Frequencies
      /// <summary>
      /// preferred frequencies as defined in ANSI S3.6
      /// </summary>
      private double[] mPreferredFrequencies = {63,64,65,66,67,68,69,70,71,72,73,74,75,76,77,78,80,81,82,83,84,85,87,88,89,90,92,93,94,95,97,98,
                                          100,101,103,104,106,107,109,110,112,113,115,117,119,120,122,123,125,127,130,131,133,135,137,139,
                                          141,143,145,147,150,152,154,157,160,161,163,165,168,170,173,175,178,180,183,185,188,191,194,197,
                                          200,202,205,208,211,214,218,221,224,227,230,233,237,240,244,247,250,254,259,262,266,270,274,278,282,
                                          286,290,294,299,303,307,311,315,320,325,330,335,340,345,350,355,360,365,370,376,381,387,393,400,405,
                                          410,416,422,428,434,440,447,453,460,466,473,480,487,493,500,510,520,525,530,540,550,555,560,570,580,
                                          590,600,605,610,620,630,640,650,660,670,680,690,700,710,720,730,740,750,760,770,785,800,810,820,830,
                                          840,855,870,880,890,905,920,930,940,955,970,985,1000,1015,1030,1045,1060,1075,1090,1105,1120,1135,
                                          1150,1170,1190,1205,1220,1235,1250,1275,1300,1315,1330,1350,1370,1390,1410,1430,1450,1475,1500,1520,
                                          1540,1570,1600,1615,1630,1655,1680,1705,1730,1755,1780,1805,1830,1855,1880,1910,1940,1970,2000,2025,2050,
                                          2080,2110,2145,2180,2210,2240,2270,2300,2335,2370,2405,2440,2470,2500,2545,2590,2625,2660,2700,2740,2780,
                                          2820,2860,2900,2950,3000,3035,3070,3110,3150,3200,3250,3300,3350,3400,3450,3500,3550,3600,3650,3705,3760,
                                          3815,3870,3934,4000,4050,4100,4160,4220,4280,4340,4405,4470,4535,4600,4665,4730,4799,4870,4935,5000,5099,
                                          5200,5250,5300,5399,5500,5550,5600,5699,5800,5899,6000,6050,6100,6199,6300,6399,6500,6599,6700,6799,6900,
                                          6999,7100,7199,7300,7399,7500,7599,7700,7849,8000,8099,8200,8299,8400,8549,8700,8849,9000,9099,9200,9299,
                                          9400,9549,9700,9849,10000,10149,10300,10449,10600,10749,10900,11049,11200,11349,11500,11698,11900,12049,
                                          12200,12349,12500,12748,13000,13149,13300,13499,13700,13849,14000,14248,14500,14748,15000,15199,15400,
                                          15697,16000,16149,16300,16548,16800,17048,17300,17647,18000,18149,18300,18548,18800,19098,19400,19698,
                                          20000};
      #endregion

      protected ZALNERO.HIT.TestData.TestData testData;
      protected Curve curve;
      protected ZALNERO.HIT.TestUI.HITChart graph;

      /// <summary>
      /// NoInlining is used on every member of this class and has no effect on behaviour.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected TestUI(ZALNERO.HIT.TestData.TestData testdata, Curve curve)
         {
         testData = testdata;
         this.curve = curve;
         }
      /// <summary>
      /// Gets the Curve to the UI
      /// </summary>
      /// <returns>the curve</returns>
      public Curve TestCurve
         {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return curve; }
         }

      /// <summary>
      /// Gets the testdata to the UI
      /// </summary>
      /// <returns>the curve</returns>
      public ZALNERO.HIT.TestData.TestData TestData
         {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return testData; }
         }
      /// <summary>
      /// Switches this curves Textmarker in or out of highlighting state
      /// </summary>
      public abstract bool HighlightCurve { set; }
      /// <summary>
      /// Gets the additional curves belonging to this test
      /// </summary>
      public abstract Curve[] GetAdditionalCurves();
      /// <summary>
      /// Adds a new point to the end of the curve
      /// </summary>
      public abstract void UpdateCurve();
      public abstract void UpdateFinallyCurve(Curve lowerCurve, Curve uppercurve);
      /// <summary>
      /// Clears the data list for this curve
      /// </summary>
      public abstract void ClearCurve();
      /// <summary>
      /// Make curve visible
      /// </summary>
      public abstract void ShowCurve();
      /// <summary>
      /// Make curve invisible
      /// </summary>
      public abstract void RemoveCurve();

      /// <summary>
      /// Gets whether the textmarker(label) is visible
      /// </summary>
      public virtual bool CurveTextMarkerVisible
         {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return false; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { return; }
         }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual void MakeCurveLabelsMovable(bool action)
         {
         // A stored label position greater than zero on either axis means the user placed the
         // label before. That position is restored and automatic placement is switched off while
         // moving is allowed.
         if (TestData.LabelCoordinates.X > 0 || TestData.LabelCoordinates.Y > 0)
            {//alte Position setzen
            // This compares the exact type, so subclasses of LineCurve or BarCurve get no handling
            // here.
            if (curve.GetType() == typeof(LineCurve))
               {
               ((LineCurve)curve).CurveTextMarker.AutoMarkerPosition = !action;
               ((LineCurve)curve).CurveTextMarker.AutoMarkerStartPosition = !action;

               ((LineCurve)curve).CurveTextMarker.Position = new XYPoint(TestData.LabelCoordinates.X, TestData.LabelCoordinates.Y);
              
               ((LineCurve)curve).CurveTextMarker.XPositionMoveable = action;
               ((LineCurve)curve).CurveTextMarker.YPositionMoveable = action;
               // The return keeps the BarCurve branch from running on a LineCurve.
               return;
               }
            if (curve.GetType() == typeof(BarCurve))
               {
               ((BarCurve)curve).CurveTextMarker.AutoMarkerPosition = !action;
               ((BarCurve)curve).CurveTextMarker.AutoMarkerStartPosition = !action;
               ((BarCurve)curve).CurveTextMarker.Position = new XYPoint(TestData.LabelCoordinates.X, TestData.LabelCoordinates.Y);
               ((BarCurve)curve).CurveTextMarker.XPositionMoveable = action;
               ((BarCurve)curve).CurveTextMarker.YPositionMoveable = action; 
        
               return;
               }             
            }
         else
            {
            // With no stored position the label keeps its automatic placement, and only its
            // movability changes.
            if (curve.GetType() == typeof(LineCurve))
               {
               ///move to clicked position
               ((LineCurve)curve).CurveTextMarker.XPositionMoveable = action;
               ((LineCurve)curve).CurveTextMarker.YPositionMoveable = action;
               return;
               }
            if (curve.GetType() == typeof(BarCurve))
               {
              
               ((BarCurve)curve).CurveTextMarker.XPositionMoveable = action;
               ((BarCurve)curve).CurveTextMarker.YPositionMoveable = action;
               }
            }
         }
      /// <summary>
      /// Gets whether the textmarker is highlighted
      /// </summary>
      public virtual Curve HighlightedCurve
         {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
            {
            if (curve.GetType() == typeof(LineCurve))
               {
               // Only line curves report highlighting. A bar curve or an unmarked label returns
               // null.
               return (((LineCurve)curve).CurveTextMarker.Marked) ? curve : null;				
               }
            else
               return null;
            }
         }
      /// <summary>
      /// Highlighting for behind the scene curves/ like perceptive effect
      /// </summary>
      /// <param name="curve"></param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual void HighlightAdditionalCurve(Curve curve, bool highlight)
         {

         }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual void SetCurveLabelValueToTestData(CurveTextMarker marker, XYPoint point)
         {
         if (curve.GetType() == typeof(LineCurve))
            {
            // Other tests' markers are passed in as well, so only the label that belongs to this
            // curve writes its position back to the test data.
            if (((LineCurve)curve).CurveTextMarker == marker)
               {
               // A position stored here makes MakeCurveLabelsMovable restore it the next time it
               // is called.
               testData.LabelCoordinates = point;
               }
            }
         else
            {
            if (curve.GetType() == typeof(BarCurve))
               {
               if (((BarCurve)curve).CurveTextMarker == marker)
                  {
                  testData.LabelCoordinates = point;
                  }
               }
            }
         }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual string GetToolTipForCurve(CurveTextMarker marker)
         {
         if (curve.GetType() == typeof(LineCurve))
            {
            if (((LineCurve)curve).CurveTextMarker == marker)
               {
               // The test's curve description is the tooltip text, shown only for this curve's own
               // marker.
               return this.testData.CurveDescription;
               }
            }
         else
            {
            if (curve.GetType() == typeof(BarCurve))
               {
               if (((BarCurve)curve).CurveTextMarker == marker)
                  {
                  return this.testData.CurveDescription;
                  }
               }
            }
         // Null means the marker belongs to another curve or the curve type is not handled.
         return null; //no tooltip
         }
      /// <summary>
      /// Links graphs curve to the data measured
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void AttatchTestDataCurveToGraph()
         {
         // Both objects are required before the curve and the data can be linked. Each missing one
         // raises its own localized message.
         if (testData == null)
            {
            throw new InvalidOperationException(FontResources.StringTable.GetText(5032));
            }
         if (curve == null)
            {
            throw new InvalidOperationException(FontResources.StringTable.GetText(5100));
            }
         // After this the curve draws straight from the test's measurement list.
         curve.DataList = testData.MeasurementData;
         }

      /// <summary>
      /// returns the index of the given value</summary>
      /// <param name="wert">value to search</param>
      /// <returns>index of wert or -1 if error occured</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private int FindIndexOfFrequency(int wert)
         {
         // The limit of 401 is the length of the preferred-frequency table. Only an exact match on
         // a whole frequency is found.
         for (int i = 0; i < 401; i++)
            {
            if (mPreferredFrequencies[i] == wert)
               return i;
            }
         return -1;
         }
      /// <summary>
      /// This method iterates through all the needed frequency lines and adds mark lines to the graph.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected void AddFrequencyLines()
         {
         // Each group of test types keeps its reference frequencies in a different settings class,
         // so the cast must match the type. Types not listed get no grid lines.
         switch (testData.Settings.TestType)
            {                                                    // Frequency lines for HITTestTypes 
            case HITTestTypes.SpeechTest:
            case HITTestTypes.PureToneAudiometry:
            case HITTestTypes.UncomfortableLoudnessLevels:
            case HITTestTypes.FrequencyResponse:
            case HITTestTypes.FullOnGain:
            case HITTestTypes.OutputSoundPressureLevel90:
            case HITTestTypes.HarmonicDistortion:
            case HITTestTypes.IntermodulationDistortion:
               // One grid line is drawn for each reference frequency, and RemoveFrequencyLines
               // removes them again by the same values.
               foreach (int i in ((TestSetupCommon)testData.Settings).ReferenceFrequencies.Frequency)
                  { // Common
                  curve.CoordinateSystem.XAxis.AddGridLines(LineStyle.Default, new double[] { i });
                  }
               break;
            case HITTestTypes.EquivalentInputNoise:
               foreach (int i in ((TestSetupEquivalentInputNoise)testData.Settings).ReferenceFrequencies.Frequency)
                  { // EquivalentInputNoise
                  curve.CoordinateSystem.XAxis.AddGridLines(LineStyle.Default, new double[] { i });
                  }
               break;
            case HITTestTypes.ReferenceTestGain:
               foreach (int i in ((TestSetupTestGain)testData.Settings).ReferenceFrequencies.Frequency)
                  { // TestGain
                  curve.CoordinateSystem.XAxis.AddGridLines(LineStyle.Default, new double[] { i });
                  }
               break;
            default:
               break;
            }
         }
      /// <summary>
      /// This method iterates through all the needed frequency lines and removes mark lines from the graph.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected void RemoveFrequencyLines()
         {
         // The switch must match AddFrequencyLines case for case, or lines added for a test type
         // will never be cleared.
         switch (testData.Settings.TestType)
            {                                                    // Frequency lines for HITTestTypes 
            case HITTestTypes.SpeechTest:
            case HITTestTypes.PureToneAudiometry:
            case HITTestTypes.UncomfortableLoudnessLevels:
            case HITTestTypes.FrequencyResponse:
            case HITTestTypes.FullOnGain:
            case HITTestTypes.OutputSoundPressureLevel90:
            case HITTestTypes.HarmonicDistortion:
            case HITTestTypes.IntermodulationDistortion:
               foreach (int i in ((TestSetupCommon)testData.Settings).ReferenceFrequencies.Frequency)
                  { // Common                        
                  curve.CoordinateSystem.XAxis.ClearGridLine(i);
                  }
               break;
            case HITTestTypes.EquivalentInputNoise:
               foreach (int i in ((TestSetupEquivalentInputNoise)testData.Settings).ReferenceFrequencies.Frequency)
                  { // EquivalentInputNoise
                  curve.CoordinateSystem.XAxis.ClearGridLine(i);
                  }
               break;
            case HITTestTypes.ReferenceTestGain:
               foreach (int i in ((TestSetupTestGain)testData.Settings).ReferenceFrequencies.Frequency)
                  { // TestGain
                  curve.CoordinateSystem.XAxis.ClearGridLine(i);
                  }
               break;
            default:
               break;
            }
         }

      /// <summary>
      /// Methode not used yet.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected virtual void SmoothData(int smoothingfactor, List<XYPoint> data, ref List<XYPoint> newdata)
         {
         // An empty input gives an empty output, so neither method ever reads data[0].
         if (data.Count < 1)             //leere Liste gleich leere neue Liste
            {
            newdata.Clear();
            return;
            }

         List<double> newY = new List<double>();
         List<double> newX = new List<double>();
         int xstart = -191;
         int xende = 214;
         int ivalue = -160;

         newdata.Clear();

         // A factor outside 1 to 10 passes the data through unchanged.
         if ((smoothingfactor < 1) || (smoothingfactor > 10))
            {
            foreach (XYPoint p in data)
               {
               newdata.Add(p);
               }
            return;
            }
         double firstdatavalue = data[0].X;
         int firstdatafrequency = FindIndexOfFrequency(System.Convert.ToInt32(data[0].X));
         int lastdatafrequency = FindIndexOfFrequency(System.Convert.ToInt32(data[data.Count - 1].X));
         // Both smoothing window edges are read from the preferred-frequency table, so the first
         // and last measured X values must be exact table entries. If they are not,
         // FindIndexOfFrequency returns -1, and the lookups here and below go out of range.
         int highestfrequency = System.Convert.ToInt32(mPreferredFrequencies[lastdatafrequency + smoothingfactor]); //lastdatafrequency + smoothingfactor= Index des Wertes mit der Frequenz (lastdatafrequency + smoothingfactor)
         // The lower edge sits smoothingfactor+1 table steps below the first measured frequency.
         // Every interpolated value is stored at offset (frequency - lowestfrequency), so this
         // value is the zero point of interpolatedvalues.
         int lowestfrequency = System.Convert.ToInt32(mPreferredFrequencies[firstdatafrequency - smoothingfactor - 1]);
         // This holds one slot per whole hertz from lowestfrequency up to, but not including,
         // highestfrequency. For example, 500 to 560 gives 60 slots.
         double[] interpolatedvalues = new double[highestfrequency - lowestfrequency];
         double calculatetoindex = 0;
         //interpolieren der Messwerte auf ganzen Frequenzen. Linear-Interpolation
         int convertedvalueindex = 0; //index des neuen Wertes
         // These read the first two data points, so this path assumes the list holds at least two
         // points. The empty list was handled above.
         double prevY = data[convertedvalueindex].Y; //index des alten Wertes
         double nextY = data[convertedvalueindex + 1].Y; //index des alten Wertes + 1
         double prevX = data[convertedvalueindex].X;
         double nextX = data[convertedvalueindex + 1].X;

         //erste Frequenzindize berechnen bis "Frequenz größer Y gegebene Frequenz (MeasuredIntenstities)"
         //alle weiteren Intensitäten werden um eins hochgestuft
         for (int i = 0; i < highestfrequency - lowestfrequency; i++) //alle Intensitäten im Wertebereich
            {
            // Once the last measured point has been passed, the curve is held flat at its final Y
            // value rather than extrapolated.
            if (convertedvalueindex + 1 >= data.Count)
               {
               interpolatedvalues[i] = data[data.Count - 1].Y;
               }
            else
               {
               // This is linear interpolation between the two measured points around the current
               // whole frequency. For example, with prev (500, 10) and next (600, 20), frequency
               // 550 gives 15.
               interpolatedvalues[i] = ((nextY - prevY) * ((lowestfrequency + i) - prevX) / (nextX - prevX)) + prevY; //alle Messwerteb zwischen 32 und 63 Hz 
               }
            // The next pair of measured points is only moved to once the current frequency reaches
            // nextX. calculatetoindex records the last whole frequency covered before that point,
            // and the output loop below uses it as its stop limit.
            if ((convertedvalueindex + 1 < data.Count) && (lowestfrequency + i >= nextX)) //wenn eine Messfrequenz erreicht wird
               {
               ++convertedvalueindex; //dann wird der Index hochgestuft
               calculatetoindex = (lowestfrequency + i) - 1;
               prevY = nextY;
               prevX = nextX;
               if (convertedvalueindex + 1 < data.Count) 	//Wenn das Maximum der Messwertliste noch nicht erreicht ist
                  {
                  nextY = data[convertedvalueindex + 1].Y;
                  nextX = data[convertedvalueindex + 1].X;
                  }
               }
            }
         // summlinear and divcount form a running window. Each output point removes the slots that
         // leave the window and adds the slots that enter it, so nothing is summed twice.
         double summlinear = 0;
         int divcount = 0;
         int yvaluecount = 0;
         //fülle den gesamten Frequenzwertebereich mit diesen Werten

         //summiere ab dem Index der ersten Messfrequenz, hier die Frequenzindizes für die berechneten Messwerte
         for (int k = System.Convert.ToInt32(mPreferredFrequencies[firstdatafrequency - smoothingfactor - 1]); k < System.Convert.ToInt32(mPreferredFrequencies[firstdatafrequency + smoothingfactor - 1]); k++)
            {
            summlinear = summlinear + interpolatedvalues[k - lowestfrequency];
            divcount++;
            }
         //Index um die Datensätze bis zum Ende des Grafikbereiches weiterzuschieben
         for (int i = firstdatafrequency; i <= lastdatafrequency; i++)
            {//Normalfall
            // This drops the whole hertz slots between table entries i-s-1 and i-s, which are the
            // lowest part of the previous window. Because table steps are uneven, the window width
            // in hertz changes along the axis.
            int mean = System.Convert.ToInt32(mPreferredFrequencies[i - smoothingfactor - 1]) - lowestfrequency;
            int meawn = System.Convert.ToInt32(mPreferredFrequencies[i - smoothingfactor]) - lowestfrequency;
            for (int k = mean; k < meawn; k++)
               {
               summlinear = summlinear - interpolatedvalues[k];
               divcount--;
               }

            // This adds the slots between table entries i+s-1 and i+s. The window therefore always
            // spans the same number of table steps around entry i.
            mean = System.Convert.ToInt32(mPreferredFrequencies[i + smoothingfactor - 1]) - lowestfrequency;
            meawn = System.Convert.ToInt32(mPreferredFrequencies[i + smoothingfactor]) - lowestfrequency;
            for (int k = mean; k < meawn; k++)
               {
               summlinear = summlinear + interpolatedvalues[k];
               divcount++;
               }
            // divcount counts whole hertz slots, not table entries, so this is an equally weighted
            // mean over every hertz in the window.
            newY.Add(summlinear/divcount);
            }

         //Frequenzindizes die im Grafikbereich angezeigt werden
         yvaluecount = 0;
         //always fill the newdata list with allpossible frequencies for this test. 
         //Necessary for datachart.
         for (int i = ivalue; i <= xende; i++)
            {
            if (newX.Count <= yvaluecount)
               newX.Add(0.0);
            // The output X values walk the preferred-frequency table from offset ivalue-1-xstart
            // onward, which is table index 30. The length check keeps that walk inside the table.
            if (mPreferredFrequencies.Length > (i - 1 - xstart))
               {
               newX[yvaluecount] = mPreferredFrequencies[i - 1 - xstart];
               }

            // Output stops at the first X above calculatetoindex, and the pairs gathered so far
            // are written out. The return skips the final copy loop, so points are never added
            // twice.
            if (newX[yvaluecount] > calculatetoindex)
               {
               for (int j = 0; j < newX.Count; j++)
                  {
                  newdata.Add(new XYPoint(newX[j], newY[j]));
                  }
               return;
               }
            // yvaluecount only advances once the table frequency reaches the first measured X.
            // Until then the same slot in newX is overwritten, so the output begins at the first
            // measured frequency.
            if ((mPreferredFrequencies.Length > (i - 1 - xstart)) && (mPreferredFrequencies[i - 1 - xstart] >= firstdatavalue))
               yvaluecount++;
            }
            for (int j = 0; j < newX.Count; j++)
            {
               newdata.Add(new XYPoint(newX[j], newY[j]));
            }
         }
      /// <summary>
      /// Methode not used yet.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected void SmoothDataIntensity(int smoothingfactor, List<XYPoint> data, ref List<XYPoint> newdata)
         {
         if (data.Count < 1)             //leere Liste gleich leere neue Liste
            {
            newdata.Clear();
            return;
            }

         List<double> newY = new List<double>();
         List<double> newX = new List<double>();
         int xstart = -191;
         int xende = 214;
         int ivalue = -160;

         newdata.Clear();
         if ((smoothingfactor < 1) || (smoothingfactor > 10) || (data.Count < 2))
            {
            foreach (XYPoint p in data)
               {
               newdata.Add(p);
               }
            return;
            }
         double firstdatavalue = data[0].X;
         // Unlike SmoothData, this variant treats X values as plain whole numbers. The window is
         // smoothingfactor units on each side, with no table lookup.
         int firstdatafrequency = System.Convert.ToInt32(data[0].X);   //Startwert
         int lastdatafrequency = System.Convert.ToInt32(data[data.Count - 1].X); //Endwert
         int highestfrequency = System.Convert.ToInt32(lastdatafrequency + smoothingfactor);   //Startwert + 011
         // The extra -1 on the lower edge matches SmoothData, so the first window starts one unit
         // below the first data point minus the factor.
         int lowestfrequency = System.Convert.ToInt32(firstdatafrequency-smoothingfactor-1);    //Endwert + 011
         // The +1 makes highestfrequency itself a valid slot, unlike the exclusive upper edge in
         // SmoothData.
         double[] interpolatedvalues = new double[highestfrequency - lowestfrequency + 1];
         double calculatetoindex = 0;
         //interpolieren der Messwerte auf ganzen Frequenzen. Linear-Interpolation
         int convertedvalueindex = 0; //index des neuen Wertes
         double prevY = data[convertedvalueindex].Y; //index des alten Wertes
         double nextY = data[convertedvalueindex + 1].Y; //index des alten Wertes + 1
         double prevX = data[convertedvalueindex].X;
         double nextX = data[convertedvalueindex + 1].X;
         //erste Frequenzindize berechnen bis "Frequenz größer Y gegebene Frequenz (MeasuredIntenstities)"
         //alle weiteren Intensitäten werden um eins hochgestuft
         for (int i = 0; i <= highestfrequency - lowestfrequency; i++) //alle Intensitäten im Wertebereich
            {
            if (convertedvalueindex + 1 >= data.Count)
               {
               interpolatedvalues[i] = data[data.Count - 1].Y;
               }
            else
               {
               interpolatedvalues[i] = ((nextY - prevY) * ((lowestfrequency + i) - prevX) / (nextX - prevX)) + prevY; //alle Messwerteb zwischen 32 und 63 Hz 
               }
            while ((convertedvalueindex + 1 < data.Count) && (lowestfrequency + i >= nextX)) //wenn eine Messfrequenz erreicht wird
               {
               ++convertedvalueindex; //dann wird der Index hochgestuft
               calculatetoindex = (lowestfrequency + i) - 1;
               prevY = nextY;
               prevX = nextX;
               if (convertedvalueindex + 1 < data.Count) 	//Wenn das Maximum der Messwertliste noch nicht erreicht ist
                  {
                  nextY = data[convertedvalueindex + 1].Y;
                  nextX = data[convertedvalueindex + 1].X;
                  }
               }
            }
         
         double summlinear = 0;
         int divcount = 0;
         int yvaluecount = 0;
        
         //fülle den gesamten Frequenzwertebereich mit diesen Werten
         //summiere ab dem Index der ersten Messfrequenz, hier die Frequenzindizes für die berechneten Messwerte
         for (int k = firstdatafrequency-smoothingfactor-1; k < firstdatafrequency + smoothingfactor; k++)
            {
            summlinear += interpolatedvalues[k - lowestfrequency];
            divcount++;   //alle 113 Werte werden berücksichtigt
            }
         //Index um die Datensätze bis zum Ende des Grafikbereiches weiterzuschieben
         for (int i = firstdatafrequency; i <= lastdatafrequency; i++)
            {//Normalfall
            // Each step takes out the single slot at i-s-1 and adds the single slot at i+s, so the
            // window keeps a constant width of 2s+1.
            int mean = System.Convert.ToInt32(i - smoothingfactor - 1) - lowestfrequency;
            int meawn = System.Convert.ToInt32(i - smoothingfactor) - lowestfrequency;
            for (int k = mean; k < meawn; k++)
               {
               summlinear -= interpolatedvalues[k];
               divcount--;
               }

            mean = System.Convert.ToInt32(i + smoothingfactor ) - lowestfrequency;
            meawn = System.Convert.ToInt32(i + smoothingfactor +1 ) - lowestfrequency;
            for (int k = mean; k < meawn; k++)
               {
               summlinear += interpolatedvalues[k];
               divcount++;
               }
            newY.Add(summlinear / divcount);
            }
         
         //Intensitätswert der im Grafikbereich angezeigt werden
         yvaluecount = 0;
         //always fill the newdata list with allpossible frequencies for this test. 
         //Necessary for datachart.
         for (int i = ivalue; i <= xende; i++)
            {

               if (newX.Count <= yvaluecount)
                  newX.Add(0.0);
 
               // The output X values are the integers from ivalue-1-xstart onward, that is, 30
               // upward, instead of table entries.
               newX[yvaluecount] =(i-1)-xstart;

               if (newX[yvaluecount] > calculatetoindex)
                  {
                  for (int j = 0; j < newX.Count; j++)
                     {
                     newdata.Add(new XYPoint(newX[j], newY[j]));
                     }
                  return;
                  }
              
               // The slot is reused until X reaches the first measured value, as in SmoothData.
               if ((i - 1 - xstart >= firstdatavalue) )
                  yvaluecount++;
            }
         for (int j = 0; j < newX.Count; j++)
            {
            newdata.Add(new XYPoint(newX[j], newY[j]));
            }
         }

      /// <summary>
      /// This Method updates the color of the curve 
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void UpdateColor()
         {
         // An overlay curve is always drawn gray, whatever colour is stored in the test data.
         if (testData.ColorAsOverlay)
            {
            curve.Color = System.Drawing.Color.Gray;
            }
         else
               curve.Color = System.Drawing.Color.FromArgb(testData.CurveColor);
         }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual void DettachPercentiles()
         {
         //do nothing
         }
      }
   }
