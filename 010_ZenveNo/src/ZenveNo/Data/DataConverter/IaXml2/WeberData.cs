using System;
using System.Collections.Generic;
using ZenveNo.Data;
using System.Xml;

namespace ZenveNo.Data.DataConverter.IaXml2
{
    /// <summary>
    /// The WeberData
    /// </summary>
    public class WeberData : TestData, ICloneable
    {
        /// <summary>
        /// Holds -1 after construction, a value outside the named ear sides, until LoadData or the
        /// setter assigns one.
        /// </summary>
        private ZenveNo.GeneralSuiteAndModuleInterface.EarSide earside;
        private List<WeberPoint> curve;

        /// <summary>
        /// Initializes a new instance of the <see cref="WeberData"/> class.
        /// </summary>
        /// <param name="ReadOnly">If set to <c>true</c> [read only].</param>
        public WeberData(bool ReadOnly)
            : base(ReadOnly)
        {
            // Casting -1 marks the ear side as unset; ToString on it in SaveData writes the number
            // "-1" rather than a name.
            this.earside = (ZenveNo.GeneralSuiteAndModuleInterface.EarSide)(-1);
            this.curve = new List<WeberPoint>();
        }

        /// <summary>
        /// Gets the type of the test.
        /// </summary>
        /// <value>The type of the test.</value>
        public override ZenveNo.AudiogramSuiteAndModuleInterface.TestType TestType
        {
            get { return ZenveNo.AudiogramSuiteAndModuleInterface.TestType.Weber; }
        }

        /// <summary>
        /// Gets or sets the earside.
        /// </summary>
        /// <value>The earside.</value>
        public ZenveNo.GeneralSuiteAndModuleInterface.EarSide Earside
        {
            get { return earside; }
            set { earside = value; }
        }

        /// <summary>
        /// Gets or sets the frequency/intensity pairs.
        /// </summary>
        /// <value>The curve.</value>
        public List<WeberPoint> Curve
        {
            // Returns the live list, so callers that add to it directly bypass the merge and
            // sorting done by AddThreshold.
            get { return curve; }
            set { curve = value; }
        }

        /// <summary>
        /// Finds the threshold.
        /// </summary>
        /// <param name="o">The o.</param>
        /// <returns></returns>
        private WeberPoint FindThreshold(WeberPoint o)
        {
            // Linear scan that matches on exact double equality of frequency; the first match
            // wins.
            foreach (WeberPoint p in curve)
            {
                if (p.Frequency == o.Frequency)
                    return p;
            }
            return null;
        }

        /// <summary>
        /// Adds a threshold, or updates the existing one at the same frequency.
        /// </summary>
        /// <param name="threshold">The threshold.</param>
        public void AddThreshold(WeberPoint threshold)
        {
            // A point at an already present frequency overwrites intensity and status in place, so
            // the curve holds at most one point per frequency when filled through this method.
            WeberPoint o = FindThreshold(threshold);
            if (o != null)
            {
                o.Intensity = threshold.Intensity;
                o.Status = threshold.Status;
                return;
            }
            // Sorting after every insert keeps the curve ordered, relying on WeberPoint's own
            // comparison; an update in place needs no re-sort because frequency is unchanged.
            curve.Add(threshold);
            curve.Sort();
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="measuredElement">The measured element.</param>
        public override void LoadData(XmlElement measuredElement)
        {
            // A fixed en-US culture keeps the decimal point as "." when reading and writing,
            // whatever the machine's regional settings.
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");

            // Enum.Parse throws if Earside is missing or not an EarSide name, which aborts the
            // whole load.
            Earside = (ZenveNo.GeneralSuiteAndModuleInterface.EarSide)Enum.Parse(typeof(ZenveNo.GeneralSuiteAndModuleInterface.EarSide), ZenveNo.XmlTools.XmlHelper.SelectSingleNode(measuredElement, "Earside").InnerText);
            XmlNodeList list = ZenveNo.XmlTools.XmlHelper.SelectNodes(measuredElement, "Threshold");
            foreach (XmlNode node in list)
            {
                double freq = Double.Parse(ZenveNo.XmlTools.XmlHelper.SelectSingleNode((XmlElement)node, "Frequency").InnerText, ci);
                double inten = Double.Parse(ZenveNo.XmlTools.XmlHelper.SelectSingleNode((XmlElement)node, "Intensity").InnerText, ci);
                ZenveNo.AudiogramSuiteAndModuleInterface.ThresholdStatus status = (ZenveNo.AudiogramSuiteAndModuleInterface.ThresholdStatus)Enum.Parse(typeof(ZenveNo.AudiogramSuiteAndModuleInterface.ThresholdStatus), ZenveNo.XmlTools.XmlHelper.SelectSingleNode((XmlElement)node, "Status").InnerText);
                WeberPoint t = new WeberPoint(freq, inten, status);
                // Points are appended in document order without merging or sorting, unlike
                // AddThreshold, so duplicate frequencies in the XML are all kept.
                curve.Add(t);
            }
        }

        /// <summary>
        /// Save the data.
        /// </summary>
        /// <param name="measuredElement">The measured element.</param>
        /// <returns>The modified element.</returns>
        public override XmlElement SaveData(XmlElement measuredElement)
        {
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");

            // Writes into a new child "Test" element but returns the parent that was passed in.
            XmlElement test = ZenveNo.XmlTools.XmlHelper.AddElement(measuredElement, "Test");
            ZenveNo.XmlTools.XmlHelper.AddElement(test, "Earside", earside.ToString());
            foreach (WeberPoint w in curve)
            {
                XmlElement threshold = ZenveNo.XmlTools.XmlHelper.AddElement(test, "Threshold");
                ZenveNo.XmlTools.XmlHelper.AddElement(threshold, "Frequency", w.Frequency.ToString(ci));
                ZenveNo.XmlTools.XmlHelper.AddElement(threshold, "Intensity", w.Intensity.ToString(ci));
                ZenveNo.XmlTools.XmlHelper.AddElement(threshold, "Status", w.Status.ToString());
            }
            return measuredElement;
        }

        /// <summary>
        /// Clones the instance.
        /// </summary>
        /// <returns>A writable instance.</returns>
        public object Clone()
        {
            // MemberwiseClone copies the ear side and base fields; the curve is replaced below so
            // the copy does not share the list or its points.
            WeberData o = this.MemberwiseClone() as WeberData;
            o.readOnly = false;
            o.curve = new List<WeberPoint>();
            foreach (WeberPoint f in this.curve)
            {
                o.curve.Add((WeberPoint)f.Clone());
            }
            return o;
        }

        /// <summary>
        /// Clones a writable instance.
        /// </summary>
        /// <returns></returns>
        internal WeberData CloneWritable()
        {
            // Clone already clears readOnly; setting it again keeps this method correct if Clone
            // changes.
            WeberData o = (WeberData)Clone();
            o.readOnly = false;
            return o;
        }
    }
}
