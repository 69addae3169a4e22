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
    /// Calibration node of the user's own standard: one Transducer element per transducer, one
    /// Value (Frequency, Correction in dB) per frequency.
    /// </summary>
    internal class CustomStandardNode : ICalibrationNode
    {
        private readonly CustomStandard standard;

        public CustomStandardNode(CustomStandard standard)
        {
            this.standard = standard;
        }

        public string XPath
        {
            get { return "Assemblies/Assembly[@Type='Audiometer']/CustomStandard"; }
        }

        public ImportExportOption Options
        {
            get { return ImportExportOption.ImportCalibration; }
        }

        public void Export(XmlElement node, ImportExportOption options)
        {
            // Clearing the node first makes the export replace what an earlier export wrote
            // instead of adding to it.
            node.RemoveAll();
            foreach (KeyValuePair<TransducerType, SortedDictionary<int, double>> transducer in standard.Corrections)
            {
                XmlElement transducerNode = node.AddElement("Transducer");
                // The transducer is written by enum name, which Import parses back; renaming a
                // member breaks files already written.
                transducerNode.SetAttribute("Type", transducer.Key.ToString());
                foreach (KeyValuePair<int, double> value in transducer.Value)
                {
                    XmlElement valueNode = transducerNode.AddElement("Value");
                    // XmlConvert keeps the numbers independent of the current culture and matches
                    // the XmlConvert parsing in Import.
                    valueNode.SetAttribute("Frequency", XmlConvert.ToString(value.Key));
                    valueNode.SetAttribute("Correction", XmlConvert.ToString(value.Value));
                }
            }
        }

        /// <summary>
        /// Replaces all corrections by those of the node.
        /// </summary>
        public void Import(XmlElement node, ImportExportOption option)
        {
            // All corrections go before reading. A missing or bad Type, Frequency or Correction
            // attribute throws part way and leaves only the corrections read so far.
            standard.Clear();
            foreach (XmlElement transducerNode in XmlHelper.SelectNodes(node, "Transducer"))
            {
                TransducerType transducer = (TransducerType)Enum.Parse(typeof(TransducerType), transducerNode.GetAttribute("Type"));
                foreach (XmlElement valueNode in XmlHelper.SelectNodes(transducerNode, "Value"))
                {
                    standard.SetCorrection(transducer, XmlConvert.ToInt32(valueNode.GetAttribute("Frequency")), XmlConvert.ToDouble(valueNode.GetAttribute("Correction")));
                }
            }
        }
    }
}
