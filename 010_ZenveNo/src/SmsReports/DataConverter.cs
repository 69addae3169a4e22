/*
 * Turns a serialized SMS_BASE session into a new "dataFile" XML document. Convert deserializes the
 * input into the SMS_BASE / SMS_SESSION object graph, writes fixed header elements, then makes two
 * passes over each test's lines. The first pass writes sample lines, each tagged with a fresh
 * Guid. The second pass parses each line's raw sample vector, derives a target level, a start
 * index and an average of neighbouring samples, and writes points and measurements that reuse the
 * same Guids. The Guids link the two views of one line.
 */
using System;

using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

using ZenveNo.StdModuleInterface;
using ZenveNo.XmlTools;

using System.Xml.Serialization;

namespace SmsReports
{
    /// <summary>
    /// Convert reads only smsBase; the output is built entirely in a fresh document.
    /// </summary>
    internal class SmsReportConverter: XmlTranslation.XmlValueTranslator, ZenveNo.Data.DataConverter.IConverter 
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public XmlDocument Convert(XmlDocument smsBase, XmlDocument smsBaseWithInfo, DateTime pTime) 
        {
            // An empty serialized body is treated as "nothing to convert", so callers must handle
            // a null result as well as a document.
            if (smsBase.InnerXml.Length == 0)
                return null; 
            
            XmlSerializer serializer = new XmlSerializer(typeof(ZenveNo.Data.DataConverter.SMS_BASE)); 
            ZenveNo.Data.DataConverter.SMS_BASE d;

            using (StringReader reader = new StringReader(smsBase.InnerXml))
            { 
                // Namespaces stays on so the root can match the namespace-qualified XmlRoot on
                // SMS_BASE. With a null XmlResolver, external references in the input are not
                // fetched while reading.
                XmlTextReader xmlReader = new XmlTextReader(reader);
                xmlReader.Namespaces = true;
                xmlReader.XmlResolver = null;
                d = (ZenveNo.Data.DataConverter.SMS_BASE)serializer.Deserialize(xmlReader); 
            }

            // The output skeleton is built in a fixed order: one Data element holding
            // transmitter/probe parameters, the session name and an empty channelTest, followed by
            // one test element per SMS_TEST.
            XmlDocument dataFile = ZenveNo.XmlTools.XmlHelper.CreateDocument("dataFile", null, "1.7");
            XmlElement DataFile = ZenveNo.XmlTools.XmlHelper.AddElement(dataFile.DocumentElement, "Data");
            XmlElement transmitterParameter = ZenveNo.XmlTools.XmlHelper.AddElement(DataFile, "transmitterParameter", "");
            ZenveNo.XmlTools.XmlHelper.AddAttribute(transmitterParameter, "name", "SCRIPT");
            XmlElement probeParameter = ZenveNo.XmlTools.XmlHelper.AddElement(DataFile, "probeParameter", "SNM");
            ZenveNo.XmlTools.XmlHelper.AddAttribute(probeParameter, "name", "SNM");
            ZenveNo.XmlTools.XmlHelper.AddElement(DataFile, "sessionName", d.SessionName);
            
            ZenveNo.XmlTools.XmlHelper.AddElement(DataFile, "channelTest");

            // idx1 is a 1-based position that counts every test, whatever its type. For example,
            // the second test being NORMAL gives "LEFT 2 Freq vs Bass Res". A type other than
            // NORMAL or NATURAL leaves sEar empty, giving " 2 Freq vs Bass Res".
            int idx1 = 0;
            foreach (ZenveNo.Data.DataConverter.SMS_TEST tst in d.SmsSession.SmsTest)
            {
                idx1++;

                string sEar = "";
                if (tst.Type == "NORMAL")
                    sEar = "LEFT";
                else if (tst.Type == "NATURAL")
                    sEar = "RIGHT";
                
                XmlElement test = ZenveNo.XmlTools.XmlHelper.AddElement(DataFile, "test");
                string ename = sEar + " " + idx1 + " Freq vs Bass Res";
                ZenveNo.XmlTools.XmlHelper.AddElement(test, "name", ename);

                XmlElement resultGroup = ZenveNo.XmlTools.XmlHelper.AddElement(test, "placeholder1");
                ZenveNo.XmlTools.XmlHelper.AddElement(resultGroup, "placeholder2", sEar);
                // REJECTED tests get "proresult" and "prosampleline" element names instead of
                // "result" and "sampleline"; the rest of the layout is identical.
                XmlElement result = ZenveNo.XmlTools.XmlHelper.AddElement(resultGroup, 
                    (tst.Type == "REJECTED") ? "proresult" : "result");
                XmlElement curvex = ZenveNo.XmlTools.XmlHelper.AddElement(test, "curvex");
                
                // datalineID holds one Guid per test line, in list order. The second loop below
                // indexes it with tl_idx, so both loops must walk tst.SmsTestline in the same
                // order, and neither may skip an index.
                List<Guid> datalineID = new List<Guid>();
                foreach (ZenveNo.Data.DataConverter.SMS_TESTLINE ln in tst.SmsTestline)
                {
                    XmlElement testline = ZenveNo.XmlTools.XmlHelper.AddElement(result, 
                        (tst.Type == "REJECTED") ? "prosampleline" : "sampleline");
                    // NATURAL tests report LevelOne as the frequency; every other type reports
                    // SecondaryValue.
                    string fv = (tst.Type == "NATURAL") ? ln.LevelOne.ToString(CultureInfo.InvariantCulture) : ln.SecondaryValue.ToString(CultureInfo.InvariantCulture); 
                    ZenveNo.XmlTools.XmlHelper.AddElement(testline, "frequency", fv);

                    Guid lnid = System.Guid.NewGuid();
                    datalineID.Add(lnid);
                    ZenveNo.XmlTools.XmlHelper.AddElement(testline, "datalink", lnid.ToString());
                }
                XmlElement dlinx = ZenveNo.XmlTools.XmlHelper.AddElement(curvex, "datalinks");
                XmlElement dlink = ZenveNo.XmlTools.XmlHelper.AddElement(dlinx, "datalink");
                ZenveNo.XmlTools.XmlHelper.AddElement(dlink, "name", sEar);
		        XmlElement valueX = ZenveNo.XmlTools.XmlHelper.AddElement(dlink, (sEar == "RIGHT") ? "xValueTree" : "valueX");
                // Reading SmsTestline[0] means each test needs at least one line; an empty list
                // throws ArgumentOutOfRangeException here.
                string sx = (tst.Type == "placeholder3") ? tst.SmsTestline[0].SecondaryValue.ToString(CultureInfo.InvariantCulture) : tst.SmsTestline[0].LevelOne.ToString(CultureInfo.InvariantCulture);
                ZenveNo.XmlTools.XmlHelper.AddElement(valueX, "placeholder4", sx);
                XmlElement points = ZenveNo.XmlTools.XmlHelper.AddElement(dlink, (sEar == "placeholder5") ? "placeholder6" : "points");
                XmlElement y1 = ZenveNo.XmlTools.XmlHelper.AddElement(dlinx, "y1");
                XmlElement y2 = ZenveNo.XmlTools.XmlHelper.AddElement(y1, "y2", "placeholder7");
                ZenveNo.XmlTools.XmlHelper.AddAttribute(y2, "description", "250;500;1000");

                // points2 first receives the orientation/earphone header. It is then reassigned to
                // its nested "points" child, so measurements land there, while valueY/yValueTree
                // points go under the earlier "points" element of the datalink.
                XmlElement points2 = ZenveNo.XmlTools.XmlHelper.AddElement(dlinx, "placeholder8"); 
                
                // Only an Ear value of exactly "L" gives LEFT; any other value, including null,
                // gives RIGHT.
                ZenveNo.XmlTools.XmlHelper.AddElement(points2, "normalOrientation", tst.Ear == "L" ? "LEFT" : "RIGHT");
                ZenveNo.XmlTools.XmlHelper.AddElement(points2, "earPhone", sEar);
                ZenveNo.XmlTools.XmlHelper.AddElement(points2, "testlanguage", "english"); 
                ZenveNo.XmlTools.XmlHelper.AddElement(points2, "threshold", "placeholder9");
                points2 = ZenveNo.XmlTools.XmlHelper.AddElement(points2, "points");

                int tl_idx = 0;
                foreach (ZenveNo.Data.DataConverter.SMS_TESTLINE ln in tst.SmsTestline)
                {
                    string[] svector = ln.SmsRawData.Split(' ');
                    int aa = 0;
                    double[] vector = new double[4096];
                    foreach (string v in svector)
                    {
                        vector[aa++] = System.Convert.ToDouble(v, CultureInfo.InvariantCulture);
                        if (aa == 4096) break;
                    }

                    // Worked example with SecondaryValue 30 and PrimaryValue 60: pnoise = 50, so
                    // sigLev = 0.5 and sigLe = 60. A zero or Int16-overflowing ratio makes
                    // Convert.ToInt16 throw OverflowException.
                    int pnoise = System.Convert.ToInt16(System.Math.Round(100.0 * ln.SecondaryValue / ln.PrimaryValue));
                    double sigLev = 1.00 * pnoise / 100.00;
                    double sigLe = 1.00 * ln.SecondaryValue / sigLev;
                    // Snaps (2*sigLe - SecondaryValue) to the nearest multiple of 60000/8192. In
                    // the example, 90 * 8192/60000 = 12.288 rounds to 12, and 12 / (8192/60000)
                    // gives about 87.89.
                    double dB_L0corr = System.Math.Round((2.0 * sigLe - ln.SecondaryValue) * (8192.0 / 60000.0)) / (8192.0 / 60000.0);

                    double muLevel = dB_L0corr / (2.00 - sigLev);

                    // Continuing the example: muLevel = 87.89 / 1.5, about 58.59, so nrsig = 59.
                    // Then simpos = Math.Round(29.5) = 30, because the default rounding goes to
                    // the even neighbour. FunctStart = round(88 * 0.13653) = 12.
                    int nrsig = System.Convert.ToInt16(System.Math.Round(muLevel));
                    int simpos = System.Convert.ToInt16(System.Math.Round(sigLev * nrsig));
	
                    int FunctStart = System.Convert.ToInt16(System.Math.Round((2.0 * nrsig - simpos) * (8192.0 / 60000.0)));

                    double magnleft = 0.0;
                    int magnleftD = 0;
                    // Averages twelve samples, six on each side of FunctStart, excluding the three
                    // nearest on each side. With FunctStart 12 these are indices 9 down to 4 and
                    // 15 up to 20. FunctStart must be at least 9 and at most 4087 for these
                    // indices to stay inside the buffer.
                    for (int fi=2; fi < 8; fi++)
                    {
                        magnleft = magnleft + vector[FunctStart - 1 - fi];
                        magnleftD++;
                        magnleft = magnleft + vector[FunctStart + 1 + fi];
                        magnleftD++;
                    }

                    magnleft /= magnleftD;

                    XmlElement point = ZenveNo.XmlTools.XmlHelper.AddElement(points, (sEar == "RIGHT") ? "yValueTree" : "valueY");
                    // LEFT tests report LevelOne as the data value; RIGHT and untyped tests report
                    // SecondaryValue.
                    string st = (sEar == "LEFT") ? ln.LevelOne.ToString(CultureInfo.InvariantCulture) : ln.SecondaryValue.ToString(CultureInfo.InvariantCulture);
                    ZenveNo.XmlTools.XmlHelper.AddElement(point, "dataValue", st);
                    ZenveNo.XmlTools.XmlHelper.AddElement(point, "linkFile", datalineID[tl_idx].ToString());

                    // A measurement is written only for lines with at least one measured or
                    // rejected item. tl_idx still advances for skipped lines, which keeps the Guid
                    // pairing aligned.
                    if (ln.AmountMeasured + ln.AmountRejected > 0)  
                    {
                        XmlElement measurement = ZenveNo.XmlTools.XmlHelper.AddElement(points2, "measurement");
                        ZenveNo.XmlTools.XmlHelper.AddElement(measurement, "done", (ln.IsDone == "Y") ? "Y" : "N");
                        ZenveNo.XmlTools.XmlHelper.AddElement(measurement, "target", dB_L0corr.ToString(CultureInfo.InvariantCulture));
                        // Gain is the raw sample at the derived start index itself, not the
                        // neighbour average.
                        ZenveNo.XmlTools.XmlHelper.AddElement(measurement, "gain", vector[FunctStart].ToString(CultureInfo.InvariantCulture));
                        ZenveNo.XmlTools.XmlHelper.AddElement(measurement, "RedNoiseLevel", ln.PrimaryValue.ToString(CultureInfo.InvariantCulture));
                        ZenveNo.XmlTools.XmlHelper.AddElement(measurement, "RedNoiseValue", ln.SecondaryValue.ToString(CultureInfo.InvariantCulture));
                        ZenveNo.XmlTools.XmlHelper.AddElement(measurement, "RedReadLevel", ln.LevelOne.ToString(CultureInfo.InvariantCulture));
                        ZenveNo.XmlTools.XmlHelper.AddElement(measurement, "RedReadValue", ln.LevelTwo.ToString(CultureInfo.InvariantCulture));
                        ZenveNo.XmlTools.XmlHelper.AddElement(measurement, "RedNoiseMagnleft", magnleft.ToString(CultureInfo.InvariantCulture));
                        ZenveNo.XmlTools.XmlHelper.AddElement(measurement, (sEar=="NATURAL") ? "datalink" : "datalink2", datalineID[tl_idx].ToString());
                    }
                    
                    tl_idx++;
                }
            }

            return dataFile; 
        }
    }
}

namespace ZenveNo.Data.DataConverter {
	/// <summary>
	/// Deserialization root for Convert. The input's root element must be SMS_BASE in the namespace
	/// given by XmlRoot, or XmlSerializer.Deserialize throws InvalidOperationException. Convert
	/// reads only SessionName and SmsSession.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute("SMS_BASE", Namespace="uuid:07308515-97A3-4145-BDE3-7AD5C7EA8C30")]
    public class SMS_BASE {
		
		[System.Xml.Serialization.XmlAttributeAttribute("schemaLocation", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string XsiSchemaLocation;
		
		private string sessionName;
		
		private SMS_SESSION smsSession;

		/// <summary>
		/// The constructor sets a default schemaLocation; an xsi:schemaLocation attribute in the
		/// input replaces it during deserialization.
		/// </summary>
		public SMS_BASE() {
			this.XsiSchemaLocation = "uuid:07308515-97A3-4145-BDE3-7AD5C7EA8C30";
		}
        
        [System.Xml.Serialization.XmlElementAttribute("SessionName")]
		public string SessionName {
			get {
				return this.sessionName;
			}
			set {
				this.sessionName = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("SMS_SESSION")]
		public SMS_SESSION SmsSession {
			get {
				return this.smsSession;
			}
			set {
				this.smsSession = value;
			}
		}
	}
    

	public class SMS_RAWDATA {
	}

	/// <summary>
	/// Session metadata is carried as attributes, and tests as repeated SMS_TEST child elements
	/// with no wrapping list element. Convert uses only SmsTest from this class.
	/// </summary>
	public class SMS_SESSION {

		private string name;
		
		private string date;
		
		private int snRelation;
		
		private int rejectionLevel;
		
		private string report;
		
		private System.Collections.Generic.List<SMS_TEST> smsTest;
		
		[System.Xml.Serialization.XmlAttributeAttribute("NAME")]
		public string Name {
			get {
				return this.name;
			}
			set {
				this.name = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("DATE")]
		public string Date {
			get {
				return this.date;
			}
			set {
				this.date = value;
			}
		}
		
		/// <summary>
		/// SN_RELATION and REJECTION_LEVEL are parsed as integers, so non-numeric attribute text
		/// makes deserialization fail.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("SN_RELATION")]
		public int SnRelation {
			get {
				return this.snRelation;
			}
			set {
				this.snRelation = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("REJECTION_LEVEL")]
		public int RejectionLevel {
			get {
				return this.rejectionLevel;
			}
			set {
				this.rejectionLevel = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("REPORT")]
		public string Report {
			get {
				return this.report;
			}
			set {
				this.report = value;
			}
		}

		/// <summary>
		/// Each SMS_TEST element becomes one list item in document order; Convert's numbering and
		/// Guid pairing follow this order.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("SMS_TEST")]
		public System.Collections.Generic.List<SMS_TEST> SmsTest {
			get {
				return this.smsTest;
			}
			set {
				this.smsTest = value;
			}
		}
	}
}
