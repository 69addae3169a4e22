using System.Collections.Generic;
using System.Xml;
using ZenveNo.XmlTools;

namespace ZenveNo.Data.DataConverter
{
    /// <summary>
    /// One reflex decay measurement: ear (0 left, 1 right), stimulus frequency and level, and the
    /// compliance over time (ReflexPoint, compliance in thousandths, time in ms).
    /// </summary>
    public class DecayData
    {
        public int Ear;
        public int Frequency;
        public int Level;
        public List<ReflexPoint> ReflexPoints;

        public DecayData()
        {
            ReflexPoints = new List<ReflexPoint>();
        }

        /// <summary>
        /// The curve: one Point per sample, time in ms and compliance in ml.
        /// </summary>
        public void SaveSubreflexToXML(XmlElement parent)
        {
            foreach (ReflexPoint rp in ReflexPoints)
            {
                XmlElement point = XmlHelper.AddElement(parent, "Point");
                XmlHelper.AddElement(point, "X", XmlConvert.ToString(rp.Time));
                XmlHelper.AddElement(point, "Y", XmlConvert.ToString(rp.Compliance / 1000.0));
            }
        }

        /// <summary>
        /// The D-table entry of this measurement; index is its place in the whole set.
        /// </summary>
        public void SaveToXML(XmlElement parent, int index)
        {
            XmlHelper.AddElement(parent, "ID", "SL_D" + index.ToString());
            XmlHelper.AddElement(parent, "Frequency", ReflexData.FrequencyToString(Frequency));
            XmlHelper.AddElement(parent, "Level", Level.ToString());
            XmlHelper.AddElement(parent, "LinearPoints", ReflexPoints.Count.ToString());
            XmlHelper.AddElement(parent, "ShowMarker", "0");
        }
    }
}
