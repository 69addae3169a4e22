/*
 * Moves a hearing-instrument calibration between an XML Calibration element and the values and
 * pre-recorded data kept by CalibrationBase. Load clears the stored state, seeds a TransientMic
 * curve and then runs Import with every option bit set. Import reads linear gains and stores them
 * in dB, reads correction curves from hex-encoded text, and collects preRecordedProbeData elements
 * keyed by PreRecordedKey. Save, which Export calls, reverses each step: dB back to linear, curves
 * back to hex, and pre-recorded entries either overwritten in place or appended.
 * ParsePreRecordedEntry and ExportPrerecordedEntry use matching attribute mappings, so entries
 * survive a load and save round trip.
 */
namespace HitRemCalibration
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using ZenveNo.GeneralHardware;
    using ZenveNo.GeneralHardware.HitRem;
    using ZenveNo.HitRemCore;
    using ZenveNo.XmlTools;

    internal class HitRemCalibrationNode : CalibrationBase, ICalibrationNode
    {
        /// <summary>
        /// Passed with true to CorrectionCurve for TransientMic on each Load. Import never reads
        /// TransientMic and Save never writes it, so Load leaves this value in place.
        /// </summary>
        private const double TransientMicDefault = -3.5;
        /// <summary>
        /// When false, Import skips the four PData correction curves. Save still writes those
        /// curves, or removes their elements when no curve is stored.
        /// </summary>
        private readonly bool insituHP;

        public HitRemCalibrationNode(ZenveNo.GeneralHardware.HardwareCalibration.IHardwareCalibration hw, bool insituHP)
            : base(hw)
        {
            this.insituHP = insituHP;
        }

        public string XPath
        {
            get { return "Assemblies/Assembly[@Type='HitRem']/Hardware[@Type='HitRemHearingInstrument']/Calibration"; }
        }

        public ImportExportOption Options
        {
            // Load does not use this value; it passes every bit so that both Import branches run.
            get { return ImportExportOption.ImportCalibration | ImportExportOption.ImportPrerecorded; }
        }

        public override void Load(XmlElement node)
        {
            // Clearing first stops values from an earlier load surviving. Optional entries that
            // are missing from the XML stay absent, while required ones that are missing become
            // NaN.
            this.calibrationValues.Clear();

            this.calibrationValues[InputTransducer.TransientMic] = new CorrectionCurve(TransientMicDefault, true);

            this.preRecordedData.Clear();
            // Casting int.MaxValue sets all flag bits, so both the calibration and the
            // pre-recorded branches run.
            this.Import(node, (ImportExportOption)int.MaxValue);
        }

        public override void Save(XmlElement node)
        {
            // Each plain value is converted from stored dB back to the linear number held in the
            // file. Mic is written twice, once as the value under MicB and once as the curve under
            // MicE.
            this.SaveCalibrationValue(node, InputTransducer.LP, "LPB_DRC");
            this.SaveCalibrationValue(node, InputTransducer.Mic, "MicB");
            this.SaveCalibrationCurve(node, InputTransducer.Mic, "MicE");
            this.SaveCalibrationValue(node, InputTransducer.RieG, "FFG");
            this.SaveCalibrationValue(node, InputTransducer.RieF, "VentG");
            this.SaveCalibrationValue(node, InputTransducer.RieR, "RearG");
            this.SaveCalibrationValue(node, InputTransducer.LeoG, "LPB_LossG");
            this.SaveCalibrationValue(node, InputTransducer.MicObliqueLPB, "MicACO_LPB_TP");
            this.SaveCalibrationValue(node, InputTransducer.MicObliqueSide, "MicACO_SIDE_TP");
            this.SaveCalibrationCurve(node, InputTransducer.PDataOnSPL, "LPB_DRC_E");
            this.SaveCalibrationCurve(node, InputTransducer.PDataOnMSR, "RearE");
            this.SaveCalibrationCurve(node, InputTransducer.PDataOnSPR, "VentE");
            this.SaveCalibrationCurve(node, InputTransducer.PDataOnMSL, "LPB_LossGE");

            // Adjustments are written as stored, with no dB conversion, to match
            // OptionalReadCalibrationValue.
            this.SaveCalibrationAdjustment(node, InputTransducer.MicAdjustmentLowFrequency);
            this.SaveCalibrationAdjustment(node, InputTransducer.MicAdjustmentMediumFrequency);
            this.SaveCalibrationAdjustment(node, InputTransducer.MicAdjustmentHighFrequency);

            // Pre-recorded entries are exported after the calibration values, each one into its
            // own preRecordedProbeData child.
            foreach (KeyValuePair<PreRecordedKey, PreRecordedData> item in this.preRecordedData)
            {
                ExportPrerecordedEntry(node, item.Key, item.Value);
            }
        }

        public void Export(XmlElement node, ImportExportOption options)
        {
            // The options are ignored, so an export always writes the full calibration.
            this.Save(node);
        }

        public void Import(XmlElement node, ImportExportOption option)
        {
            if ((option & ImportExportOption.ImportCalibration) != 0)
            {
                this.ReadCalibrationValue(node, InputTransducer.LP, "LPB_DRC");
                // Both Mic entries are optional; either may be missing, and each may hold a scalar
                // or a curve.
                this.OptionalReadCalibration(node, InputTransducer.Mic, "MicB");
                this.OptionalReadCalibration(node, InputTransducer.Mic, "MicE");
                this.ReadCalibrationValue(node, InputTransducer.RieG, "FFG");
                this.ReadCalibrationValue(node, InputTransducer.RieF, "VentG");
                this.ReadCalibrationValue(node, InputTransducer.RieR, "RearG");
                this.ReadCalibrationValue(node, InputTransducer.LeoG, "LPB_LossG");

                // The element name is "Adjustment_" followed by the enum name, for example
                // Adjustment_MicAdjustmentLowFrequency.
                this.OptionalReadCalibrationValue(node, InputTransducer.MicAdjustmentLowFrequency);
                this.OptionalReadCalibrationValue(node, InputTransducer.MicAdjustmentMediumFrequency);
                this.OptionalReadCalibrationValue(node, InputTransducer.MicAdjustmentHighFrequency);
            }

            if ((option & ImportExportOption.ImportPrerecorded) != 0)
            {
                // These two are plain values converted to dB, yet they are read only under
                // ImportPrerecorded.
                this.ReadCalibrationValue(node, InputTransducer.MicObliqueLPB, "MicACO_LPB_TP");
                this.ReadCalibrationValue(node, InputTransducer.MicObliqueSide, "MicACO_SIDE_TP");
                if (this.insituHP)
                {
                    this.ReadCalibration(node, InputTransducer.PDataOnSPL, "LPB_DRC_E");
                    this.ReadCalibration(node, InputTransducer.PDataOnMSR, "RearE");
                    this.ReadCalibration(node, InputTransducer.PDataOnSPR, "VentE");
                    this.ReadCalibration(node, InputTransducer.PDataOnMSL, "LPB_LossGE");
                }

                // Only preRecordedProbeData elements directly under the calibration node are read.
                XmlNodeList elements = XmlHelper.SelectNodes(node, "preRecordedProbeData");
                foreach (XmlElement element in elements)
                {
                    PreRecordedKey key = ParsePreRecordedEntry(element);
                    PreRecordedData data = new PreRecordedData();
                    // The element's hex text is decoded to bytes, which PreRecordedData parses.
                    data.ReadRawData(element.ToHexBinary());
                    if (this.preRecordedData.ContainsKey(key))
                    {
                        this.preRecordedData.Remove(key); // Prerecorded keys seem to appear more than once, so we have to ignore the older values
                    }
                    this.preRecordedData.Add(key, data);
                }
            }
        }

        /// <summary>
        /// Returns a fixed level for each signal type. Any other type throws, so callers must pass
        /// one of the four listed types.
        /// </summary>
        public override int GetPreRecordedCalibrationLevel(SignalType type)
        {
            switch (type)
            {
                case SignalType.Speech:
                case SignalType.Sinusoid:
                    return 15500;
                case SignalType.NoiseTwoChannelAverage:
                    return 10000;
                case SignalType.NoiseDRESS:
                    return 9500;
                default:
                    throw new NotSupportedException(string.Format("LANDETORCalibration.GetPreRecordedCalibrationLevel: option {0}", type));
            }
        }

        /// <summary> Reads a linear value and stores it in dB (20 * log10). </summary>
        private void ReadCalibrationValue(XmlElement node, InputTransducer input, string xpath)
        {
            // A missing value defaults to NaN, and log10 of NaN stays NaN. Worked examples: a
            // linear 2.0 becomes 20*log10(2) ≈ 6.02 dB, 0 becomes negative infinity, and a
            // negative value becomes NaN.
            double value = node.ReadValue<double>(xpath, double.NaN);
            this.SetCalibrationValue(input, 20 * Math.Log10(value));
        }

        /// <summary> Reads calibration settings - assumes XmlElement contains one or more 
        /// "signal", "freq" XmlElements</summary>
        private void ReadCalibration(XmlElement node, InputTransducer input, string xpath)
        {
            // The xpath is relative to node. A match that is not an element is treated like no
            // match.
            XmlElement child = node.SelectSingleNode(xpath) as XmlElement;
            if (child == null)
            {
                return; // no hard-coded calibration available
            }

            // The element's text is hex-decoded and the raw bytes are parsed into a
            // CorrectionCurve; SaveCalibrationCurve writes text in the same form.
            byte[] data = child.ToHexBinary();
            this.SetCalibration(input, new CorrectionCurve(data));
        }

        /// <summary> Reads calibration setting - assumes XmlElement may contain 
        /// "Signal", "freq" XmlElements or value </summary>
        private void OptionalReadCalibration(XmlElement node, InputTransducer input, string xpath)
        {
            XmlElement child = node.SelectSingleNode(xpath) as XmlElement;
            if (child == null)
            {
                return; // no hard-coded calibration available
            }

            string innerText = child.InnerText;

            // check if it is a calibration value - if YES then  format value and read value 
            if (innerText.Length <= 100)
            {
                this.SetCalibrationValue(input, 20 * Math.Log10(innerText.ReadValue<double>(double.NaN)));
                return;
            }

            // else read standard calibration curve
            this.ReadCalibration(node, input, xpath);
        }

        private void OptionalReadCalibrationValue(XmlElement node, InputTransducer input)
        {
            // The null default means a missing element leaves the adjustment unset.
            string value = node.ReadValue("Adjustment_" + input, null);
            if (value == null)
            {
                return;
            }

            double parsedValue;
            try
            {
                // XmlConvert parses culture-invariantly and accepts "NaN", which
                // SaveCalibrationAdjustment writes. Text that cannot be parsed becomes 0 and does
                // not abort the import.
                parsedValue = XmlConvert.ToDouble(value);
            }
            catch (Exception)
            {
                parsedValue = 0;
            }

            this.SetCalibrationValue(input, parsedValue);
        }

        private void SaveCalibrationAdjustment(XmlElement node, InputTransducer input)
        {
            double value = this.GetCalibrationValue(input);
            XmlElement output = node.AutoGetElement("Adjustment_" + input);
            output.InnerText = double.IsNaN(value) ? "NaN" : XmlConvert.ToString(value);
        }

        private void SaveCalibrationValue(XmlElement node, InputTransducer input, string xpath)
        {
            // This is the inverse of ReadCalibrationValue; for example 6.02 dB gives 10^(6.02/20)
            // ≈ 2.0. A NaN value stays NaN and is written as empty text.
            double value = Math.Pow(10, this.GetCalibrationValue(input) / 20);
            XmlElement output = node.AutoGetElement(xpath);
            output.InnerText = double.IsNaN(value) ? "" : XmlConvert.ToString(value);
        }

        /// <summary> Save calibration setting - writes XmlElement contains one or more 
        /// "signal", "freq" XmlElements </summary>
        private void SaveCalibrationCurve(XmlElement node, InputTransducer input, string path)
        {
            CorrectionCurve curve = this.GetCalibrationCurve(input);
            if (curve == null)
            {
                // With no stored curve, the existing element for the path is removed rather than
                // left holding stale data.
                XmlHelper.SelectSingleNode(node, path).Remove(); // No hard-coded calibration available
                return;
            }

            XmlElement output = node.AutoGetElement(path);
            output.InnerText = curve.WriteRawData().ToStringFromHexBinary();
        }

        private static PreRecordedKey ParsePreRecordedEntry(XmlElement node)
        {
            bool isActualSPL;
            OutputTransducer output;
            // SpeakerLeft sets isActualSPL and SpeakerRight clears it. Any other value throws
            // FormatException, which propagates out of Import and Load.
            switch (node.GetAttribute("TransducerType"))
            {
                case "SpeakerLeft":
                    isActualSPL = true;
                    output = OutputTransducer.SpeakerLeft;
                    break;
                case "SpeakerRight":
                    isActualSPL = false;
                    output = OutputTransducer.SpeakerRight;
                    break;
                default:
                    throw new FormatException("LANDETORCalibration::PreRecordedEntryParse: node['TransducerType'] unknown value " + node.GetAttribute("TransducerType") + "!");
            }

            InputTransducer input;
            // Type and TransducerType together pick the input. SpeakerLeft_PDataMic gives
            // PDataOnSPL for the left transducer and PDataOnMSR for the right.
            // SpeakerRight_PDataMic gives PDataOnSPR for the left and PDataOnMSL for the right.
            // ExportPrerecordedEntry reverses this table.
            switch (node.GetAttribute("Type"))
            {
                case "SpeakerLeft_PDataMic": input = isActualSPL ? InputTransducer.PDataOnSPL : InputTransducer.PDataOnMSR; break;
                case "SpeakerRight_PDataMic": input = isActualSPL ? InputTransducer.PDataOnSPR : InputTransducer.PDataOnMSL; break;
                default:
                    throw new FormatException("LANDETORCalibration::PreRecordedEntryParse: node['Type'] unknown value " + node.GetAttribute("Type") + "!");
            }

            // A missing attribute comes back as an empty string, which XmlConvert.ToInt32 rejects
            // with FormatException. MaximumGain ends up in the key's CalibrationLevel, which is
            // what export writes back.
            int level = XmlConvert.ToInt32(node.GetAttribute("Signal"));
            int maxGain = XmlConvert.ToInt32(node.GetAttribute("MaximumGain"));
            var signalType = SignalType.Speech;
            var signalAttr = node.GetAttribute("Input_signal");
            //Old Format does not have it so assume Speech.
            if (signalAttr != "")
            {
                // Enum.Parse is case-sensitive and throws ArgumentException on a name SignalType
                // does not define.
                signalType = (SignalType)Enum.Parse(typeof(SignalType), node.GetAttribute("Input_signal"));
            }

            var versionAttr = node.GetAttribute("Version");
            // A missing Version attribute is read as version 1.
            int version = versionAttr == "" ? 1 : XmlConvert.ToInt32(versionAttr);
            return new PreRecordedKey(level, maxGain, signalType, input, output, version);
        }

        private static void ExportPrerecordedEntry(XmlElement node, PreRecordedKey key, PreRecordedData value)
        {
            string type;
            string transducerType;
            // Only the four PData inputs can be exported, each mapped back to the Type and
            // TransducerType pair that ParsePreRecordedEntry turns into it.
            switch (key.Input)
            {
                case InputTransducer.PDataOnSPL:
                    type = "SpeakerLeft_PDataMic";
                    transducerType = "SpeakerLeft";
                    break;
                case InputTransducer.PDataOnMSR:
                    type = "SpeakerLeft_PDataMic";
                    transducerType = "SpeakerRight";
                    break;
                case InputTransducer.PDataOnSPR:
                    type = "SpeakerRight_PDataMic";
                    transducerType = "SpeakerLeft";
                    break;
                case InputTransducer.PDataOnMSL:
                    type = "SpeakerRight_PDataMic";
                    transducerType = "SpeakerRight";
                    break;
                default:
                    throw new ArgumentException("LANDETORCalibration.ExportPrerecordedEntry: invalid key.Input!");
            }

            string level = XmlConvert.ToString(key.Level);
            // Looks up an existing element to overwrite by Type, transducer, level, calibration level
            // and the bare signal name, the same text as the attributes written below.
            string xPath = string.Format("preRecordedProbeData[@Type='{0}'][@TransducerType='{1}'][@Signal={2}][@MaximumGain='{3}'][@Input_signal='{4}']", type, transducerType, level, key.CalibrationLevel, key.Signal.ToString());
            // Version is not part of the match. When an element is found, its attributes, Version
            // included, are kept and only its content is replaced.
            XmlElement dataNode = node.SelectSingleNode(xPath) as XmlElement;

            // A null value removes the matching element, if there is one, and writes nothing.
            if (value == null)
            {
                if (dataNode != null)
                {
                    dataNode.ParentNode.RemoveChild(dataNode);
                }

                return;
            }

            if (dataNode == null)
            {
                // Created directly under the calibration node, where Import reads it.
                dataNode = node.AddElement("preRecordedProbeData");
                dataNode.SetAttribute("Type", type);
                dataNode.SetAttribute("TransducerType", transducerType);
                dataNode.SetAttribute("Signal", level);
                dataNode.SetAttribute("MaximumGain", XmlConvert.ToString(key.CalibrationLevel));
                dataNode.SetAttribute("Input_signal", key.Signal.ToString());
                dataNode.SetAttribute("Version", XmlConvert.ToString(key.InsituVersion));
            }

            // New and found elements alike get their content replaced by the hex text of the raw
            // data.
            dataNode.InnerText = value.WriteRawData().ToStringFromHexBinary();
        }
    }
}
