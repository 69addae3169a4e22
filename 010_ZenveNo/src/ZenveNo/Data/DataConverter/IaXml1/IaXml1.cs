/*
 * Reads audiogram measurement data from XML nodes into objects with getters and writes it back out
 * as tab-separated text. MeasuringConditions parses sixteen enum attributes from a child
 * measureCondition element. Its tone and speech subclasses first parse attributes on the audiogram
 * node itself and then call the base loader; the speech subclass then also reads a child method
 * element. SpeechPoint and TonePoint each parse one measured point, mapping an input of -32767 to
 * int.MinValue. Values reach the fields through the load methods and are read back through getters
 * and ToString.
 */
using System;
using System.Xml;

namespace ZenveNo.Data.DataConverter.IaXml1
{
	#region MeasuringConditions
	/// <summary>
	/// Summary description for MeasuringConditions.
	/// </summary>
	public class MeasuringConditions
	{
		#region Protected variables

		/// <summary>
		/// Every field starts at its enum's None member and keeps it when LoadFromXML gets a null
		/// node or finds no measureCondition child.
		/// </summary>
		protected SignalTypeEnum					signalType1 = SignalTypeEnum.SignalTypeNone;
		protected SignalTypeEnum					signalType2 = SignalTypeEnum.SignalTypeNone;
		protected AUXParameterEnum					aUXParam1 = AUXParameterEnum.AUXParameterNone;
		protected AUXParameterEnum					aUXParam2 = AUXParameterEnum.AUXParameterNone;
		protected SignalOutputEnum					signalOutput1 = SignalOutputEnum.SignalOutputNone;
		protected SignalOutputEnum					signalOutput2 = SignalOutputEnum.SignalOutputNone;
		protected PresentTypeEnum					presentType1 = PresentTypeEnum.PresentTypeNone;
		protected PresentTypeEnum					presentType2 = PresentTypeEnum.PresentTypeNone;
		protected TransTypeEnum						transType1 = TransTypeEnum.TransTypeNone;
		protected TransTypeEnum						transType2 = TransTypeEnum.TransTypeNone;
		protected TransCalibrationStandardEnum		transCalStand1 = TransCalibrationStandardEnum.TransCalibrationStandardNone;
		protected TransCalibrationStandardEnum		transCalStand2 = TransCalibrationStandardEnum.TransCalibrationStandardNone;
		protected dBWeightingEnum					dBWeighting1 = dBWeightingEnum.dBWeightingNone;
		protected HIConditionEnum					condition2 = HIConditionEnum.HIConditionNone;
		protected dBWeightingEnum					dBWeighting2 = dBWeightingEnum.dBWeightingNone;
		protected HIConditionEnum					condition1 = HIConditionEnum.HIConditionNone;

		#endregion

		#region Properties

		public SignalTypeEnum SignalType1	{ get { return signalType1; } }
		public SignalTypeEnum SignalType2	{ get { return signalType2; } }

		public AUXParameterEnum AUXParam1	{ get { return aUXParam1; } }
		public AUXParameterEnum AUXParam2	{ get { return aUXParam2; } }

		public SignalOutputEnum SignalOutput1	{ get { return signalOutput1; } }
		public SignalOutputEnum SignalOutput2	{ get { return signalOutput2; } }

		public PresentTypeEnum PresentType1	{ get { return presentType1; } }
		public PresentTypeEnum PresentType2	{ get { return presentType2; } }

		public TransTypeEnum TransType1	{ get { return transType1; } }
		public TransTypeEnum TransType2	{ get { return transType2; } }
		
		public TransCalibrationStandardEnum TransCalStand1	{ get { return transCalStand1; } }
		public TransCalibrationStandardEnum TransCalStand2	{ get { return transCalStand2; } }

		public dBWeightingEnum DBWeighting1	{ get { return dBWeighting1; } }
		public dBWeightingEnum DBWeighting2 { get { return dBWeighting2; } }

		public HIConditionEnum Condition1{ get { return condition1; } }
		public HIConditionEnum Condition2 { get { return condition2; } }

		#endregion

		#region Constructors

		
		#endregion

		#region Private procedures

		/// <summary>
		/// Reads the sixteen attributes of the measureCondition child; a null node or a missing
		/// child leaves all fields unchanged. Once the child exists, each attribute is required:
		/// GetNamedItem returns null for an absent name, so the InnerXml access throws, and
		/// Enum.Parse throws ArgumentException on text that is not a member name. A failure partway
		/// leaves the earlier fields already assigned.
		/// </summary>
		protected virtual void LoadFromXML(XmlNode audiogram)
		{
			if(audiogram != null)
			{
				// A bare name in SelectSingleNode matches the first direct child element, so the
				// conditions sit one level below the node passed in.
				XmlNode currentNode = audiogram.SelectSingleNode("measureCondition");
				if(currentNode != null)
				{
                    // Enum.Parse is case-sensitive and also accepts numeric text, so an attribute
                    // of "2" yields the member whose value is 2.
                    signalType1 = (SignalTypeEnum)Enum.Parse(typeof(SignalTypeEnum), currentNode.Attributes.GetNamedItem("SignalType1").InnerXml);
                    signalType2 = (SignalTypeEnum)Enum.Parse(typeof(SignalTypeEnum), currentNode.Attributes.GetNamedItem("SignalType2").InnerXml);
                    aUXParam1 = (AUXParameterEnum)Enum.Parse(typeof(AUXParameterEnum), currentNode.Attributes.GetNamedItem("AUXParam1").InnerXml);
                    aUXParam2 = (AUXParameterEnum)Enum.Parse(typeof(AUXParameterEnum), currentNode.Attributes.GetNamedItem("AUXParam2").InnerXml);
                    signalOutput1 = (SignalOutputEnum)Enum.Parse(typeof(SignalOutputEnum), currentNode.Attributes.GetNamedItem("SignalOutput1").InnerXml);
                    signalOutput2 = (SignalOutputEnum)Enum.Parse(typeof(SignalOutputEnum), currentNode.Attributes.GetNamedItem("SignalOutput2").InnerXml);
                    presentType1 = (PresentTypeEnum)Enum.Parse(typeof(PresentTypeEnum), currentNode.Attributes.GetNamedItem("PresentType1").InnerXml);
                    presentType2 = (PresentTypeEnum)Enum.Parse(typeof(PresentTypeEnum), currentNode.Attributes.GetNamedItem("PresentType2").InnerXml);
                    transType1 = (TransTypeEnum)Enum.Parse(typeof(TransTypeEnum), currentNode.Attributes.GetNamedItem("TransType1").InnerXml);
                    transType2 = (TransTypeEnum)Enum.Parse(typeof(TransTypeEnum), currentNode.Attributes.GetNamedItem("TransType2").InnerXml);
                    transCalStand1 = (TransCalibrationStandardEnum)Enum.Parse(typeof(TransCalibrationStandardEnum), currentNode.Attributes.GetNamedItem("TransCalStand1").InnerXml);
                    transCalStand2 = (TransCalibrationStandardEnum)Enum.Parse(typeof(TransCalibrationStandardEnum), currentNode.Attributes.GetNamedItem("TransCalStand2").InnerXml);
                    dBWeighting1 = (dBWeightingEnum)Enum.Parse(typeof(dBWeightingEnum), currentNode.Attributes.GetNamedItem("dBWeighting1").InnerXml);
                    dBWeighting2 = (dBWeightingEnum)Enum.Parse(typeof(dBWeightingEnum), currentNode.Attributes.GetNamedItem("dBWeighting2").InnerXml);
                    condition1 = (HIConditionEnum)Enum.Parse(typeof(HIConditionEnum), currentNode.Attributes.GetNamedItem("Condition1").InnerXml);
                    condition2 = (HIConditionEnum)Enum.Parse(typeof(HIConditionEnum), currentNode.Attributes.GetNamedItem("Condition2").InnerXml);
				}
			}
		}

		#endregion 

		#region Public procedures 

		/// <summary>
		/// Emits the sixteen values in property order, each followed by a tab, so the text always
		/// ends with a tab. Subclasses append this text after their own columns.
		/// </summary>
		public override string ToString()
		{
			string result = "";
			result += signalType1.ToString() + "\t";
			result += signalType2.ToString() + "\t";
			result += aUXParam1.ToString() + "\t";
			result += aUXParam2.ToString() + "\t";
			result += signalOutput1.ToString() + "\t";
			result += signalOutput2.ToString() + "\t";
			result += presentType1.ToString() + "\t";
			result += presentType2.ToString() + "\t";
			result += transType1.ToString() + "\t";
			result += transType2.ToString() + "\t";
			result += transCalStand1.ToString() + "\t";
			result += transCalStand2.ToString() + "\t";
			result += dBWeighting1.ToString() + "\t";
			result += dBWeighting2.ToString() + "\t";
			result += condition1.ToString() + "\t";
			result += condition2.ToString() + "\t";			
			return result;
		}
		
		#endregion
	}
	#endregion
	#region Measuring Conditions Tone
	/// <summary>
	/// Summary description for MeasuringConditionsTone.
	/// </summary>
	public class MeasuringConditionsTone : MeasuringConditions
	{
		#region Protected Variables
		/// <summary>
		/// These have no initializer, so until loading they hold each enum's zero value rather than
		/// a named default.
		/// </summary>
		protected IaXml1TypeEnum	type;
		protected IaXml1SideEnum	side;
		protected IaXml1ConductionEnum	conduction;
		protected IaXml1ConditionEnum	condition;
		#endregion
				
		#region Properties

		public IaXml1TypeEnum Type { get { return type; } }
		public IaXml1SideEnum Side { get { return side; }}
		public IaXml1ConductionEnum Conduction { get { return conduction;}}
		public IaXml1ConditionEnum Condition { get {return condition;}}

		#endregion
		
		#region Constructors

	
		#endregion

		#region Private procedures

		/// <summary>
		/// Reads type, side and conduction from the audiogram node's own attributes, each required,
		/// then condition if present, and finally delegates to the base loader for the
		/// measureCondition child. A null node skips both steps, leaving these fields at their zero
		/// values.
		/// </summary>
		protected override void LoadFromXML(XmlNode audiogram)
		{
			if(audiogram != null)
			{
				type = (IaXml1TypeEnum)Enum.Parse(typeof(IaXml1TypeEnum), audiogram.Attributes.GetNamedItem("type").InnerXml);
				side = (IaXml1SideEnum)Enum.Parse(typeof(IaXml1SideEnum), audiogram.Attributes.GetNamedItem("side").InnerXml);
				conduction = (IaXml1ConductionEnum)Enum.Parse(typeof(IaXml1ConductionEnum), audiogram.Attributes.GetNamedItem("conduction").InnerXml);
				// For tone data condition is optional: when it is absent the value becomes
				// IaUnAided instead of throwing. The speech loader requires the same attribute.
				if(audiogram.Attributes.GetNamedItem("condition") != null)
				{
					condition = (IaXml1ConditionEnum)Enum.Parse(typeof(IaXml1ConditionEnum), audiogram.Attributes.GetNamedItem("condition").InnerXml);
				}
				else
				{
					condition = IaXml1ConditionEnum.IaUnAided;
				}
				// Runs after the subclass attributes, so a failure in the measureCondition child
				// still leaves type, side, conduction and condition set.
				base.LoadFromXML(audiogram);
			}
		}

		#endregion

		#region Public Interface

		/// <summary>
		/// Prefixes type, side, conduction and condition, each tab-terminated, to the base text.
		/// This gives twenty tab-separated values ending in a tab.
		/// </summary>
		public override string ToString()
		{
			string result = "";
			result += type.ToString() + "\t";
			result += side.ToString() + "\t";
			result += conduction.ToString() + "\t";
			result += condition.ToString() + "\t";
			result += base.ToString();
			return result;
		}

		#endregion 


	}
	#endregion
	#region Measuring Conditions Speech
	/// <summary>
	/// Summary description for MeasuringConditionsSpeech.
	/// </summary>
	public class MeasuringConditionsSpeech : MeasuringConditions
	{
		#region Private Variables
		/// <summary>
		/// Unlike the tone class, these fields have explicit Unknown or None defaults, which they
		/// keep when the loader gets a null node.
		/// </summary>
		IaXml1SideEnum				side = IaXml1SideEnum.IaUnknownSide;
		IaXml1ConductionEnum		conduction = IaXml1ConductionEnum.IaUnknownConduction;
		IaXml1ConditionEnum			condition = IaXml1ConditionEnum.IaUnknownCondition;

		IaXml1TypeEnum				type = IaXml1TypeEnum.IaUnknown;
		IaXml1HistoryEnum			history = IaXml1HistoryEnum.IaNone;
		SpeechThresholdTypeEnum		speechThreshold = SpeechThresholdTypeEnum.stUnknown;
		/// <summary>
		/// Has no getter and appears only at the end of ToString. It stays empty when the method
		/// element or its SNRDescriptor attribute is absent, because GetAttribute returns an empty
		/// string for a missing attribute.
		/// </summary>
		string						snrDsc = "";
		#endregion

		#region Properties

		public IaXml1SideEnum Side { get { return side; } }
		public IaXml1ConductionEnum Conduction{get{ return conduction;}}
		public IaXml1ConditionEnum Condition{get {return condition;}}
		public IaXml1TypeEnum Type {get{return type;}}
		public IaXml1HistoryEnum History{get{return history;}}
		public SpeechThresholdTypeEnum SpeechThreshold { get { return speechThreshold; } }

		#endregion

		#region Private procedures

		/// <summary>
		/// Order of steps: five required attributes on the audiogram node, including history, then
		/// the base measureCondition child, then the optional method child. If any of the five is
		/// missing, the InnerXml access throws before the base loader runs.
		/// </summary>
		protected override void LoadFromXML(XmlNode audiogram)
		{
			if(audiogram != null)
			{
				side = (IaXml1SideEnum)Enum.Parse(typeof(IaXml1SideEnum), audiogram.Attributes.GetNamedItem("side").InnerXml);
				conduction = (IaXml1ConductionEnum)Enum.Parse(typeof(IaXml1ConductionEnum), audiogram.Attributes.GetNamedItem("conduction").InnerXml);
				condition = (IaXml1ConditionEnum)Enum.Parse(typeof(IaXml1ConditionEnum), audiogram.Attributes.GetNamedItem("condition").InnerXml);
				type = (IaXml1TypeEnum)Enum.Parse(typeof(IaXml1TypeEnum), audiogram.Attributes.GetNamedItem("type").InnerXml);
                history = (IaXml1HistoryEnum)Enum.Parse(typeof(IaXml1HistoryEnum), audiogram.Attributes.GetNamedItem("history").InnerXml);
				base.LoadFromXML(audiogram);
				// The name test selects only elements, so the cast holds. A null result skips the
				// block and leaves speechThreshold at stUnknown.
				XmlElement element = (XmlElement)audiogram.SelectSingleNode("method");
				if(element != null)
				{
					// If method exists without speechThreshold, GetAttribute yields an empty
					// string and Enum.Parse throws. The threshold is therefore required inside
					// that element, while SNRDescriptor is not.
					speechThreshold = (SpeechThresholdTypeEnum)Enum.Parse(typeof(SpeechThresholdTypeEnum), element.GetAttribute("speechThreshold"));
					snrDsc = element.GetAttribute("SNRDescriptor");
				}
			}
		}


		#endregion 

		#region Public Interface

		/// <summary>
		/// Writes only speechThreshold, the sixteen base values and the descriptor; side,
		/// conduction, condition, type and history are not included. Because the base text ends
		/// with a tab, snrDsc fills its own last column, and an empty descriptor leaves the text
		/// ending in that tab.
		/// </summary>
		public override string ToString()
		{
			string result = "";
            result += speechThreshold.ToString() + "\t";
            result += base.ToString();
			result += snrDsc;
			return result;
		}


		#endregion		

	}	
	#endregion

	#region Point of audiogram for Speech Discrimination
	/// <summary>
	/// Summary description for SpeechPoint.
	/// </summary>
	public class SpeechPoint
	{
		#region Protected variables
		/// <summary>
		/// SpeechPoint has no constructor, so these start at zero, not at the int.MinValue that
		/// TonePoint uses for unset values.
		/// </summary>
		protected int intensity;
		protected int intensityMask;
		protected int scorePct;
		protected int words;
		#endregion
		
		#region Private variables
		private PointStatusEnum		status;
		#endregion
		
		#region Properties
	    public int Intensity { get { return intensity; } }
	    public int IntensityMask { get {return intensityMask;} }
	    public int ScorePct { get { return scorePct; }	}
	    public int Words { get { return words; } }
	    public PointStatusEnum Status{ get {return status;}}
		#endregion  


        #region Protected procedures 		
		/// <summary>
		/// Parses one point from the element's attributes. intensity, intensityMask, scorePct and
		/// words are required, and int.Parse throws on text that is missing, not an integer or out
		/// of range. The method returns false only for a null element; every other failure surfaces
		/// as an exception.
		/// </summary>
		internal bool LoadFromXmlElement(XmlElement speechPoint)
		{
			if (speechPoint != null)
			{
                intensity = int.Parse(speechPoint.Attributes.GetNamedItem("intensity").InnerXml);
                // An input of -32767 becomes int.MinValue, and any other value, including -32768,
                // is kept as read. scorePct and words get no such mapping.
                intensity = (intensity == -32767) ? (int.MinValue) : (intensity);
                intensityMask = int.Parse(speechPoint.Attributes.GetNamedItem("intensityMask").InnerXml);
                intensityMask = (intensityMask == -32767) ? (int.MinValue) : (intensityMask);
                scorePct = int.Parse(speechPoint.Attributes.GetNamedItem("scorePct").InnerXml);
                words = int.Parse(speechPoint.Attributes.GetNamedItem("words").InnerXml);
				// GetAttribute returns the same empty result for a missing status and an empty
				// one, so both map to ps_Unknown. Any other text must name a PointStatusEnum
				// member.
				string	statusStr = speechPoint.GetAttribute("status");
				
				if (statusStr == "")
				{
					status = PointStatusEnum.ps_Unknown;
				}
				else
				{
					status = (PointStatusEnum) Enum.Parse(typeof(PointStatusEnum),statusStr);
				}
				return true;
			}
			return false;
		}
		#endregion
		
		#region Public procedures 
		public override string ToString()
		{
            // Columns are intensity, intensityMask, scorePct, words and status, with no trailing
            // tab. A mapped value prints as -2147483648.
            return String.Format("{0}\t{1}\t{2}\t{3}\t{4}", new object[] { intensity.ToString(), intensityMask.ToString(), scorePct.ToString(), words.ToString(), status.ToString() });

		}
		#endregion
	}
	#endregion	
	#region Point of line audiogram 
	/// <summary>
	/// Summary description for TonePoint.
	/// </summary>
	public class TonePoint
	{
		#region Private variables
		private int frequency;
		private int frequencyMask;
		private int intensity;
		private int intensityMask;
		private PointStatusEnum		status;
		#endregion
		
		#region Properties
	    public int Frequency { get { return frequency; } }
	    public int FrequencyMask { get { return frequencyMask; } }
	    public int Intensity { get { return intensity; } }
	    public int IntensityMask { get { return intensityMask; } }
	    public PointStatusEnum Status { get { return status; } }
		#endregion    
	
        #region Public Interface
		/// <summary>
		/// Fills fields by the local name of each child, so the order of children does not matter,
		/// unknown names are skipped and a repeated name overwrites the earlier value. Absent
		/// children keep the int.MinValue set in the constructor, and status keeps its zero value.
		/// Text that is not an integer or not a status name throws; false is returned only for a
		/// null node.
		/// </summary>
		internal bool LoadFromXmlNode(XmlNode tonePoint)
		{
			if (tonePoint != null)
			{
				// ChildNodes also yields whitespace, text and comment nodes. Their local names,
				// such as #whitespace, match no case, so they are ignored.
				foreach(XmlNode   node   in   tonePoint.ChildNodes)
				{
					switch(node.LocalName)
					{
						case "frequency":
                            frequency = int.Parse(node.InnerXml);
                            // -32767 maps to int.MinValue, so a frequency read as -32767 looks the
                            // same as one that was never supplied.
                            frequency = (frequency == -32767) ? (int.MinValue) : (Frequency);
							break;
						case "intensity":
                            intensity = int.Parse(node.InnerXml);
                            intensity = (intensity == -32767) ? (int.MinValue) : (intensity);
							break;
						case "frequencyMask":
                            frequencyMask = int.Parse(node.InnerXml);
                            frequencyMask = (frequencyMask == -32767) ? (int.MinValue) : (frequencyMask);
							break;
						case "intensityMask":
                            intensityMask = int.Parse(node.InnerXml);
                            intensityMask = (intensityMask == -32767) ? (int.MinValue) : (intensityMask);
							break;
						case "status":
							status = (PointStatusEnum) Enum.Parse(typeof(PointStatusEnum), node.InnerXml);
							break;
					}				
				}
				return true;
			}
			return false;
		}

		public override string ToString()
		{
            // Column order is frequency, intensity, frequencyMask, intensityMask, status, which
            // differs from the field order. Anything that reads this text has to follow this
            // order.
            return String.Format("{0}\t{1}\t{2}\t{3}\t{4}", new object[] { frequency.ToString(), intensity.ToString(), frequencyMask.ToString(), intensityMask.ToString(), status.ToString() });

		}
		#endregion
	
        #region Constructors
		/// <summary>
		/// Starts all four numeric values at int.MinValue so a point with a missing child can be
		/// told apart from a real zero. LoadFromXmlNode relies on this, because it assigns only the
		/// values it finds.
		/// </summary>
		public TonePoint()
		{
			frequency = int.MinValue;
            frequencyMask = int.MinValue;
			intensity = int.MinValue;
			intensityMask = int.MinValue;
		}


		#endregion

	}
	#endregion

}
