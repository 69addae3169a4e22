/*
 * Builds export XML for one spectrum record by copying and deriving values from a source element
 * into a target element. WriteSpectrumCore first adds an "Element" node, which the injected
 * converter fills, and then a "_dsa" child holding file, device, sample-rate, standard-flag and
 * mode values. It then chooses a device-specific writer by header.DeviceSerial. The octave-filter
 * writers compute center frequencies, either by fixed spacing or from the shared OctaveFrequencies
 * table. They pair those frequencies by position with the OctaveFilterVelocityLevel nodes of the
 * source. The converter and the frequency table are set once in the constructor and reused by
 * every call.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ConversionCore;
using ElementMapping;
using Headers;
using ZenveNo.Logic.HitRemCore;
using ZenveNo.XmlTools;
using XmlTranslation;

namespace Spectrum.Xml.Export
{
    internal class SpectrumXmlWriter : ConverterBase
    {
        /// <summary>
        /// Static lookup from spaced frame labels to compact identifiers, filled once in the static
        /// constructor; its keys are distinct, so the Add calls there cannot collide.
        /// </summary>
        private static readonly Dictionary<string, string> modes = new Dictionary<string, string>();
        private XmlElementConverter converter;
        private OctaveFrequencies octaveFrequencies;

        static SpectrumXmlWriter()
        {
            modes.Add("Frame 4,5,6", "Frame456");
            modes.Add("Frame 5,6,7", "Frame567");
            modes.Add("Frame 8,9,10", "Frame8910");
        }

        public SpectrumXmlWriter(XmlElementConverter converter)
        {
            // The shared OctaveFrequencies instance serves the table-based branch of
            // FillFrequenciesOfOctaveFilterFromFrameSettings.
            octaveFrequencies = OctaveFrequencies.Instance;
            this.converter = converter;
        }

        /// <summary>
        /// Entry point for callers that need only the written tree; the element produced by the
        /// converter is discarded.
        /// </summary>
        internal void WriteSpectrum(XmlElement source, XmlElement target, ReportHeader header)
        {
            XmlElement element;
            WriteSpectrumCore(source, target, header, out element);
        }

        internal void WriteSpectrumCore(XmlElement source, XmlElement target, ReportHeader header, out XmlElement element)
        {
            // The new "Element" node is created before conversion because the converter writes
            // into it, and "_dsa" is later nested under it.
            XmlElement elementNode = XmlHelper.AddElement(target, "Element");

            XmlElement converterSource = XmlHelper.SelectSingleNode(source, ".//ElementConverter");
            converter.ConvertElement(converterSource, elementNode, header, out element);

            XmlElement dsaNode = XmlHelper.AddElement(elementNode, "_dsa");

            // The batch code from the report header becomes the File value, not anything read from
            // source.
            XmlHelper.AddElement(dsaNode, "File", header.BatchCode);

            XmlElement filesSetSource = XmlHelper.SelectSingleNode(source, ".//FilesSetDescription");
            XmlElement filesSetTarget = XmlHelper.AutoGetElement(dsaNode, "FilesSetDescription");
            // The FilesSetDescription element is obtained under "_dsa" and filled from the
            // matching source section.
            converter.WriteValueElements(filesSetTarget, filesSetSource);

            converter.CopyNameValue(converterSource, dsaNode);

            // Device number, serial and owner are copied from the ElementConverter section's Files
            // child into same-named "_dsa" children.
            XmlValueTranslator.CopyValue("Files", converterSource, ".//Files/DeviceNumber", dsaNode, "DeviceNumber");
            XmlValueTranslator.CopyValue("Files", converterSource, ".//Files/DeviceSerial", dsaNode, "DeviceSerial");
            XmlValueTranslator.CopyValue("Files", converterSource, ".//Files/DeviceOwner", dsaNode, "DeviceOwner");

            // SampleRate is always this fixed value, the same constant used as the spacing in the
            // 43 branch of FillFrequenciesOfOctaveFilterFromFrameSettings.
            XmlHelper.AddElement(dsaNode, "SampleRate", XmlConvert.ToString(43.06640625));
            XmlHelper.AddElement(dsaNode, "BitCount", header.OperatorId);

            // The ReferenceRecord type in the source is mapped through the converter to the text
            // stored as IsStandard.
            string isStandard = converter.MapTypeName(source, "ReferenceRecord");
            XmlHelper.AddElement(dsaNode, "IsStandard", isStandard);

            // This Files/Frame element is the input handed to every device-specific writer below.
            XmlElement fromAppliedMethodics = XmlHelper.SelectSingleNode(source, ".//Files/Frame");
            XmlValueTranslator.CopyValue("", fromAppliedMethodics, "Mode", dsaNode, null);

            // The device serial from the header selects the settings writer: "Wood", "Helicopter"
            // and "Frame" share the octave-filter path, "Raw" adds nothing, and any other value
            // throws FormatException after the common "_dsa" content has already been written.
            switch (header.DeviceSerial)
            {
                case "Capricorn":
                    FillCapricornTriggeringSettings(fromAppliedMethodics, dsaNode);
                    break;
                case "Hip":
                    FillHipTriggeringSettings(fromAppliedMethodics, dsaNode);
                    break;
                case "Example":
                    FillExampleTriggeringSettings(fromAppliedMethodics, dsaNode);
                    break;
                case "FullCone":
                    {
                        FillFullConeTriggeringSettings(fromAppliedMethodics, dsaNode);
                    }
                    break;
                case "FCP":
                    {
                        FillFCPTriggeringSettings(fromAppliedMethodics, dsaNode);
                    }
                    break;
                case "Wood":
                case "Helicopter":
                case "Frame":
                    FillFromOctaveFilters(fromAppliedMethodics, dsaNode);
                    break;
                case "Sanatoria":
                    FillSanatoriaTriggeringSettings(fromAppliedMethodics, dsaNode);
                    break;
                case "Filter":
                    FillFromFrame(fromAppliedMethodics, dsaNode);
                    break;
                case "Raw":
                    break;
                default:
                    throw new FormatException();
            }
        }

        /// <summary>
        /// Writes one FilterFrequency per FrequencyFilter node, taking the frequency from the node
        /// and the order from the text of the node right after it. Each FrequencyFilter must
        /// therefore be followed by a sibling node.
        /// </summary>
        private void FillFromFrame(XmlElement fromAppliedMethodics, XmlElement partOfResult)
        {
            XmlNodeList filterFrequencyNodeList = XmlHelper.SelectNodes(fromAppliedMethodics, ".//FrequencyFilter");
            XmlElement filterFrequencyGenXml;

            foreach (XmlElement xmlElement in filterFrequencyNodeList)
            {
                filterFrequencyGenXml = XmlHelper.AddElement(partOfResult, "FilterFrequency");
                XmlHelper.AddElement(filterFrequencyGenXml, "FrequencyHz", xmlElement.InnerText);
                XmlHelper.AddElement(filterFrequencyGenXml, "Order", xmlElement.NextSibling.InnerText);
            }
        }

        /// <summary>
        /// Writes two FilterFrequency blocks and an OctaveFiltersEndPoints list from one velocity
        /// list. That list is read as two runs of freqs.Length entries: first the start values,
        /// then the end values.
        /// </summary>
        private void FillFCPTriggeringSettings(XmlElement fromFrame, XmlElement partOfResult)
        {
            var octaveScale    = XmlConvert.ToDouble(XmlHelper.ReadValue(fromFrame, ".//InitialCentralFrequency", "31.6250"));
            var startFrequency = XmlConvert.ToDouble(XmlHelper.ReadValue(fromFrame, ".//HarmonicNum", "2"));
            var finalFrequency = XmlConvert.ToDouble(XmlHelper.ReadValue(fromFrame, ".//InitialCentralFrequency", "31.6250"));

            double[] freqs = FillFrequenciesOfOctaveFilterFromFrameSettings((int)octaveScale, startFrequency, finalFrequency);

            var totalOctaveFiltersCount = freqs.Length;
            var startFrequencyNode      = XmlHelper.SelectSingleNode(fromFrame, ".//StartFrequencyFilterIndex");
            // The parsed value is not kept; the call throws FormatException unless the text read
            // is a number.
            XmlConvert.ToDouble(XmlHelper.ReadValue(startFrequencyNode, ".", ""));
            var startVelocityNodeList   = XmlHelper.SelectNodes(fromFrame, ".//OctaveFilterVelocityLevel");

            XmlElement filterFrequencyGenXml = XmlHelper.AddElement(partOfResult, "FilterFrequency");
            filterFrequencyGenXml.SetAttribute("startNode", "start");

            AddCenterFrequencyAndRMSValuePairs(filterFrequencyGenXml, freqs, startVelocityNodeList, 0);

            filterFrequencyGenXml = XmlHelper.AddElement(partOfResult, "FilterFrequency");
            filterFrequencyGenXml.SetAttribute("step", "end");

            // An offset of freqs.Length makes this block read the second run of velocity nodes.
            // With 3 frequencies, it reads nodes 3, 4 and 5.
            AddCenterFrequencyAndRMSValuePairs(filterFrequencyGenXml, freqs, startVelocityNodeList, totalOctaveFiltersCount);

            XmlElement values = XmlHelper.AddElement(partOfResult, "OctaveFiltersEndPoints");
            XmlHelper.AddElement(values, "Root", "1/1");

            for (int i = 0; i < totalOctaveFiltersCount; i++)
            {
                var root               = freqs[i];

                // An index past the end of an XmlNodeList yields null, so the loop stops at the
                // first filter that lacks either its start node or its end node.
                XmlNode rootnode       = startVelocityNodeList[i];
                XmlNode heightnode     = startVelocityNodeList[i + totalOctaveFiltersCount];

                if (rootnode == null || heightnode == null)
                {
                    break;
                }

                double rootValue       = XmlConvert.ToDouble(rootnode.InnerText);
                double heighnodeValue  = XmlConvert.ToDouble(heightnode.InnerText);

                XmlElement octaveFiltersEndValuesPoint = XmlHelper.AddElement(values, "Values");
                XmlHelper.AddElement(octaveFiltersEndValuesPoint, "Center", XmlConvert.ToString(root));
                // Each point stores the difference between the end and start values. A start of
                // 1.2 and an end of 3.5 give 2.3.
                XmlHelper.AddElement(octaveFiltersEndValuesPoint, "SecondPointValue", XmlConvert.ToString(heighnodeValue - rootValue));
            }
        }

        private void FillHipTriggeringSettings(XmlElement fromAppliedMethodics, XmlElement partOfResult)
        {
            // When an InitialCentralFrequency is present, the record is written as octave filters
            // instead of a low-pass band.
            if (XmlHelper.SelectSingleNode(fromAppliedMethodics, ".//InitialCentralFrequency") != null)
            {
                FillFromOctaveFilters(fromAppliedMethodics, partOfResult);
                return;
            }

            // Without that node, only the low and high cutoff texts are written, each empty when
            // absent from the source.
            XmlElement flthipwqad = XmlHelper.AddElement(partOfResult, "FilterLowpass");

            // нижняя частота среза
            var fb = XmlHelper.ReadValue(fromAppliedMethodics, ".//FilterFrequencyBandLow", "");
            XmlHelper.AddElement(flthipwqad, "FrequencyBandLow", fb);

            // верхняя частота среза
            var fb1 = XmlHelper.ReadValue(fromAppliedMethodics, ".//FilterFrequencyBandHigh", "");
            XmlHelper.AddElement(flthipwqad, "FrequencyBandHigh", fb1);
        }

        private void FillExampleTriggeringSettings(XmlElement fromAppliedMethodics, XmlElement partOfResult)
        {
            XmlElement fillTriggeringSettings = XmlHelper.AddElement(partOfResult, "TriggeringSettings");

            // The capture interval node is cloned, while the pause, group size and group count
            // values are copied as values.
            XmlElementConverter.CloneNode(fromAppliedMethodics, ".//IntervalCaptureMs", fillTriggeringSettings, "IntervalCaptureMs");
            XmlValueTranslator.CopyValue("", fromAppliedMethodics, ".//PausingBetweenGroupsIntervalMs", fillTriggeringSettings, "PausingBetweenGroupsIntervalMs");
            XmlValueTranslator.CopyValue("", fromAppliedMethodics, ".//CapturesInGroupCount", fillTriggeringSettings, "CapturesInGroupCount");
            XmlValueTranslator.CopyValue("", fromAppliedMethodics, ".//GroupsCount", fillTriggeringSettings, "GroupsCount");
        }

        private void FillCapricornTriggeringSettings(XmlElement fromAppliedMethodics, XmlElement partOfResult)
        {
            XmlElement fillTriggeringSettings = XmlHelper.AddElement(partOfResult, "TriggeringSettings");
            XmlElementConverter.CloneNode(fromAppliedMethodics, ".//IntervalCaptureMs", fillTriggeringSettings, "IntervalCaptureMs");

            string firstValue = XmlHelper.ReadValue(fromAppliedMethodics, ".//MixerRotationPartOfHarmonic", "");
            string secondValue = XmlHelper.ReadValue(fromAppliedMethodics, ".//MixerDcOffsetPartOfAmplitude", "");

            double d1 = XmlConvert.ToDouble(firstValue);
            double d2 = XmlConvert.ToDouble(secondValue);

            // The amplitude is the Euclidean length of the two parts, capped at 11. For example, 3
            // and 4 give 5, while 10 and 8 give about 12.81, which is stored as 11.
            double res = Math.Sqrt(d1*d1 + d2 * d2);

            if (res > 11)
            {
                res = 11;
            }

            // The derived amplitude is written first, followed by the two raw texts exactly as
            // read.
            XmlHelper.AddElement(fillTriggeringSettings, "MixerAmplitudeDimensionless", XmlConvert.ToString(res));
            XmlHelper.AddElement(fillTriggeringSettings, "MixerRotationPartOfHarmonic", firstValue);
            XmlHelper.AddElement(fillTriggeringSettings, "MixerDcOffsetPartOfAmplitude", secondValue);
        }

        private void FillFullConeTriggeringSettings(XmlElement fromFrame, XmlElement partOfResult)
        {
            // InitialCentralFrequency may hold a fractional text such as the 31.625 default used
            // on the next line; when it is absent, "31" is used here.
            var startFrequency = XmlConvert.ToDouble(XmlHelper.ReadValue(fromFrame, ".//InitialCentralFrequency", "31"));
            var startFrequencyEnd = XmlConvert.ToDouble(XmlHelper.ReadValue(fromFrame, ".//InitialCentralFrequency", "31.625"));
            XmlConvert.ToDouble(XmlHelper.ReadValue(fromFrame, ".//HarmonicNum", "2"));

            // One FilterFrequency is written per velocity node, in document order, with that
            // node's text as its Order.
            XmlNodeList startVelocityNodeList = XmlHelper.SelectNodes(fromFrame, ".//OctaveFilterVelocityLevel");
            double currentFrequncy = startFrequencyEnd;

            foreach (XmlElement node in startVelocityNodeList)
            {
                XmlElement firstFilter = XmlHelper.AddElement(partOfResult, "FilterFrequency");
                XmlHelper.AddElement(firstFilter, "FrequencyHz", XmlConvert.ToString(currentFrequncy));
                XmlHelper.AddElement(firstFilter, "Order", node.InnerText);

                // Frequencies step linearly by that value. With the defaults, 31.625 is
                // followed by 62.625, then 93.625.
                currentFrequncy += startFrequency;
            }
        }

        private void FillSanatoriaTriggeringSettings(XmlElement fromAppliedMethodics, XmlElement partOfResult)
        {
            XmlElement nodesWithSignalCauses = XmlHelper.SelectSingleNode(fromAppliedMethodics, ".//Files/SignalCause");
            // The result is discarded; the parse throws FormatException unless the SignalCause
            // text is a number.
            XmlConvert.ToDouble(XmlHelper.ReadValue(nodesWithSignalCauses, ".", ""));

            XmlElement fillTriggeringSettings = XmlHelper.AddElement(partOfResult, "TriggeringSettings");
            // The IntervalCaptureMs clone is taken from under the SignalCause node, while the next
            // two copies read from the Frame path.
            XmlElementConverter.CloneNode(nodesWithSignalCauses, ".//IntervalCaptureMs", fillTriggeringSettings, "IntervalCaptureMs");
            XmlValueTranslator.CopyValue("", fromAppliedMethodics, ".//Files/Frame/IntervalCaptureMs", fillTriggeringSettings, "IntervalCaptureMs");
            XmlValueTranslator.CopyValue("", fromAppliedMethodics, ".//Files/Frame/IntervalCapturedMs", fillTriggeringSettings, "IntervalCaptureMsFact");
        }

        /// <summary>
        /// Writes FrequencyRms pairs directly under the given element, using only the first run of
        /// velocity nodes, offset 0.
        /// </summary>
        private void FillFromOctaveFilters(XmlElement fromFrame, XmlElement partOfResult)
        {
            var octaveScale    = XmlConvert.ToDouble(XmlHelper.ReadValue(fromFrame, ".//InitialCentralFrequency", "31.6250"));
            var startFrequency = XmlConvert.ToDouble(XmlHelper.ReadValue(fromFrame, ".//HarmonicNum", "2"));
            var finalFrequency = XmlConvert.ToDouble(XmlHelper.ReadValue(fromFrame, ".//InitialCentralFrequency", "31.6250"));

            // The cast truncates the scale, so the default 31.625 becomes 31 and takes the
            // table-based branch. Only a value whose integer part is 43 takes the fixed-spacing
            // branch.
            double[] freqs = FillFrequenciesOfOctaveFilterFromFrameSettings((int)octaveScale, startFrequency, finalFrequency);

            XmlNodeList startVelocityNodeList = XmlHelper.SelectNodes(fromFrame, ".//OctaveFilterVelocityLevel");

            AddCenterFrequencyAndRMSValuePairs(partOfResult, freqs, startVelocityNodeList, 0);
        }

        private double[] FillFrequenciesOfOctaveFilterFromFrameSettings(int octaveScale, double startFrequency, double finalFrequency)
        {
            var result = new List<double>();

            // With scale 43, frequencies start at startFrequency and rise by the fixed spacing
            // while they stay at or below finalFrequency plus 1. A start of 2 and an end of 100
            // give 2, about 45.07 and about 88.13; the next value, about 131.2, exceeds 101.
            if (octaveScale == 43)
            {
                const double spacingForOneOctaveFreqDif = 43.06640625;
                
                double frequency = startFrequency;

                while (frequency <= finalFrequency+1)
                {
                    result.Add(frequency);
                    frequency += spacingForOneOctaveFreqDif;
                }
            }
            else
            {
                // Otherwise both bounds are snapped to the nearest table indices for the scale.
                // The table is then walked from the start index to the final index inclusive, in
                // steps of the scale's stride. A start index above the final index yields an empty
                // array.
                int startInd     = octaveFrequencies.FindClosestIndex((int)startFrequency, octaveScale);
                int finalInd     = octaveFrequencies.FindClosestIndex((int)finalFrequency, octaveScale);

                int step         = octaveFrequencies.GetStep(octaveScale);

                for (int i = startInd; i <= finalInd; i += step)
                {
                    result.Add(octaveFrequencies[i]);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Pairs frequency i with velocity node i plus offset, in order, and stops at the first
        /// missing node. If there are fewer nodes than frequencies, the trailing frequencies are
        /// simply not written.
        /// </summary>
        private static void AddCenterFrequencyAndRMSValuePairs(XmlElement filterFrequencyGenXml, double[] freqs, XmlNodeList startVelocityNodeList, int offset)
        {
            for (int i = 0; i < freqs.Length; i++)
            {
                double frequency = freqs[i];
                XmlNode velNode = startVelocityNodeList[i + offset];

                if (velNode == null)
                {
                    return;
                }

                XmlElement octaveFiltersStartPoint = XmlHelper.AddElement(filterFrequencyGenXml, "FrequencyRms");
                XmlHelper.AddElement(octaveFiltersStartPoint, "FrequencyHz", XmlConvert.ToString(frequency));
                // The velocity text is copied unparsed, so non-numeric content passes through to
                // the output.
                XmlHelper.AddElement(octaveFiltersStartPoint, "RmsMm_S", velNode.InnerText);
            }
        }
    }
}
