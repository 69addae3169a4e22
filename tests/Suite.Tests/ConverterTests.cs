using System;
using System.Reflection;
using System.Text;
using System.Xml;
using Xunit;
using ZenveNo.Data.DataConverter;
using ZenveNo.Logic.HitRemCore;

namespace Suite.Tests
{
    /// <summary>
    /// Part 010: each converter of older session files on a small file of its format, the
    /// impedance data sets' export, and the OctaveFrequencies band rules.
    /// </summary>
    public class ConverterTests
    {
        private static XmlDocument Xml(string text)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(text);
            return doc;
        }

        /// <summary> The converters that are internal to the library, created by name. </summary>
        private static IConverter Internal(string typeName)
        {
            Type type = typeof(AudConverter).Assembly.GetType(typeName, true);
            return (IConverter)Activator.CreateInstance(type, true);
        }

        /// <summary>
        /// An IaXml1 session: the masked right-ear curve is merged into the unmasked one of the
        /// same ear, condition, conduction and type; the Weber points go by the side heard.
        /// (The README example.)
        /// </summary>
        [Fact]
        public void IaXml1SessionBecomesSessionXml()
        {
            XmlDocument session = Xml(
                "<Session SessionName='Check-up'>" +
                "<ToneAudiogram type='HL' side='Right' conduction='AC'>" +
                "<Point><frequency>1000</frequency><intensity>20</intensity><intensityMask>-32767</intensityMask></Point>" +
                "<Point><frequency>2000</frequency><intensity>35</intensity><intensityMask>-32767</intensityMask></Point>" +
                "</ToneAudiogram>" +
                "<ToneAudiogram type='HLmasked' side='Right' conduction='AC'>" +
                "<Point><frequency>2000</frequency><intensity>45</intensity><intensityMask>60</intensityMask></Point>" +
                "</ToneAudiogram>" +
                "<Weber><Point><Frequency>500</Frequency><Intensity>30</Intensity><Side>HeardLeft</Side></Point></Weber>" +
                "</Session>");

            XmlDocument result = new AudConverter().Convert(session, null, DateTime.Now);

            Assert.Equal("Check-up", result.SelectSingleNode("/Session/Name").InnerText);
            XmlNodeList tone = result.SelectNodes("//ToneDataSets/ToneData/PureToneAudiometry");
            Assert.Equal(1, tone.Count);
            Assert.Equal("Right", tone[0].SelectSingleNode("Earside").InnerText);
            Assert.Equal("AirConduction", tone[0].SelectSingleNode("Conduction").InnerText);
            XmlNodeList points = tone[0].SelectNodes("Curve/Point");
            Assert.Equal(2, points.Count);
            Assert.Equal("20", points[0].SelectSingleNode("IntUT").InnerText);
            Assert.Equal("45", points[1].SelectSingleNode("IntMT").InnerText);
            Assert.Equal("60", points[1].SelectSingleNode("IntMTMask").InnerText);
            Assert.Equal("Left", result.SelectSingleNode("//WeberDataSets/WeberData/Test/Earside").InnerText);
            Assert.Equal("WeberLeft", result.SelectSingleNode("//WeberDataSets/WeberData/Test/Threshold/Status").InnerText);

            Assert.Throws<Exception>(() => new AudConverter().Convert(session, session, DateTime.Now));
        }

        /// <summary>
        /// A device export (root Audiometry): its softwareid names the converter build and carries
        /// the records; an unknown build converts to nothing.
        /// </summary>
        [Fact]
        public void DeviceExportBecomesSessionXml()
        {
            string us = Definitions.US.ToString();
            string gs = Definitions.GS.ToString();
            string soh = Definitions.SOH.ToString();
            string records =
                "TONE" + us + "Left" + us + "Unaided" + us + "BoneConduction" + us + "HL" + us + "B71" +
                gs + "500" + us + "15" + us + "" + us + "Threshold" +
                gs + "1000" + us + "25" + us + "50" + us + "Threshold" + soh +
                "SPEECH" + us + "Left" + us + "Unaided" + us + "AirConduction" + us + "SDS1" + us + "HL" +
                gs + "40" + us + "" + us + "80" + us + "25" + us + "Threshold";

            XmlDocument export = new XmlDocument();
            export.AppendChild(export.CreateElement("Audiometry"));
            export.DocumentElement.AppendChild(export.CreateElement("softwareid")).InnerText =
                "IA_Data_Converter 1.1.0 build 9" + soh + records;

            XmlDocument result = new AudConverter().Convert(export, null, DateTime.Now);

            XmlNode tone = result.SelectSingleNode("//ToneDataSets/ToneData/PureToneAudiometry");
            Assert.Equal("BoneConduction", tone.SelectSingleNode("Conduction").InnerText);
            Assert.Equal("15", tone.SelectSingleNode("Curve/Point[1]/IntUT").InnerText);
            Assert.Equal("50", tone.SelectSingleNode("Curve/Point[2]/IntMTMask").InnerText);
            Assert.Equal("B71", tone.SelectSingleNode("Curve/Point[2]/Transducer").InnerText);
            XmlNode speech = result.SelectSingleNode("//SpeechDataSets/SpeechData/SpeechAudiometry");
            Assert.Equal("SDS1", speech.SelectSingleNode("MeasurementType").InnerText);
            Assert.Equal("80", speech.SelectSingleNode("Curve/Point/Score").InnerText);

            export.DocumentElement.FirstChild.InnerText = "IA_Data_Converter 0.9" + soh + records;
            Assert.Null(new AudConverter().Convert(export, null, DateTime.Now));
        }

        /// <summary>
        /// A device export whose software id writes its build word with a capital, as in the
        /// converter's own example ("IA_Data_Converter 1.1.0 Build 9"), converts as well.
        /// </summary>
        [Fact]
        public void DeviceExportWithACapitalBuildWordConverts()
        {
            string us = Definitions.US.ToString();
            string gs = Definitions.GS.ToString();
            XmlDocument export = new XmlDocument();
            export.AppendChild(export.CreateElement("Audiometry"));
            export.DocumentElement.AppendChild(export.CreateElement("softwareid")).InnerText =
                "IA_Data_Converter 1.1.0 Build 9" + Definitions.SOH +
                "TONE" + us + "Left" + us + "Unaided" + us + "BoneConduction" + us + "HL" + us + "B71" +
                gs + "500" + us + "15" + us + "" + us + "Threshold";

            XmlDocument result = new AudConverter().Convert(export, null, DateTime.Now);

            Assert.NotNull(result);
            Assert.Equal("15", result.SelectSingleNode("//ToneDataSets/ToneData/PureToneAudiometry/Curve/Point/IntUT").InnerText);
        }

        /// <summary>
        /// An ABR-screening file. Its element and attribute names are hidden strings, so input and
        /// output both carry the placeholder names (StringTable_key). A left-ear block goes to the
        /// second (BC) section, one measure per value followed by a space; the software name is
        /// written Base64-encoded inside its fixed prefix and suffix.
        /// </summary>
        [Fact]
        public void AbrScreeningFileBecomesAuditEvents()
        {
            XmlDocument file = Xml(
                "<Screening><Header/>" +
                "<Block StringTable_1510='StringTable_3284' StringTable_1568='35'><Name>Screener</Name><Values>1.5 2.5 3.5 </Values></Block>" +
                "</Screening>");

            XmlDocument result = new ABRISConverter().Convert(file, null, new DateTime(2020, 1, 31));

            Assert.Null(result.SelectSingleNode("//StringTable_470"));
            XmlNodeList measures = result.SelectNodes("//StringTable_974/StringTable_994/StringTable_1288/StringTable_1324");
            Assert.Equal(3, measures.Count);
            Assert.Equal("2.5", measures[1].SelectSingleNode("StringTable_1350").InnerText);
            string name = result.SelectSingleNode("//StringTable_288/StringTable_308").InnerText;
            Assert.Equal("StringTable_1836ScreenerStringTable_2320", Encoding.UTF8.GetString(Convert.FromBase64String(name)));

            Assert.Throws<Exception>(() => new ABRISConverter().Convert(Xml("<Screening><Header/></Screening>"), null, DateTime.Now));
        }

        /// <summary>
        /// MT10 text: a right-ear tympanogram (volume, peak, then pressure/value pairs on top of
        /// the volume) and a left-ear reflex whose samples are 1000/29 ms apart.
        /// </summary>
        [Fact]
        public void Mt10TextBecomesImpedanceExport()
        {
            string us = Definitions.US.ToString();
            string text =
                Definitions.SOH + "GCRE00" + us + "75" + us + "120" + us + "-20" + us + "10" +
                us + "-200" + us + "5" + us + "0" + us + "30" + us + Definitions.EOT +
                Definitions.SOH + "GRIL00" + Definitions.GS + "1000" + us + "90" + us + "0" + us + "5" + us + "8" + us + "12";

            ImpedanceDataManager manager = new ImpedanceDataManager();
            new MT10Conversions(manager).Load(text);
            XmlDocument export = manager.CreateSessionFromData();

            XmlNode tymp = export.SelectSingleNode("//TYMP/TYMP_SINGLE");
            Assert.Equal("RECHTS", tymp.SelectSingleNode("EAR").InnerText);
            Assert.Equal("1.2", tymp.SelectSingleNode("VOLUME").InnerText);
            Assert.Equal("-20", tymp.SelectSingleNode("PRESSURE").InnerText);
            XmlNodeList rows = tymp.SelectNodes("DATA_SEQUENCE/DATA_ROW");
            Assert.Equal(2, rows.Count);
            Assert.Equal("-200", rows[0].SelectSingleNode("PRESSURE").InnerText);
            Assert.Equal("1.25", rows[0].SelectSingleNode("COMPLIANCE").InnerText);

            XmlNode reflex = export.SelectSingleNode("//REF//gridReflex[ReflexPoints/RPoint]");
            Assert.Equal("L", reflex.SelectSingleNode("Ear").InnerText);
            Assert.Equal("1 kHz", reflex.SelectSingleNode("Frequency").InnerText);
            XmlNodeList samples = reflex.SelectNodes("ReflexPoints/RPoint");
            Assert.Equal(3, samples.Count);
            Assert.Equal("34", samples[1].SelectSingleNode("Time").InnerText);
            Assert.Equal("0.08", samples[1].SelectSingleNode("Compliance").InnerText);
        }

        /// <summary>
        /// A reflex grid cell with no measurement gets a default row whose FreqI is its level's
        /// index: 100 dB is the second of the levels 90 and 100.
        /// </summary>
        [Fact]
        public void ReflexDefaultCellCarriesItsLevelIndex()
        {
            ImpedanceDataManager manager = new ImpedanceDataManager();
            foreach (int[] cell in new[] { new[] { 500, 90 }, new[] { 1000, 100 } })
            {
                ReflexData measured = manager.reflexDataSet.AddReflexMeasurement();
                measured.Ear = 1;
                measured.Frequency = cell[0];
                measured.Level = cell[1];
                measured.ReflexPoints.Add(new ReflexPoint(5, 0));
            }

            XmlDocument export = manager.CreateSessionFromData();

            XmlNode cell500 = export.SelectSingleNode("//REF//gridReflex[FreqC='500 Hz' and IntAcous='100']");
            Assert.Equal(1, cell500.SelectNodes("FreqI").Count);
            Assert.Equal("1", cell500.SelectSingleNode("FreqI").InnerText);
        }

        /// <summary>
        /// SMS session XML: a NORMAL test is the left ear; each line's measurement takes its gain
        /// from the raw vector at the bin computed from F1/F2 and averages the bins around it.
        /// </summary>
        [Fact]
        public void SmsSessionBecomesDataFile()
        {
            StringBuilder raw = new StringBuilder();
            for (int i = 0; i < 64; i++)
            {
                raw.Append(i == 0 ? "" : " ").Append(i);
            }
            XmlDocument sms = Xml(
                "<SMS_BASE xmlns='uuid:07308515-97A3-4145-BDE3-7AD5C7EA8C30'><SessionName>S1</SessionName>" +
                "<SMS_SESSION NAME='n' DATE='d' SN_RELATION='1' REJECTION_LEVEL='2' REPORT='r'>" +
                "<SMS_TEST EAR='L' TYPE='NORMAL' RECORD_TIME='5'>" +
                "<SMS_TESTLINE ISDONE='Y' AMOUNTMEASURED='1' AMOUNTREJECTED='0' F1='120' F2='30' L1='65' L2='55'>" +
                "<SMS_RAWDATA>" + raw + "</SMS_RAWDATA></SMS_TESTLINE></SMS_TEST></SMS_SESSION></SMS_BASE>");

            XmlDocument result = Internal("SmsReports.SmsReportConverter").Convert(sms, null, DateTime.Now);

            Assert.Equal("S1", result.SelectSingleNode("/dataFile/Data/sessionName").InnerText);
            Assert.Equal("LEFT 1 Freq vs Bass Res", result.SelectSingleNode("//test/name").InnerText);
            XmlNode measurement = result.SelectSingleNode("//measurement");
            Assert.Equal("29", measurement.SelectSingleNode("gain").InnerText);
            Assert.Equal("29", measurement.SelectSingleNode("RedNoiseMagnleft").InnerText);
            Assert.Equal("Y", measurement.SelectSingleNode("done").InnerText);
        }

        /// <summary>
        /// "Session/Test" XML to a Results document: the patient's details are copied and mapped,
        /// and a test holding NotTested data gives no Test element.
        /// </summary>
        [Fact]
        public void SessionXmlBecomesResults()
        {
            XmlDocument old = Xml(
                "<Sessions><Session><Operator>op</Operator><Remark>note</Remark><Transducer>HDA200headphones</Transducer>" +
                "<PatientInfo><FirstName>Ann</FirstName><LastName>Lee</LastName><BirthDate>1970-01-01</BirthDate><Gender>F</Gender></PatientInfo>" +
                "<Test><Date>2020-01-31</Date><Data><NotTested/></Data></Test></Session></Sessions>");

            XmlDocument result = Internal("XmlConversion.ResultConverter").Convert(old, null, new DateTime(2020, 1, 31, 14, 5, 9));

            Assert.Equal("urn:results", result.DocumentElement.NamespaceURI);
            XmlNode session = result.DocumentElement.SelectSingleNode("Session");
            Assert.Equal("2020-01-31T14:05:09", session.SelectSingleNode("CreatedDate").InnerText);
            Assert.Equal("Ann", session.SelectSingleNode("Patient/Details/GivenName").InnerText);
            Assert.Equal("note", session.SelectSingleNode("Patient/Details/Comment").InnerText);
            Assert.NotNull(session.SelectSingleNode("Patient/Details/Hearing/HDA200/Type"));
            Assert.Null(session.SelectSingleNode("Test"));
        }

        /// <summary>
        /// The impedance sets: Split226AndHigh moves the other probe tones to the high set, and the
        /// export then writes one TYMP element per set; sets without data write nothing.
        /// </summary>
        [Fact]
        public void ImpedanceSetsSplitAndExport()
        {
            ImpedanceDataManager manager = new ImpedanceDataManager();
            manager.tympDataSet226.AddTympMeasurement((int)eEar.Left, 226).TympPoints.Add(new TympPoint(0, 500));
            manager.tympDataSet226.AddTympMeasurement((int)eEar.Left, 1000).TympPoints.Add(new TympPoint(0, 700));

            manager.Split226AndHigh();

            Assert.Equal(1, manager.tympDataSet226.Count());
            Assert.Equal(1000, manager.tympDataSetHigh.GetTympMeasurement(0).ProbeToneFrequency);
            XmlDocument export = manager.CreateSessionFromData();
            XmlNodeList tymp = export.SelectNodes("//TEST_RESULTS/TYMP/TYMP_SINGLE/PROBE_TONE");
            Assert.Equal(2, tymp.Count);
            Assert.Equal("226", tymp[0].InnerText);
            Assert.Equal("1000", tymp[1].InnerText);
            Assert.Null(export.SelectSingleNode("//REF"));
            Assert.Null(export.SelectSingleNode("//DECAY"));
        }

        /// <summary>
        /// An ETF2 set where one measurement got no points beside one that has them still exports:
        /// the start pressure comes from the measurement with points (120 rounds up to 150).
        /// </summary>
        [Fact]
        public void Etf2SetWithAMeasurementWithoutPointsExports()
        {
            ImpedanceDataManager manager = new ImpedanceDataManager();
            Etf2Data measured = manager.etf2DataSet.AddEtf2Measurement();
            measured.Etf2Points.Add(new Etf2Point(120, 0));
            measured.Etf2Points.Add(new Etf2Point(110, 100));
            manager.etf2DataSet.AddEtf2Measurement();

            XmlDocument export = manager.CreateSessionFromData();

            Assert.Equal("150", export.SelectSingleNode("//ETF2//START_PRESSURE").InnerText);
            Assert.Equal(2, export.SelectNodes("//ETF2//PTC_SINGLE").Count);
        }

        /// <summary>
        /// Bands: a resolution picks every 1st, 2nd, 4th or 8th table entry; a frequency goes to
        /// the nearer valid band, ties to the upper one; above the table it gets the last band.
        /// </summary>
        [Fact]
        public void OctaveFrequenciesFindTheClosestBand()
        {
            OctaveFrequencies octave = OctaveFrequencies.Instance;

            Assert.Equal(8, octave.GetStep(3));
            Assert.Throws<ArgumentException>(() => octave.GetStep(5));
            Assert.Equal(1000, octave[octave.FindClosestIndex(1000, 24)]);
            Assert.Equal(0, octave.FindClosestIndex(70, 3));
            Assert.Equal(8, octave.FindClosestIndex(75, 3));
            Assert.Equal(67, octave.FindClosestFrequency(65, 12));
            Assert.Equal(200, octave.FindClosestIndex(25000, 3));
            Assert.Equal(20000, octave.FindClosestFrequency(25000, 24));
        }

        /// <summary>
        /// A rejected report whose completion state carries a D_4_B_MA element converts: the
        /// element's result code and its reference are written; so does a print intervention's
        /// result element G_4_MA.
        /// </summary>
        [Fact]
        public void ReportWithACompletionElementConverts()
        {
            Type type = typeof(AudConverter).Assembly.GetType("ElementMapping.XmlElementConverter", true);
            object converter = Activator.CreateInstance(type, true);
            object header = Activator.CreateInstance(typeof(AudConverter).Assembly.GetType("Headers.ReportHeader", true), true);
            XmlDocument source = Xml(
                "<UserRejectSCO><D_1_MA>3</D_1_MA><D_4_B_MA A_12_A_MA='A7'><B_4_A_MA>R-1</B_4_A_MA></D_4_B_MA>" +
                "<CommonInformation/></UserRejectSCO>");
            XmlDocument target = Xml("<Issue/>");
            object[] arguments = { source.DocumentElement, target.DocumentElement, header, null };

            type.GetMethod("ConvertElement", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(converter, arguments);

            XmlElement element = (XmlElement)arguments[3];
            Assert.Equal("A7", element.SelectSingleNode("OperationalS_DT").InnerText);
            Assert.Equal("R-1", element.SelectSingleNode("OperationalReferenceRe_US").InnerText);

            // A print intervention's result element is read the same way.
            arguments[0] = Xml("<PrintReportIntervention><G_4_MA A_12_A_MA='P3'/></PrintReportIntervention>").DocumentElement;
            type.GetMethod("ConvertElement", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(converter, arguments);
            Assert.Equal("P3", ((XmlElement)arguments[3]).SelectSingleNode("ResultCode").InnerText);
        }
    }
}
