/*
 * Converts an input XML document holding up to two ear measurements into a new XML document built
 * from fixed string-table names and values. Convert first calls GetData, which reads the input
 * into the instance fields: the two point lists, the masking and conduction flags, the volume, the
 * result code and the software name. It then calls CreateDoc, which writes the output tree from
 * those fields, with help from AddToneConditions, AddSoftwareConfiguration, GetEarCondition and
 * ConvertResult. The fields are never reset between calls, so a second Convert on the same
 * instance appends more points to the lists and keeps the earlier flags.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

using System.Runtime.CompilerServices;
using ZenveNo.XmlTools;
using ZenveNo.GeneralSuiteAndModuleInterface;
using System.Globalization;

namespace ZenveNo.Data.DataConverter
{
	/// <summary>
	/// Class for conberting eeabr file
	/// </summary>
	public class ABRISConverter : IConverter
	{
		//Firm
		private List<XYPoint> leftEar;
		/// <summary>
		/// Per-ear lists of points filled by ParsePoints during GetData. CreateDoc writes a section
		/// for an ear only when its list holds more than one point.
		/// </summary>
		private List<XYPoint> rightEar;

		//SystemInfo
		private int frequency;
		/// <summary>
		/// Concatenated first-child text of both measurement elements. It is Base64-encoded in the
		/// output rather than written as is.
		/// </summary>
		private string softwareName;
		private string softwareVersion;
		/// <summary>
		/// Starts at 40 and is replaced by the input's integer attribute in GetData. attenuation
		/// and masking are never read from the input, so they stay at their constructor value or
		/// the int default of 0.
		/// </summary>
		private int volume;
		private int attenuation;
		private int masking;
		/// <summary>
		/// Both flags are overwritten together from the header attribute in GetData, so the
		/// constructor's true values matter only if GetData never reaches that step.
		/// </summary>
		private bool cancelMasking;
		private bool noiseMasking;
		/// <summary>
		/// hasAC is set only by a left-ear measurement and hasBC only by a right-ear one.
		/// GetEarCondition reads each flag only for the matching side.
		/// </summary>
		private bool hasAC;
		private bool hasBC;
		/// <summary>
		/// Raw result attribute of the first measurement. ConvertResult maps it once for each ear
		/// section.
		/// </summary>
		private string AggregatedResults;
		/// <summary>
		/// Set to -1 by the constructor and not changed here, so AddSoftwareConfiguration writes
		/// that enum value's ToString.
		/// </summary>
		private RegionCode regionCode;

		/// <summary>
		/// Builds the whole output tree under root, in document order: audit header, dates,
		/// firmware, system info, the subject's shared tone conditions, then an optional right-ear
		/// section and an optional left-ear section. It must run after GetData has filled the
		/// fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateDoc(XmlElement root, DateTime createDate)
		{
			
			
			
			
			XmlElement auditEvents = XmlHelper.AddElement(root, StringTable.StringTable.GetString(0));
			XmlElement audithMaster = XmlHelper.AddElement(auditEvents, StringTable.StringTable.GetString(18), StringTable.StringTable.GetString(38));
			audithMaster.SetAttribute(StringTable.StringTable.GetString(56), StringTable.StringTable.GetString(90));
			// One formatted timestamp is reused for both date elements, so start and end are
			// identical.
			string collStartEndDate = XmlConvert.ToString(createDate, StringTable.StringTable.GetString(108));
			XmlHelper.AddElement(auditEvents, StringTable.StringTable.GetString(150), collStartEndDate);
			XmlHelper.AddElement(auditEvents, StringTable.StringTable.GetString(168), collStartEndDate);
			
			XmlElement firmware = XmlHelper.AddElement(auditEvents, StringTable.StringTable.GetString(186), StringTable.StringTable.GetString(202));
			firmware.SetAttribute(StringTable.StringTable.GetString(216), StringTable.StringTable.GetString(234));
			XmlHelper.AddElement(auditEvents, StringTable.StringTable.GetString(246), StringTable.StringTable.GetString(274));
		
			
			XmlElement systemInfo = XmlHelper.AddElement(auditEvents, StringTable.StringTable.GetString(288));

			
			XmlElement softName = XmlHelper.AddElement(systemInfo, StringTable.StringTable.GetString(308), softwareName);
			// Encoding runs after AddElement has set the plain name, because EncodeSoftwareName
			// reads and replaces the element's InnerText.
			EncodeSoftwareName(ref softName);
			// A fresh GUID is generated on every call, so two conversions of the same input never
			// produce identical output.
			XmlHelper.AddElement(systemInfo, StringTable.StringTable.GetString(324), Guid.NewGuid().ToString());
			XmlElement softConf = XmlHelper.AddElement(systemInfo, StringTable.StringTable.GetString(336));
			AddSoftwareConfiguration(softConf);

			XmlElement subject = XmlHelper.AddElement(auditEvents, StringTable.StringTable.GetString(356));
			XmlHelper.AddElement(subject, StringTable.StringTable.GetString(368), StringTable.StringTable.GetString(388));

			XmlElement testConditions = XmlHelper.AddElement(subject, StringTable.StringTable.GetString(410));

			XmlElement conditions = XmlHelper.AddElement(testConditions, StringTable.StringTable.GetString(422));
			XmlElement signals = XmlHelper.AddElement(conditions, StringTable.StringTable.GetString(450));

		
			// Tone conditions are always written, even when neither ear section follows.
			AddToneConditions(signals);
			
			
			// A single point or none skips the section entirely. GetEarCondition uses the same
			// threshold, but that check is only reached from inside this block.
			if (rightEar.Count > 1)
			{
				XmlElement ac = XmlHelper.AddElement(conditions, StringTable.StringTable.GetString(470));
				XmlElement acStimuli = XmlHelper.AddElement(ac, StringTable.StringTable.GetString(490));
				XmlHelper.AddElement(acStimuli, StringTable.StringTable.GetString(504), StringTable.StringTable.GetString(522));
				XmlElement acStimulus = XmlHelper.AddElement(acStimuli, StringTable.StringTable.GetString(536));
				
				XmlHelper.AddElement(acStimulus, StringTable.StringTable.GetString(582), StringTable.StringTable.GetString(594));
				XmlHelper.AddElement(acStimulus, StringTable.StringTable.GetString(602), StringTable.StringTable.GetString(614));
				XmlHelper.AddElement(acStimulus, StringTable.StringTable.GetString(622), StringTable.StringTable.GetString(634));
				XmlHelper.AddElement(acStimulus, StringTable.StringTable.GetString(642), StringTable.StringTable.GetString(654));
				
				XmlElement acParams = XmlHelper.AddElement(acStimuli, StringTable.StringTable.GetString(662));
				XmlHelper.AddElement(acParams, StringTable.StringTable.GetString(706), StringTable.StringTable.GetString(718));
				XmlHelper.AddElement(acParams, StringTable.StringTable.GetString(726), StringTable.StringTable.GetString(738));
				XmlHelper.AddElement(acParams, StringTable.StringTable.GetString(746), StringTable.StringTable.GetString(758));
				XmlHelper.AddElement(acParams, StringTable.StringTable.GetString(766), StringTable.StringTable.GetString(778));

				
				XmlElement rightTensMeas = XmlHelper.AddElement(acStimuli, StringTable.StringTable.GetString(786));
				// The condition attribute comes from the point count and hasBC. See
				// GetEarCondition.
				XmlHelper.AddAttribute(rightTensMeas, StringTable.StringTable.GetString(806), GetEarCondition(EarSide.Right));
				foreach (XYPoint point in rightEar)
				{
					XmlElement mess = XmlHelper.AddElement(rightTensMeas, StringTable.StringTable.GetString(822));
					// X is the zero-based position index from ParsePoints, and Y is written with
					// the invariant culture so the decimal separator is always a dot.
					XmlHelper.AddElement(mess, StringTable.StringTable.GetString(836), point.X.ToString());
					XmlHelper.AddElement(mess, StringTable.StringTable.GetString(848), point.Y.ToString(CultureInfo.InvariantCulture));
				}

				XmlElement acResponse = XmlHelper.AddElement(acStimuli, StringTable.StringTable.GetString(866));
				XmlHelper.AddAttribute(acResponse, StringTable.StringTable.GetString(876), StringTable.StringTable.GetString(892));

				XmlHelper.AddElement(acStimuli, StringTable.StringTable.GetString(912), StringTable.StringTable.GetString(942));
				// Both ear sections receive the same result value, because only one result
				// attribute is kept.
				XmlHelper.AddElement(acStimuli, StringTable.StringTable.GetString(950), ConvertResult(AggregatedResults));
			}

			//BC measures
			if (leftEar.Count > 1)
			{
				// Mirrors the right-ear block with a different set of table strings, using leftEar
				// and hasAC.
				XmlElement bc = XmlHelper.AddElement(conditions, StringTable.StringTable.GetString(974));
				XmlElement bcStimuli = XmlHelper.AddElement(bc, StringTable.StringTable.GetString(994));
				XmlHelper.AddElement(bcStimuli, StringTable.StringTable.GetString(1008), StringTable.StringTable.GetString(1026));
				XmlElement bcStimulus = XmlHelper.AddElement(bcStimuli, StringTable.StringTable.GetString(1038));
				XmlHelper.AddElement(bcStimulus, StringTable.StringTable.GetString(1084), StringTable.StringTable.GetString(1096));
				XmlHelper.AddElement(bcStimulus, StringTable.StringTable.GetString(1104), StringTable.StringTable.GetString(1116));
				XmlHelper.AddElement(bcStimulus, StringTable.StringTable.GetString(1124), StringTable.StringTable.GetString(1136));
				XmlHelper.AddElement(bcStimulus, StringTable.StringTable.GetString(1144), StringTable.StringTable.GetString(1156));

				XmlElement bcParams = XmlHelper.AddElement(bcStimuli, StringTable.StringTable.GetString(1164));
				XmlHelper.AddElement(bcParams, StringTable.StringTable.GetString(1208), StringTable.StringTable.GetString(1220));
				XmlHelper.AddElement(bcParams, StringTable.StringTable.GetString(1228), StringTable.StringTable.GetString(1240));
				XmlHelper.AddElement(bcParams, StringTable.StringTable.GetString(1248), StringTable.StringTable.GetString(1260));
				XmlHelper.AddElement(bcParams, StringTable.StringTable.GetString(1268), StringTable.StringTable.GetString(1280));

				
				XmlElement leftTensMeas = XmlHelper.AddElement(bcStimuli, StringTable.StringTable.GetString(1288));
				XmlHelper.AddAttribute(leftTensMeas, StringTable.StringTable.GetString(1308), GetEarCondition(EarSide.Left));
				foreach (XYPoint point in leftEar)
				{
					XmlElement mess = XmlHelper.AddElement(leftTensMeas, StringTable.StringTable.GetString(1324));
					XmlHelper.AddElement(mess, StringTable.StringTable.GetString(1338), point.X.ToString());
					XmlHelper.AddElement(mess, StringTable.StringTable.GetString(1350), point.Y.ToString(CultureInfo.InvariantCulture));
				}
				
				XmlElement bcResponse = XmlHelper.AddElement(bcStimuli, StringTable.StringTable.GetString(1368));
				XmlHelper.AddAttribute(bcResponse, StringTable.StringTable.GetString(1378), StringTable.StringTable.GetString(1394));
				
				XmlHelper.AddElement(bcStimuli, StringTable.StringTable.GetString(1414), StringTable.StringTable.GetString(1444));
				XmlHelper.AddElement(bcStimuli, StringTable.StringTable.GetString(1452), ConvertResult(AggregatedResults));
			}
		}

		/// <summary>
		/// Reads the input root's first three child nodes as header, first measurement and optional
		/// second measurement. Any exception, such as a missing header, a non-element node, a
		/// missing attribute or a bad number, is caught and reported as false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool GetData(XmlDocument indoc)
		{
			try
			{
				XmlElement root = indoc.DocumentElement;

				XmlNodeList rootNodes = root.ChildNodes;
				// The XmlNodeList indexer returns null past the end, so a root with one child
				// gives a null man and two children give a null boneMan. A casting failure on a
				// non-element node lands in the catch.
				XmlElement header = (XmlElement)rootNodes[0]; 
				XmlElement man = (XmlElement)rootNodes[1]; 
				XmlElement boneMan = (XmlElement)rootNodes[2]; 

				// Noise masking is true only when the header attribute equals the expected string,
				// and cancelMasking simply copies it.
				noiseMasking = false;
				if (header.GetAttribute(StringTable.StringTable.GetString(1476)) == StringTable.StringTable.GetString(1490))
				{
					noiseMasking = true;
				}
				cancelMasking = noiseMasking;
				if (man == null)
				{
					return false;
				}

				
				// An unrecognised side yields (EarSide)(-1). That value matches neither branch
				// here or below, so no flag is set and no points are parsed for this element.
				EarSide ear = ParseEarSide(man.GetAttribute(StringTable.StringTable.GetString(1510)));
				if(ear==EarSide.Left)
				{
					hasAC = true;
					if (man.GetAttribute(StringTable.StringTable.GetString(1520)) == StringTable.StringTable.GetString(1536))
					{
						hasAC = false;
					}
				}
				else if(ear == EarSide.Right)
				{
					hasBC = true;
					if (man.GetAttribute(StringTable.StringTable.GetString(1544)) == StringTable.StringTable.GetString(1560))
					{
						hasBC = false;
					}
				}

				// XmlConvert.ToInt32 throws on an empty or non-numeric attribute, which makes
				// GetData return false.
				volume = XmlConvert.ToInt32(man.GetAttribute(StringTable.StringTable.GetString(1568)));
				AggregatedResults = man.GetAttribute(StringTable.StringTable.GetString(1590));

				XmlNodeList manChild = man.ChildNodes;
				// The first child supplies the software name and the second the space-separated
				// point values. Fewer than two children throws and returns false.
				softwareName = manChild[0].InnerText;
				string helpStrg = manChild[1].InnerText;

				if (ear == EarSide.Left)
				{
					ParsePoints(helpStrg, leftEar);
				}
				if (ear == EarSide.Right)
				{
					ParsePoints(helpStrg, rightEar);
				}

				// One measurement is enough for success.
				if (boneMan == null)
				{
					return true;
				}

				ear = ParseEarSide(boneMan.GetAttribute(StringTable.StringTable.GetString(1612)));
				if (ear == EarSide.Left)
				{
					hasAC = true;
					if (boneMan.GetAttribute(StringTable.StringTable.GetString(1622)) == StringTable.StringTable.GetString(1638))
					{
						hasAC = false;
					}
				}
				else if (ear == EarSide.Right)
				{
					hasBC = true;
					if (boneMan.GetAttribute(StringTable.StringTable.GetString(1646)) == StringTable.StringTable.GetString(1662))
					{
						hasBC = false;
					}
				}

				manChild = boneMan.ChildNodes;
				// The second name is appended directly, with no separator, to the first.
				softwareName += manChild[0].InnerText;
				helpStrg = manChild[1].InnerText;

				// If both measurements name the same side, their points go into one list and the X
				// indices restart at 0 for the second run.
				if (ear == EarSide.Left)
				{
					ParsePoints(helpStrg, leftEar);
				}
				if (ear == EarSide.Right)
				{
					ParsePoints(helpStrg, rightEar);
				}
				

			}
			catch (System.Exception)
			{ 
				// The fields may already be partly filled when this returns, and Convert then
				// throws.
				return false;
			}
			return true;
		}

		/// <summary>
		/// Appends a fixed block of four timing sub-elements under signals. Each holds a constant
		/// value element and an empty sibling, and none depends on instance state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddToneConditions(XmlElement signals)
		{
			XmlElement tonesCond = XmlHelper.AddElement(signals, StringTable.StringTable.GetString(1670));
			XmlHelper.AddElement(tonesCond, StringTable.StringTable.GetString(1710), StringTable.StringTable.GetString(1714));
			XmlElement contConds = XmlHelper.AddElement(tonesCond, StringTable.StringTable.GetString(1724));
			XmlHelper.AddElement(contConds, StringTable.StringTable.GetString(1740), StringTable.StringTable.GetString(1744));
			XmlHelper.AddElement(contConds, StringTable.StringTable.GetString(1746), "");
			XmlElement warningTime = XmlHelper.AddElement(tonesCond, StringTable.StringTable.GetString(1752));
			XmlHelper.AddElement(warningTime, StringTable.StringTable.GetString(1768), StringTable.StringTable.GetString(1744));
			XmlHelper.AddElement(warningTime, StringTable.StringTable.GetString(1774), "");
			XmlElement toneDuration = XmlHelper.AddElement(tonesCond, StringTable.StringTable.GetString(1780));
			XmlHelper.AddElement(toneDuration, StringTable.StringTable.GetString(1796), StringTable.StringTable.GetString(1800));
			XmlHelper.AddElement(toneDuration, StringTable.StringTable.GetString(1802), "");
			XmlElement toneSeparDur = XmlHelper.AddElement(tonesCond, StringTable.StringTable.GetString(1808));
			XmlHelper.AddElement(toneSeparDur, StringTable.StringTable.GetString(1824), StringTable.StringTable.GetString(1828));
			XmlHelper.AddElement(toneSeparDur, StringTable.StringTable.GetString(1830), "");
		}

		/// <summary>
		/// Wraps the element's text between two string-table values, encodes the result as UTF-8
		/// and replaces the text with its Base64 form. This is reversible, not a hash.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void EncodeSoftwareName(ref XmlElement softwareElement)
		{
			string k = StringTable.StringTable.GetString(1836);
			string id = k + softwareElement.InnerText + StringTable.StringTable.GetString(2320);
			byte[] utfString = new byte[id.Length];
			utfString = System.Text.Encoding.UTF8.GetBytes(id);
			string encryptedString = System.Convert.ToBase64String(utfString);
			softwareElement.InnerText = encryptedString;
		}

		/// <summary>
		/// Fills the software-configuration element with fixed table values plus instance state:
		/// softwareVersion, regionCode, volume, attenuation, masking and both masking flags.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddSoftwareConfiguration(XmlElement SoftConf)
		{
			// A separate GUID from the one CreateDoc writes, attached as an attribute of the
			// device element.
			string rndNr = System.Guid.NewGuid().ToString();
			XmlHelper.AddAttribute(SoftConf, StringTable.StringTable.GetString(2352), StringTable.StringTable.GetString(2370));
			XmlElement softParams = XmlHelper.AddElement(SoftConf, StringTable.StringTable.GetString(2376));
			XmlElement deviceSN = XmlHelper.AddElement(softParams, StringTable.StringTable.GetString(2396), softwareVersion);
			XmlHelper.AddAttribute(deviceSN, StringTable.StringTable.GetString(2424), rndNr);
			XmlHelper.AddElement(softParams, StringTable.StringTable.GetString(2436), regionCode.ToString());
			XmlElement limit = XmlHelper.AddElement(softParams, StringTable.StringTable.GetString(2452));
			XmlHelper.AddElement(limit, StringTable.StringTable.GetString(2472), StringTable.StringTable.GetString(2492));
			XmlHelper.AddElement(limit, StringTable.StringTable.GetString(2506), "");
			XmlElement serProgram = XmlHelper.AddElement(softParams, StringTable.StringTable.GetString(2540));
			XmlHelper.AddElement(serProgram, StringTable.StringTable.GetString(2552), softwareVersion);
			XmlElement interaction = XmlHelper.AddElement(serProgram, StringTable.StringTable.GetString(2572));
			XmlElement interactorOpt = XmlHelper.AddElement(interaction, StringTable.StringTable.GetString(2592));
			XmlElement PatientTest = XmlHelper.AddElement(interactorOpt, StringTable.StringTable.GetString(2620));
			XmlHelper.AddElement(PatientTest, StringTable.StringTable.GetString(2634), StringTable.StringTable.GetString(2660));
			XmlHelper.AddElement(PatientTest, StringTable.StringTable.GetString(2674), volume.ToString());
			XmlHelper.AddElement(PatientTest, StringTable.StringTable.GetString(2696), StringTable.StringTable.GetString(2712));
			XmlHelper.AddElement(PatientTest, StringTable.StringTable.GetString(2726), XmlConvert.ToString(0));
			XmlHelper.AddElement(PatientTest, StringTable.StringTable.GetString(2750), StringTable.StringTable.GetString(2796));
			XmlHelper.AddElement(PatientTest, StringTable.StringTable.GetString(2810), StringTable.StringTable.GetString(2838));
			XmlHelper.AddElement(PatientTest, StringTable.StringTable.GetString(2852), StringTable.StringTable.GetString(2892));
			XmlHelper.AddElement(PatientTest, StringTable.StringTable.GetString(2906), StringTable.StringTable.GetString(2928));
			XmlHelper.AddElement(PatientTest, StringTable.StringTable.GetString(2942), attenuation.ToString());
			XmlHelper.AddElement(PatientTest, StringTable.StringTable.GetString(2966), masking.ToString());
			// bool.ToString gives "True" or "False", and lowercasing yields "true" or "false", the
			// XML Schema boolean form.
			XmlHelper.AddElement(PatientTest, StringTable.StringTable.GetString(2996), cancelMasking.ToString().ToLower());
			XmlHelper.AddElement(PatientTest, StringTable.StringTable.GetString(3028), noiseMasking.ToString().ToLower());
		}

		/// <summary>
		/// Chooses one of three strings per side: one for one point or fewer, one when the side's
		/// flag is set, and one otherwise. For a right list of 5 points with hasBC false, it
		/// returns the third right-side string. An undefined side returns an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetEarCondition(EarSide side)
		{
			if (side == EarSide.Right)
			{
				if (rightEar.Count <= 1)
				{
					return StringTable.StringTable.GetString(3072);
				}
				if (hasBC)
				{
					return StringTable.StringTable.GetString(3092);
				}
				return StringTable.StringTable.GetString(3104);
			}
			if (side == EarSide.Left)
			{
				if (leftEar.Count <= 1)
				{
					return StringTable.StringTable.GetString(3118);
				}
				if (hasAC)
				{
					return StringTable.StringTable.GetString(3138);
				}
				return StringTable.StringTable.GetString(3150);
			}
			return "";
		}

		/// <summary>
		/// Maps two recognised input codes to their output codes. Any other value, including the
		/// empty default, falls to the third code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ConvertResult(string res)
		{
			if (res == StringTable.StringTable.GetString(3164))
			{
				return StringTable.StringTable.GetString(3192);
			}
			if (res == StringTable.StringTable.GetString(3178))
			{
				return StringTable.StringTable.GetString(3214);
			}
			return StringTable.StringTable.GetString(3228);
		}

		/// <summary>
		/// Accepts three spellings for each side, compared exactly and case-sensitively. Anything
		/// else, including an empty attribute, returns the undefined value -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private EarSide ParseEarSide(string ear)
		{
			if (ear == StringTable.StringTable.GetString(3250) ||
				ear == StringTable.StringTable.GetString(3264) ||
				ear == StringTable.StringTable.GetString(3278))
			{
				return EarSide.Right;
			}
			if (ear == StringTable.StringTable.GetString(3284) ||
				ear == StringTable.StringTable.GetString(3296) ||
				ear == StringTable.StringTable.GetString(3308))
			{
				return EarSide.Left;
			}
			// The cast creates a value outside the named members, which callers treat as "neither
			// ear".
			return (EarSide)(-1);
		}

		/// <summary>
		/// Splits on single spaces and appends one point per token, with X as the running
		/// zero-based index and Y as the parsed value. For example, "10 20.5 30" adds (0,10),
		/// (1,20.5) and (2,30). The index restarts at 0 on each call while the list keeps its
		/// earlier points.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ParsePoints(string pointsText, List<XYPoint> points )
		{
		    string value = "";
		    double column = 0;
		    foreach (char ch in pointsText)
		    {
		        if (ch == ' ')
		        {
		            double y = XmlConvert.ToDouble(value);
		            points.Add(new XYPoint(column, y));
		            column++;
		            value = "";
		        }
		        else
		        {
		            value = value + ch;
		        }
		    }
		    // A trailing space leaves nothing here, so no extra point is added. The last token is
		    // added only when it is not whitespace.
		    if (value.Trim().Length > 0)
		    {
		        points.Add(new XYPoint(column, XmlConvert.ToDouble(value)));
		    }
		}

		/// <summary>
		/// Requires outdoc to be null and GetData to succeed, and otherwise throws. It returns a
		/// newly created document rather than filling one passed in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public XmlDocument Convert(XmlDocument indoc, XmlDocument outdoc, DateTime createDate)
		{
			// Short-circuit means that a non-null outdoc throws before GetData runs, leaving the
			// fields untouched.
			if (outdoc != null || !GetData(indoc))
			{
				throw new Exception(StringTable.StringTable.GetString(3314));
			}
			

			XmlDocument doc = XmlHelper.CreateDocument(	StringTable.StringTable.GetString(3398),
				StringTable.StringTable.GetString(3414),
				StringTable.StringTable.GetString(3438));

			XmlHelper.ReadValue(indoc.DocumentElement, StringTable.StringTable.GetString(3444), StringTable.StringTable.GetString(3464));
			
			// Runs only after GetData has filled the fields that CreateDoc reads.
			CreateDoc(doc.DocumentElement, createDate);
			
			return doc;
		}

		/// <summary>
		/// constructor of the class
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ABRISConverter()
		{
			leftEar = new List<XYPoint>();
			rightEar = new List<XYPoint>();
			softwareName = "";
			// Defaults used for any value GetData does not read from the input.
			softwareVersion = StringTable.StringTable.GetString(3470);
			volume = 40;
			attenuation = 119;
			cancelMasking = true;
			noiseMasking = true;
			AggregatedResults = "";
			regionCode = (RegionCode)(-1);
		}

	}
}
