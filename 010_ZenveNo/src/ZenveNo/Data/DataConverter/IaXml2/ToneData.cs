/*
 * Holds one pure-tone audiogram measurement. It keeps the measurement's settings (ear, condition,
 * conduction, sub-measurement, signal and masking signal types, presentation type) and a ToneCurve
 * of TonePoint thresholds. AddThreshold merges a threshold into the point already at that
 * frequency, or inserts it and re-sorts. DeleteThreshold clears one intensity and drops the point
 * once both are gone. SaveData and LoadData write and read the points as XML, with numbers in
 * en-US form on both sides, and Clone copies the curve point by point.
 */
using System;
using System.Xml;
using System.Globalization;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.XmlTools;


namespace ZenveNo.Data.DataConverter.IaXml2
{
    /// <summary>
    /// Lookups scan in list order and take the first point whose frequency equals the argument
    /// exactly.
    /// </summary>
    public class ToneCurve : System.Collections.Generic.List<TonePoint>
    {
        /// <summary>
        /// Gives the matching point's masked intensity if it has one, else its unmasked intensity.
        /// A missing frequency returns double.MinValue, while a point with no threshold returns
        /// int.MinValue, so the two cases give different results.
        /// </summary>
        public double GetIntensity(double frequency)
        {
            foreach (TonePoint tp in this)
            {
                if (tp.Frequency == frequency)
                {
                    return tp.GetMostValuableIntensity();
                }
            }
            return double.MinValue;
        }

        public TonePoint GetTonePoint(double frequency)
        {
            foreach (TonePoint tp in this)
            {
                if (tp.Frequency == frequency)
                {
                    return tp;
                }
            }
            return null;
        }
    }

    public class ToneData : TestData, IComparable, ICloneable
    {
        protected EarSide earside;
        protected THCondidtion condition;
        protected ConductionTypes conduction;
        protected SubMeasurementTypes measurementtype;

        private InputTypes signaltype;
        private InputTypes signaltypemask;

        protected PulseType presentationType;

        ToneCurve curve;


        /// <summary>
        /// The -1 casts and MIXED are overwritten at once for the four settings passed in.
        /// signaltype and signaltypemask stay at -1, presentationType stays at CONST until set or
        /// loaded, and the curve starts empty.
        /// </summary>
        public ToneData(EarSide side, THCondidtion condition, ConductionTypes conduction, SubMeasurementTypes measurementtype, bool ReadOnly)
            : base(ReadOnly)
        {
            //inicializacia z konstruktora objektu
            earside = (EarSide) (-1);
            this.condition = (THCondidtion) (-1);
            this.conduction = ConductionTypes.MIXED;
            this.measurementtype = (SubMeasurementTypes) (-1);
            signaltype = (InputTypes) (-1);
            signaltypemask = (InputTypes) (-1);
            presentationType = PulseType.CONST;

            curve = new ToneCurve();

            earside = side;
            this.condition = condition;
            this.conduction = conduction;
            this.measurementtype = measurementtype;
        }

        public EarSide Earside
        {
            get
            {
                return earside;
            }
            set
            {
                earside = value;
            }
        }

        public ConductionTypes Conduction
        {
            get
            {
                return conduction;
            }
        }

        public SubMeasurementTypes Measurementtype
        {
            get
            {
                return measurementtype;
            }
        }

        public THCondidtion Condition
        {
            get
            {
                return condition;
            }
        }

        public ToneCurve Curve
        {
            get
            {
                return curve;
            }
            set
            {
                curve = value;
            }
        }

        public InputTypes SignalTypeMasking
        {
            get
            {
                return signaltypemask;
            }
            set
            {
                signaltypemask = value;
            }
        }

        public InputTypes SignalType
        {
            get
            {
                return signaltype;
            }
            set
            {
                signaltype = value;
            }
        }

        public override TestType TestType
        {
            get { return (TestType) AudiometryGeneralType.TONE; }
        }

        /// <summary>
        /// toFind is overwritten on every pass, so on no match it is reset to null and -1 is
        /// returned.
        /// </summary>
        private int GetTonePoint(TonePoint threshold, ref TonePoint toFind)
        {
            for (int i = 0; i < curve.Count; i++)
            {
                toFind = curve[i];
                if (toFind.Frequency == threshold.Frequency)
                {
                    return i;
                }
            }
            toFind = null;
            return -1;
        }

        /// <summary>
        /// A threshold whose masking level is not int.MinValue overwrites the existing point's
        /// masked intensity, masking level and status; otherwise it overwrites the unmasked
        /// intensity and status. Comment and transducer stay. Example: a 1000 Hz point with UT 20
        /// plus TonePoint(1000, 35, 50, s, t) ends with MT 35, mask 50 and UT 20. A new frequency
        /// is appended as the same object, and the list is re-sorted by frequency.
        /// </summary>
        public void AddThreshold(TonePoint threshold)
        {
            TonePoint tp = null;
            GetTonePoint(threshold, ref tp);

            if (tp != null)
            {
                if (threshold.IntensityMTMasked != int.MinValue)
                {
                    tp.IntensityMT = threshold.IntensityMT;
                    tp.IntensityMTMasked = threshold.IntensityMTMasked;
                    tp.StatusMT = threshold.StatusMT;
                }
                else
                {
                    tp.IntensityUT = threshold.IntensityUT;
                    tp.StatusUT = threshold.StatusUT;
                }
            }
            else
            {
                curve.Add(threshold);
                curve.Sort();
            }
        }

        /// <summary>
        /// Acts on the first point at frequency. Each of MT and UT that equals intensity is reset
        /// to int.MinValue, and the point is removed once both are. Returns true whenever the
        /// frequency exists, even if no intensity matched. Example: at 1000 Hz with MT 35 and UT
        /// 20, deleting (1000, 20) keeps the point, then (1000, 35) removes it. The masking level
        /// is not reset.
        /// </summary>
        public bool DeleteThreshold(double frequency, double intensity)
        {
            bool success = false;

            for (int i = 0; i < curve.Count; i++)
            {
                TonePoint tp = curve[i];
                if (tp.Frequency == frequency)
                {
                    if (tp.IntensityMT == intensity)
                    {
                        tp.IntensityMT = int.MinValue;
                    }
                    if (tp.IntensityUT == intensity)
                    {
                        tp.IntensityUT = int.MinValue;
                    }

                    if ((tp.IntensityMT == int.MinValue) && (tp.IntensityUT == int.MinValue))
                    {
                        curve.RemoveAt(i);
                    }
                    success = true;
                    // Leaving at once also keeps RemoveAt from shifting items under the loop
                    // index.
                    break;
                }
            }

            return success;
        }

        /// <summary>
        /// The int is widened to double, so only whole-number frequencies can match.
        /// </summary>
        public TonePoint FindThreshold(int frequency)
        {
            for (int i=0; i< curve.Count; i++)
            {
                if (frequency == curve[i].Frequency)
                {
                    return curve[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Finds a point by either plotted threshold: X must equal the frequency and Y its masked
        /// or unmasked intensity.
        /// </summary>
        public TonePoint FindThreshold(XYPoint FrequencyIntensity)
        {
            for (int i = 0; i < curve.Count; i++)
            {
                if (FrequencyIntensity.X == curve[i].Frequency)
                {
                    if ((FrequencyIntensity.Y == curve[i].IntensityMT) || (FrequencyIntensity.Y == curve[i].IntensityUT))
                    {
                        return curve[i];
                    }
                }
            }
            return null;
        }

        public TonePoint FindThreshold(double frequency, double intensity)
        {
            XYPoint frequencyIntensity = new XYPoint(frequency, intensity);
            return FindThreshold(frequencyIntensity);
        }

        /// <summary>
        /// Reads SignalType, SignalTypeMask and PresentationType as direct children of
        /// measuredElement; the other four settings come from the constructor. In SaveData's output
        /// these children sit under PureToneAudiometry, not under the element SaveData returns.
        /// </summary>
        public override void LoadData(XmlElement measuredElement)
        {
            CultureInfo enUS = new CultureInfo("en-US");

            // Enum.Parse takes names or numeric strings, so an unset -1 saved as "-1" reads back;
            // an unknown name throws ArgumentException.
            signaltype =
                (InputTypes)
                Enum.Parse(typeof(InputTypes), XmlHelper.SelectSingleNode(measuredElement, @"SignalType").InnerText);

            signaltypemask =
                (InputTypes)
                Enum.Parse(typeof(InputTypes), XmlHelper.SelectSingleNode(measuredElement, @"SignalTypeMask").InnerText);

            presentationType =
                (PulseType) Enum.Parse(typeof(PulseType), XmlHelper.SelectSingleNode(measuredElement,@"PresentationType").InnerText);

            //load curve
            XmlNodeList curveList = XmlHelper.SelectNodes(measuredElement,@"Curve/Point");
            // Points are appended in document order to the current curve, without sorting or
            // merging, so a repeated frequency gives two points.
            foreach (XmlNode curvePointNode in curveList)
            {
                TonePoint tp = new TonePoint();

                tp.Frequency =
                    Double.Parse(XmlHelper.SelectSingleNode((XmlElement) curvePointNode,@"Frequency").InnerText, enUS);
                // An absent value saved as int.MinValue reads back as -2147483648, the marker that
                // HasMaskedThreshold and HasUnmaskedThreshold test.
                tp.IntensityMT =
                    Double.Parse(XmlHelper.SelectSingleNode((XmlElement) curvePointNode,@"IntMT").InnerText, enUS);
                tp.IntensityMTMasked =
                    Double.Parse(XmlHelper.SelectSingleNode((XmlElement) curvePointNode,@"IntMTMask").InnerText, enUS);
                tp.StatusMT =
                    (ThresholdStatus)
                    Enum.Parse(typeof(ThresholdStatus), XmlHelper.SelectSingleNode((XmlElement) curvePointNode,@"StatusMT").InnerText);
                tp.IntensityUT =
                    Double.Parse(XmlHelper.SelectSingleNode((XmlElement) curvePointNode,@"IntUT").InnerText, enUS);
                tp.StatusUT =
                    (ThresholdStatus)
                    Enum.Parse(typeof(ThresholdStatus), XmlHelper.SelectSingleNode((XmlElement) curvePointNode,@"StatusUT").InnerText);
                tp.Comment = XmlHelper.SelectSingleNode((XmlElement) curvePointNode,@"Comment").InnerText;
                tp.Transducer = XmlHelper.SelectSingleNode((XmlElement) curvePointNode,@"Transducer").InnerText;

                curve.Add(tp);
            }
        }

        /// <summary>
        /// Adds a PureToneAudiometry child with every setting, plus one Point per curve entry in
        /// list order, and returns the passed-in parent. Enums without a matching member are
        /// written as numbers.
        /// </summary>
        public override XmlElement SaveData(XmlElement measuredElement)
        {
            CultureInfo enUS = new CultureInfo("en-US");

            XmlElement element = XmlHelper.AddElement(measuredElement,@"PureToneAudiometry");
            XmlHelper.AddElement(element,@"Earside",Earside.ToString());
            XmlHelper.AddElement(element,@"Condition",Condition.ToString());
            XmlHelper.AddElement(element,@"Conduction",Conduction.ToString());
            XmlHelper.AddElement(element,@"SubMeasurementType",Measurementtype.ToString());
            XmlHelper.AddElement(element,@"SignalType",signaltype.ToString());
            XmlHelper.AddElement(element,@"SignalTypeMask",signaltypemask.ToString());
            XmlHelper.AddElement(element,@"PresentationType",presentationType.ToString());

            //save curve
            foreach (TonePoint tp in curve)
            {
                // One Curve element holding every Point, the path LoadData reads (XmlHelper.AddElement
                // takes a single element name).
                XmlElement pointElement = XmlHelper.AddElement(XmlHelper.AutoGetElement(element,@"Curve"),@"Point");

                XmlHelper.AddElement(pointElement,@"Frequency",tp.Frequency.ToString(enUS));
                XmlHelper.AddElement(pointElement,@"IntMT",tp.IntensityMT.ToString(enUS));
                XmlHelper.AddElement(pointElement,@"IntMTMask",tp.IntensityMTMasked.ToString(enUS));
                XmlHelper.AddElement(pointElement,@"StatusMT",tp.StatusMT.ToString());
                XmlHelper.AddElement(pointElement,@"IntUT",tp.IntensityUT.ToString(enUS));
                XmlHelper.AddElement(pointElement,@"StatusUT",tp.StatusUT.ToString());
                XmlHelper.AddElement(pointElement,@"Comment",tp.Comment.ToString());
                // A null transducer becomes an empty element, which LoadData reads back as "".
                XmlHelper.AddElement(pointElement,@"Transducer",(tp.Transducer != null) ? tp.Transducer.ToString() : "");
            }

            return measuredElement;
        }

        #region IComparable Members

        /// <summary>
        /// Acts as an equality test on the seven settings: it returns 0 when all match, otherwise
        /// 1, and ignores the curves. A non-ToneData obj fails the cast with InvalidCastException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if ((Earside == ((ToneData) obj).Earside) &&
                (condition == ((ToneData) obj).condition) &&
                (conduction == ((ToneData) obj).conduction) &&
                (measurementtype == ((ToneData) obj).measurementtype) &&
                (signaltype == ((ToneData) obj).signaltype) &&
                (signaltypemask == ((ToneData) obj).signaltypemask) &&
                (presentationType == ((ToneData) obj).presentationType))
                return 0;

            return 1;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// After the field copy, the curve is rebuilt from TonePoint.Clone copies, so editing
        /// points on either object leaves the other unchanged.
        /// </summary>
        public object Clone()
        {
            ToneData td = MemberwiseClone() as ToneData;

            td.curve = new ToneCurve();
            foreach (TonePoint tp in curve)
            {
                td.curve.Add(tp.Clone() as TonePoint);
            }

            return td;
        }

        #endregion

        /// <summary>
        /// The same copy with the base readOnly flag cleared, while the source keeps its own flag.
        /// </summary>
        internal ToneData CloneEditable()
        {
            ToneData td = this.Clone() as ToneData;
            td.readOnly = false;
            return td;
        }
    }
}
