/*
 * Builds an output XML note from a source measurement element. WriteNote copies the band
 * descriptor through the injected converter, then creates a descriptor element and fills it with
 * copied, fixed and mapped values. A mode string then selects how data points are appended:
 * AddLinearValues spaces them by an integer step, AddFrequencyValues pairs each value with a
 * frequency from GetFrequencies, and AddPairedValues adds a separate list of value pairs.
 * GetFrequencies either steps linearly by the fixed bin width or walks the shared
 * OctaveFrequencies grid, so the frequency axis depends on the resolution read from the source.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ZenveNo.XmlTools;

using ZenveNo.Logic.HitRemCore;
using XmlTranslation;
using XmlElementConversion;

namespace FrequencyExport
{
    /// <summary>
    /// Derives from XmlValueTranslator, whose static CopyValue and inherited ConvertOrDefault do
    /// most of the value copying and mapping below.
    /// </summary>
    internal class FrequencyXmlBuilder : XmlValueTranslator
    {
        /// <summary>
        /// Fixed spacing of the linear frequency axis that GetFrequencies builds for resolution 43;
        /// the same value is also written into every note's descriptor.
        /// </summary>
        private const double FftBinWidth = 43.06640625;

        /// <summary>
        /// Set once by the constructor; WriteNote uses it both to convert the band element and to
        /// read attribute values, so it must not be null.
        /// </summary>
        private XmlElementConverter Converter;

        /// <summary>
        /// Maps the source's RemType text to the label written to the output; filled once in the
        /// static constructor and only read afterwards.
        /// </summary>
        private static readonly Dictionary<string, string> BandRemTypeToRemointTypeDict;

        /// <summary>
        /// Shared frequency grid used for every resolution other than 43.
        /// </summary>
        private static readonly OctaveFrequencies Octave = OctaveFrequencies.Instance;
        
        static FrequencyXmlBuilder()
        {
            BandRemTypeToRemointTypeDict = new Dictionary<string, string>();

            // Keys must match the source text exactly, since a default Dictionary compares strings
            // ordinally and case-sensitively; for example "total" is written as "All".
            BandRemTypeToRemointTypeDict.Add("none", "None");
            BandRemTypeToRemointTypeDict.Add("total", "All");
            BandRemTypeToRemointTypeDict.Add("band", "Band Wondow");
        }

        public FrequencyXmlBuilder(XmlElementConverter converter)
        {
            this.Converter = converter;
        }

        internal void WriteNote(XmlElement source, XmlElement destination, string mode)
        {
            XmlElement ArMS_Bands = XmlHelper.SelectSingleNode(source, "InfoDescriptors/ArMS_Bands");

            // The band element is converted into the destination before the descriptor is created,
            // so its output comes first in the destination.
            Converter.ConvertElement(ArMS_Bands, destination);

            XmlElement WSDescriptor_ISO3434 = XmlHelper.AddElement(destination, "WSDescriptor_ISO3434");

            XmlHelper.AddElement(WSDescriptor_ISO3434, "Reaction_Bands_Type", StringTable.Get(36770));

            XmlValueTranslator.CopyValue(StringTable.Get(36804), ArMS_Bands, StringTable.Get(36810), WSDescriptor_ISO3434, StringTable.Get(36858));
            XmlValueTranslator.CopyValue(StringTable.Get(36882), ArMS_Bands, StringTable.Get(36888), WSDescriptor_ISO3434, StringTable.Get(36970));
            XmlValueTranslator.CopyValue(StringTable.Get(36992), ArMS_Bands, StringTable.Get(36998), WSDescriptor_ISO3434, StringTable.Get(37028));
            XmlValueTranslator.CopyValue(StringTable.Get(37052), ArMS_Bands, StringTable.Get(37058), WSDescriptor_ISO3434, StringTable.Get(37082));

            XmlElement attributeSource = XmlHelper.SelectSingleNode(source, StringTable.Get(37106));
            string attributeValue = Converter.GetAttributeValue(attributeSource);
            // When the first location yields an empty string, a second location is read instead,
            // and its result is written even if it is empty too.
            if (attributeValue == "")
            {
                attributeSource = XmlHelper.SelectSingleNode(source, StringTable.Get(37146));
                attributeValue = Converter.GetAttributeValue(attributeSource);
            }
            XmlHelper.AddElement(WSDescriptor_ISO3434, StringTable.Get(37224), attributeValue);

            string RemType = XmlHelper.SelectSingleNode(source, StringTable.Get(37252)).InnerText;
            // Text that is not one of the three dictionary keys goes through ConvertOrDefault's
            // fallback instead of the dictionary.
            XmlHelper.AddElement(WSDescriptor_ISO3434, StringTable.Get(37310), ConvertOrDefault(RemType, BandRemTypeToRemointTypeDict));

            XmlValueTranslator.CopyValue(StringTable.Get(37328), source, StringTable.Get(37342), WSDescriptor_ISO3434, StringTable.Get(37360));

            XmlHelper.AddElement(WSDescriptor_ISO3434, StringTable.Get(37388), StringTable.Get(37414));

            XmlValueTranslator.CopyValue("", source, StringTable.Get(37452), WSDescriptor_ISO3434, null);

            XmlHelper.AddElement(WSDescriptor_ISO3434, StringTable.Get(37480), StringTable.Get(37512));

            // XmlConvert formats with the invariant culture, so the decimal separator is a dot
            // whatever the machine's locale.
            XmlHelper.AddElement(WSDescriptor_ISO3434, StringTable.Get(37532), XmlConvert.ToString(FftBinWidth));

            string readValue = XmlHelper.ReadValue(source, StringTable.Get(37550), StringTable.Get(37612));
            XmlHelper.AddElement(WSDescriptor_ISO3434, StringTable.Get(37618), readValue);

            // Each mode string picks one layout for the data points. The points go inside the
            // descriptor, but the pairs mode also adds its pairs list directly to the destination,
            // after the descriptor.
            if (mode == StringTable.Get(37658))
            {
                AddLinearValues(source, WSDescriptor_ISO3434);
            }
            else if (mode == StringTable.Get(37684) || mode == StringTable.Get(37696) || mode == StringTable.Get(37708)
                || mode == StringTable.Get(37720) || mode == StringTable.Get(37732) || mode == StringTable.Get(37744))
            {
                AddFrequencyValues(source, WSDescriptor_ISO3434);
            }
            else if (mode == StringTable.Get(37756))
            {
                // This mode differs from the six above only by this one extra element, which is
                // written ahead of the points.
                XmlHelper.AddElement(WSDescriptor_ISO3434, StringTable.Get(37794), StringTable.Get(37814));
                AddFrequencyValues(source, WSDescriptor_ISO3434);
            }
            else if (mode == StringTable.Get(37768))
            {
                AddFrequencyValues(source, WSDescriptor_ISO3434);
                AddPairedValues(source, destination);
            }
            else if (mode != StringTable.Get(37780))
            {
                throw new FormatException();
            }
        }

        private void AddFrequencyValues(XmlElement source, XmlElement destination)
        {
            // The resolution is read as a double and truncated, so a text such as 43.5 still
            // selects the linear axis in GetFrequencies.
            double resolution = XmlConvert.ToDouble(XmlHelper.ReadValue(source, StringTable.Get(37832), StringTable.Get(37852)));
            double startFrequency = XmlConvert.ToDouble(XmlHelper.ReadValue(source, StringTable.Get(37860), StringTable.Get(37884)));
            double endFrequency = XmlConvert.ToDouble(XmlHelper.ReadValue(source, StringTable.Get(37894), StringTable.Get(37916)));
            double[] frequencies = GetFrequencies((int)resolution, startFrequency, endFrequency);
            // The offset is added to every value before it is written.
            double offset = XmlConvert.ToDouble(XmlHelper.ReadValue(source, StringTable.Get(37930), StringTable.Get(38022)));
            XmlNodeList values = XmlHelper.SelectNodes(source, StringTable.Get(38028));

            int index = 0;
            // Values are matched to frequencies by position. The source must not hold more value
            // nodes than GetFrequencies returns, or the array lookup throws; extra frequencies are
            // left unused.
            foreach (XmlElement valueNode in values)
            {
                double frequency = frequencies[index];
                double value = XmlConvert.ToDouble(valueNode.InnerText) + offset;
                XmlElement point = XmlHelper.AddElement(destination, StringTable.Get(38042));
                XmlHelper.AddElement(point, StringTable.Get(38058), XmlConvert.ToString(frequency));
                XmlHelper.AddElement(point, StringTable.Get(38064), XmlConvert.ToString(value));
                index++;
            }
        }

        private void AddPairedValues(XmlElement source, XmlElement destination)
        {
            XmlElement pairsSource = XmlHelper.SelectSingleNode(source, StringTable.Get(38070));
            // The pairs block is optional: when the source lacks it, nothing is added.
            if (pairsSource != null)
            {
                XmlElement pairs = XmlHelper.AddElement(destination, StringTable.Get(38114));
                XmlHelper.AddElement(pairs, StringTable.Get(38138), StringTable.Get(38162));

                XmlNodeList firstValues = XmlHelper.SelectNodes(pairsSource, StringTable.Get(38186));
                XmlNodeList secondValues = XmlHelper.SelectNodes(pairsSource, StringTable.Get(38210));
                // First and second values are matched by position, so unequal counts are rejected
                // before any pair is written, when only the pairs header exists.
                if (firstValues.Count != secondValues.Count)
                {
                    throw new FormatException();
                }

                for (int i = 0; i < firstValues.Count; i++)
                {
                    XmlElement pair = XmlHelper.AddElement(pairs, StringTable.Get(38234));
                    XmlHelper.AddElement(pair, StringTable.Get(38250), firstValues[i].InnerText);
                    XmlHelper.AddElement(pair, StringTable.Get(38256), secondValues[i].InnerText);
                }
            }
        }

        private void AddLinearValues(XmlElement source, XmlElement destination)
        {
            int step = XmlConvert.ToInt32(XmlHelper.ReadValue(source, StringTable.Get(38262), StringTable.Get(38282)));
            double start = XmlConvert.ToDouble(XmlHelper.ReadValue(source, StringTable.Get(38288), StringTable.Get(38312)));
            XmlConvert.ToDouble(XmlHelper.ReadValue(source, StringTable.Get(38320), StringTable.Get(38342)));
            XmlNodeList values = XmlHelper.SelectNodes(source, StringTable.Get(38350));

            // Positions start at the start value and advance by the integer step for each value;
            // for example, start 10 and step 5 give 10, 15 and 20 for three values.
            double position = start;
            foreach (XmlElement valueNode in values)
            {
                double value = XmlConvert.ToDouble(valueNode.InnerText);
                XmlElement point = XmlHelper.AddElement(destination, StringTable.Get(38364));
                XmlHelper.AddElement(point, StringTable.Get(38380), XmlConvert.ToString(position));
                XmlHelper.AddElement(point, StringTable.Get(38386), XmlConvert.ToString(value));
                position += step;
            }
        }

        /// <summary>
        /// Resolution 43 gives a linear axis. Any other resolution uses the octave grid, where
        /// GetStep throws ArgumentException unless the resolution is 24, 12, 6 or 3.
        /// </summary>
        private double[] GetFrequencies(int resolution, double startFrequency, double endFrequency)
        {
            List<double> frequencies = new List<double>();

            if (resolution == 43)
            {
                double binWidth = FftBinWidth;
                double frequency = startFrequency;
                // The extra 1 Hz keeps the end frequency included when the running sum lands
                // slightly above it. For example, start 0 and end 86.13 give 0, 43.06640625 and
                // 86.1328125, then the loop stops at 129.19921875.
                while (frequency <= endFrequency + 1d)
                {
                    frequencies.Add(frequency);
                    frequency += binWidth;
                }
            }
            else
            {
                // Both limits are truncated to whole hertz and snapped to grid indices that are
                // multiples of the step, so stepping from startIndex lands exactly on endIndex; a
                // start index above the end index yields an empty array.
                int startIndex = Octave.FindClosestIndex((int)startFrequency, resolution);
                int endIndex = Octave.FindClosestIndex((int)endFrequency, resolution);
                int step = Octave.GetStep(resolution);
                for (int index = startIndex; index <= endIndex; index += step)
                {
                    frequencies.Add(Octave[index]);
                }
            }

            return frequencies.ToArray();
        }
    }
}
