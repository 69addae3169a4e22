/*
 * Builds session reports from XML. SessionReport scans the children of its node's last child and
 * copies the recognized text fields. Each element whose name starts with "Feed" becomes a
 * Measurement, which reads that element's children and parses numeric values with the invariant
 * culture. It keeps the "Image" text as its label. Fields start out empty or zero, so absent
 * elements leave those defaults, and element names that match no case are ignored.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using Headers;

namespace Reporting
{
    class SessionReport
    {
        public string SessionName { get; set; }
        public string Side { get; set; }
        private DateTime date;
        private string time;
        public string Average { get; set; }
        public string FirmwareVersion { get; set; }
        public string Result { get; set; }
        /// <summary>
        /// Entries are added in document order, one per Feed-prefixed element; the list stays empty
        /// when none occur.
        /// </summary>
        public List<SampleData.Measurement> Measurements = new List<SampleData.Measurement>();
        public SessionReport(XmlNode o)
        {
            // Every field is reset before parsing, so an element missing from the XML leaves an
            // empty string rather than null, and the date stays at the default DateTime value.
            SessionName = "";
            Side = "";
            SetDate(new DateTime());
            SetTime("");
            Average = "";
            FirmwareVersion = "";
            Result = "";
            // Only the last child is scanned; if the node has no children, LastChild is null and
            // the foreach throws a NullReferenceException.
            foreach (XmlNode x in o.LastChild) //Sometimes, includes indent.
            {
                // Names match case-sensitively, and a repeated element overwrites the value taken
                // from the earlier one.
                switch (x.Name)
                {
                    case ("SessionName"):
                        SessionName = x.InnerText;
                        break;
                    case ("Side"):
                        Side = x.InnerText;
                        break;
                    case ("DeviceName"):
                        SetTime(x.InnerText);
                        break;
                    case ("Average"):
                        Average = x.InnerText;
                        break;
                    case ("FirmwareVersion"):
                        FirmwareVersion = x.InnerText;
                        break;
                    case ("Result"):
                        Result = x.InnerText;
                        break;
                    default:
                        // Ordinal comparison keeps this prefix check independent of the current
                        // culture, so Feed1, FeedA and a bare Feed all qualify.
                        if (x.Name.StartsWith("Feed", StringComparison.Ordinal))
                        {
                            Measurements.Add(new SampleData.Measurement(x));
                        }
                        break;
                }

            }
        }

        public DateTime GetDate()
        {
            return date;
        }

        public void SetDate(DateTime o)
        {
            date = o;
        }

        public string GetTime()
        {
            return time;
        }

        public void SetTime(string o)
        {
            time = o;
        }
    }
}

namespace SampleData
{
    class Measurement
    {
        public double Frequency { get; set; }
        public double Clearance1 { get; set; }
        public double Clearance2 { get; set; }
        public double Pressure1 { get; set; }
        public double Pressure2 { get; set; }
        public double Deviation { get; set; }
        public double NoiseFloor { get; set; }
        public double SampleRate { get; set; }
        public double Quality { get; set; }
        private string label;

        public Measurement(XmlNode o)
        {
            // All numeric properties start at zero and the label starts empty, so a child missing
            // from the element keeps those defaults.
            Frequency = 0;
                Clearance1 = 0;
                Clearance2 = 0;
                Pressure1 = 0;
                Pressure2 = 0;
                Deviation = 0;
                NoiseFloor = 0;
                SampleRate = 0;
                Quality = 0;
                SetLabel("");
            // Only direct children are visited, and a child repeated under the same name
            // overwrites the earlier value.
            foreach (XmlNode x in o)
            {
                switch (x.Name)
                {
                    case ("F2"):
                        // The invariant culture means a decimal point is expected on any machine,
                        // so text 12.5 gives 12.5. Empty or non-numeric text throws
                        // FormatException, which escapes this constructor and the SessionReport
                        // constructor that called it.
                        Frequency = double.Parse(x.InnerText, CultureInfo.InvariantCulture);
                        break;
                    case ("C1"):
                        Clearance1 = double.Parse(x.InnerText, CultureInfo.InvariantCulture);
                        break;
                    case ("C2"):
                        Clearance2 = double.Parse(x.InnerText, CultureInfo.InvariantCulture);
                        break;
                    case ("P1"):
                        Pressure1 = double.Parse(x.InnerText, CultureInfo.InvariantCulture);
                        break;
                    case ("P2"):
                        Pressure2 = double.Parse(x.InnerText, CultureInfo.InvariantCulture);
                        break;
                    case ("DeltaP"):
                        Deviation = double.Parse(x.InnerText, CultureInfo.InvariantCulture);
                        break;
                    case ("NF"):
                        NoiseFloor = double.Parse(x.InnerText, CultureInfo.InvariantCulture);
                        break;
                    case ("ShiftToRight"):
                        SampleRate = double.Parse(x.InnerText, CultureInfo.InvariantCulture);
                        break;
                    case ("Quality"):
                        Quality = double.Parse(x.InnerText, CultureInfo.InvariantCulture);
                        break;
                    // The Image text is not parsed and is stored as-is through SetLabel.
                    case ("Image"):
                        SetLabel(x.InnerText);
                        break;
                }
            }
        }

        public string GetLabel()
        {
            return label;
        }

        public void SetLabel(string o)
        {
            label = o;
        }
    }
}
