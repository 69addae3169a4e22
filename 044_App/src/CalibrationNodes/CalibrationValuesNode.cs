using System;
using System.Collections.Generic;
using System.Xml;
using ZenveNo.AudiometerCore.Calibration;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Audiometer.Calibration;
using ZenveNo.XmlTools;

namespace CalibrationNodes
{
    /// <summary>
    /// Calibration node of the audiometer calibration values: one Transducer element per
    /// transducer, one Value (Frequency, Level in dB) per frequency.
    /// </summary>
    internal class CalibrationValuesNode : ICalibrationNode
    {
        private readonly CalibrationValues values;

        public CalibrationValuesNode(CalibrationValues values)
        {
            this.values = values;
        }

        public string XPath
        {
            get { return "Assemblies/Assembly[@Type='Audiometer']/Calibration"; }
        }

        public ImportExportOption Options
        {
            get { return ImportExportOption.ImportCalibration; }
        }

        public void Export(XmlElement node, ImportExportOption options)
        {
            // RemoveAll drops earlier children and attributes, so the export replaces the node's
            // content rather than merging into it.
            node.RemoveAll();
            foreach (KeyValuePair<TransducerType, SortedDictionary<int, double>> transducer in values.Values)
            {
                XmlElement transducerNode = node.AddElement("Transducer");
                // The type is written by enum name for Enum.Parse in Import. Renaming a
                // TransducerType member makes older files unreadable.
                transducerNode.SetAttribute("Type", transducer.Key.ToString());
                foreach (KeyValuePair<int, double> value in transducer.Value)
                {
                    XmlElement valueNode = transducerNode.AddElement("Value");
                    // XmlConvert writes culture-independent text, for example "12.5" whatever the
                    // local decimal separator, which XmlConvert reads back in Import.
                    valueNode.SetAttribute("Frequency", XmlConvert.ToString(value.Key));
                    valueNode.SetAttribute("Level", XmlConvert.ToString(value.Value));
                }
            }
        }

        /// <summary>
        /// Replaces all values by those of the node.
        /// </summary>
        public void Import(XmlElement node, ImportExportOption option)
        {
            // Values are cleared first, so a node without Transducer elements leaves none. An
            // unknown or missing Type or number throws midway and leaves the values partly loaded.
            values.Clear();
            foreach (XmlElement transducerNode in XmlHelper.SelectNodes(node, "Transducer"))
            {
                TransducerType transducer = (TransducerType)Enum.Parse(typeof(TransducerType), transducerNode.GetAttribute("Type"));
                foreach (XmlElement valueNode in XmlHelper.SelectNodes(transducerNode, "Value"))
                {
                    values.SetCalibrationValue(transducer, XmlConvert.ToInt32(valueNode.GetAttribute("Frequency")), XmlConvert.ToDouble(valueNode.GetAttribute("Level")));
                }
            }
        }
    }
}
