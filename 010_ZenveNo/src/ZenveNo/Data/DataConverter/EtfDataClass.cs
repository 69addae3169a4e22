using System;
using System.Xml;
using ZenveNo.XmlTools;

namespace ZenveNo.Data.DataConverter
{
    /// <summary>
    /// A single ETF point
    /// </summary>
    public class Etf1Point
    {
        /// <summary>
        /// The compliance is in mm3
        /// </summary>
        public int Compliance;
        /// <summary>
        /// The pressure in daPa
        /// </summary>
        public int Pressure;

        /// <summary>
        /// Constructor of the ETF1 point
        /// </summary>
        /// <param name="pressure">The pressure in daPa</param>
        /// <param name="com">The compliance in mm3</param>
        public Etf1Point(int pressure, int com)
        {
            Compliance = com;
            Pressure = pressure;
        }
    }

    /// <summary>
    /// This class stores a single ETF data set
    /// </summary>
    public class Etf1Data
    {
        /// <summary>
        /// The ear; 0 - left, 1 - right
        /// </summary>
        public int Ear;
        /// <summary>
        /// The actual volume in mm3
        /// </summary>
        public int Volume;
        /// <summary>
        /// The actual pressure in daPa
        /// </summary>
        public int Pressure1;
        /// <summary>
        /// The actual pressure in daPa
        /// </summary>
        public int Pressure2;
        /// <summary>
        /// The actual pressure in daPa
        /// </summary>
        public int Pressure3;
        /// <summary>
        /// The actual start pressure in daPa
        /// </summary>
        public int startPressure;
        /// <summary>
        /// The actual end pressure in daPa
        /// </summary>
        public int stopPressure;
        /// <summary>
        /// The pump speed
        /// </summary>
        public int PumpSpeed;
        /// <summary>
        /// The actual decay level in %
        /// </summary>
        public int DecayLevel;
        /// <summary>
        /// Curve 1
        /// </summary>
        public System.Collections.Generic.List<Etf1Point> Curve1;
        /// <summary>
        /// Curve 2
        /// </summary>
        public System.Collections.Generic.List<Etf1Point> Curve2;
        /// <summary>
        /// Curve 3
        /// </summary>
        public System.Collections.Generic.List<Etf1Point> Curve3;

        /// <summary>
        /// Constructor of the ETF1 measurement
        /// </summary>
        public Etf1Data() {
            Curve1 = new System.Collections.Generic.List<Etf1Point>();
            Curve2 = new System.Collections.Generic.List<Etf1Point>();
            Curve3 = new System.Collections.Generic.List<Etf1Point>();
        }

        /// <summary>
        /// Saves the ETF1 data into an XML
        /// </summary>
        /// <param name="parent">Parent to which to attach</param>
        /// <param name="index">Index of the data set</param>
        public void SaveToXML(XmlElement parent, int index) {
            // Any Ear value other than 0 is written as "RE".
            string side = "RE";
            if (Ear == 0) {
                side = "LE";
            }
            System.Collections.Generic.List<Etf1Point> aux = null;
            string pressureText = "";
            // The index chooses the curve and its pressure: 1 gives Curve1 and Pressure1, 2 gives
            // Curve2 and Pressure2, and any other value gives Curve3 and Pressure3. The local
            // pressureText carries that pressure into the Pressure element.
            if (index == 1) {
                aux = Curve1;
                pressureText = this.Pressure1.ToString();
            }
            else if (index == 2) {
                aux = Curve2;
                pressureText = this.Pressure2.ToString();
            } else {
                aux = Curve3;
                pressureText = this.Pressure3.ToString();
            }

            XmlHelper.AddElement(parent, "Side", side);
            XmlHelper.AddElement(parent, "_unit_Volume", "_unit_Volume");
            // Volume is held in mm3 and written divided by 1000 (cm3, ml). For example, 1250
            // becomes 1.25.
            XmlHelper.AddElement(parent, "Volume", IAConvert.GetString(Volume / 1000.0, 4));
            XmlHelper.AddElement(parent, "Pressure", pressureText);
			XmlHelper.AddElement(parent, "_unit_PumpSpeed", "_unit_PumpSpeed");
			// PumpSpeed, DecayLevel and TestSignal are fixed values here; the fields of this
			// object are not used for them.
			XmlHelper.AddElement(parent, "PumpSpeed", "20.0");
			XmlHelper.AddElement(parent, "_unit_DecayLevel", "_unit_DecayLevel");
			XmlHelper.AddElement(parent, "DecayLevel", "-3.0");
			XmlHelper.AddElement(parent, "_unit_TestSignal", "_unit_TestSignal");
			XmlHelper.AddElement(parent, "TestSignal", IAConvert.GetString(1.0, 2));
			
			XmlElement parent2 = XmlHelper.AddElement(parent, "ProbeAdmittance");

            XmlElement parent3 = XmlHelper.AddElement(parent2, "Curve");
            // Written as an empty element; no probe admittance points are filled in.
            XmlHelper.AddElement(parent3, "NumberOfPoints");
            
			XmlElement parent4 = XmlHelper.AddElement(parent, "ETFCurve");
			foreach (Etf1Point etfP in aux) {
                XmlElement parent5 = XmlHelper.AddElement(parent4, "SingleEtfPoint");
                // XmlConvert gives culture-invariant text, so decimals always use a dot.
                XmlHelper.AddElement(parent5, "Pressure", System.Xml.XmlConvert.ToString(etfP.Pressure));
                // Compliance in mm3 is divided by 1000.0 to get a double in cm3. For example, 850
                // becomes 0.85.
                XmlHelper.AddElement(parent5, "Volume", System.Xml.XmlConvert.ToString(etfP.Compliance / 1000.0));
                XmlHelper.AddElement(parent5, "Status", "OK");
            }
        }
    }

    /// <summary>
    /// Class with a set of ETF data sets
    /// </summary>
    public class Etf1DataSet
    {
        /// <summary>
        /// The actual data set
        /// </summary>
        private System.Collections.Generic.List<Etf1Data> etf1data;

        /// <summary>
        /// Constructor of the class
        /// </summary>
        public Etf1DataSet()
        {
            etf1data = new System.Collections.Generic.List<Etf1Data>();
        }

        /// <summary>
        /// Return a new single ETF data object
        /// </summary>
        /// <returns>Adds a measurement to the list</returns>
        public Etf1Data AddEtf1Measurement() {
            Etf1Data o = new Etf1Data();
            etf1data.Add(o);
            return o;
        }

        /// <summary>
        /// Clears the list
        /// </summary>
        public void Clear() {
            etf1data.Clear();
        }

        /// <summary>
        /// Returns the size of the data set
        /// </summary>
        /// <returns>Size of the data set</returns>
        public int Count() {
            return etf1data.Count;
        }

        /// <summary>
        /// Returns a data set
        /// </summary>
        /// <param name="index">Index in the list</param>
        /// <returns>Return a single measurement</returns>
        public Etf1Data GetMeasurement(int index) {
            // An out-of-range index returns null here, unlike DecayDataSet, which throws.
            if (index >= 0 && index < etf1data.Count) {
                return etf1data[index];
            }
            return null;
        }

        /// <summary>
        /// Verifies if the dataset has valid data
        /// </summary>
        /// <returns>If it has data</returns>
        public bool HasData() {
            foreach (Etf1Data o in etf1data) {
                // Only Curve1 is checked; a set whose points are all in Curve2 or Curve3 counts as
                // empty.
                if (o.Curve1.Count > 0) {
                    return true;                    
                }
            }
            return false;
        }

        /// <summary>
        /// Getter for the init pressure
        /// </summary>
        private int StartPressure {
            get {
                if (etf1data.Count > 0) {
                    // Only the first measurement's start pressure is written, even when later ones
                    // differ.
                    return etf1data[0].startPressure;
                }
                // Default when no measurements exist: 300 daPa start, -400 daPa stop.
                return 300;
            }
        }

        /// <summary>
        /// Getter for the stop pressure
        /// </summary>
        private int StopPressure {
            get {
                if (etf1data.Count > 0) {
                    return etf1data[0].stopPressure;
                }
                return -400;
            }
        }

        /// <summary>
        /// Saves all the measurements into an XML object
        /// </summary>
        /// <param name="parent">The XML element to which to attach to</param>
        public void SaveToXML(XmlElement parent) {
            //General tags						
            XmlElement PhaImped = XmlHelper.AddElement(parent, "PhaImped");
            XmlElement Inten = XmlHelper.AddElement(PhaImped, "Inten");
            
            // CurveSmoothing and Setting are added to parent directly, not to PhaImped.
            XmlHelper.AddElement(parent, "CurveSmoothing", "0");

            XmlElement settingTag = XmlHelper.AddElement(parent, "Setting");
            XmlElement soundTag = XmlHelper.AddElement(settingTag, "Sound");
            XmlElement curveTag = XmlHelper.AddElement(soundTag, "Curve");

            XmlHelper.AddElement(curveTag, "_unit_Pressure", "_unit_Pressure");
			XmlHelper.AddElement(curveTag, "PressureStart", StartPressure.ToString());
			XmlHelper.AddElement(curveTag, "PressureStop", StopPressure.ToString());
			XmlHelper.AddElement(curveTag, "NominalVolume", "2000.0");
			XmlHelper.AddElement(curveTag, "ETFPressureFillingRate", "20.0");
			XmlHelper.AddElement(curveTag, "ETFNegativePressureFillingRate", "20.0");
			XmlHelper.AddElement(curveTag, "PressureThreshold", "200.0");
			XmlHelper.AddElement(curveTag, "DecayLevel", "-3.0");
			XmlHelper.AddElement(curveTag, "PumpSpeed", "20");
			XmlHelper.AddElement(curveTag, "TestSignal", "1.0");

            // The copy is taken after all Curve settings are added, so Inten gets the complete
            // tree. Setting stays under parent as well.
            Inten.AppendChild(settingTag.Clone());

            foreach (Etf1Data etf1 in etf1data) {
                // Sets with an empty Curve1 are skipped entirely, even if Curve2 or Curve3 hold
                // points. Each remaining set always yields three SingleEtfCurve elements, for
                // indexes 1, 2 and 3.
                if (etf1.Curve1.Count != 0) {
                    XmlElement parent1 = XmlHelper.AddElement(Inten, "SingleEtfCurve");
                    etf1.SaveToXML(parent1, 1);
                    XmlElement parent2 = XmlHelper.AddElement(Inten, "SingleEtfCurve");
                    etf1.SaveToXML(parent2, 2);
                    XmlElement parent3 = XmlHelper.AddElement(Inten, "SingleEtfCurve");
                    etf1.SaveToXML(parent3, 3);
                }
            }
        }

		/// <summary>
		/// XML code of the structure
		/// </summary>
		/// <param name="parent">Where to attach it to the parent</param>
		public void Load(XmlElement parent) {
			// No Ipsi element is added unless some set has Curve1 points.
			if (HasData() == false) {
				return;
			}
			XmlElement parent2 = XmlHelper.AddElement(parent, "Ipsi");
			this.SaveToXML(parent2);
			return;
		}
    }
}
