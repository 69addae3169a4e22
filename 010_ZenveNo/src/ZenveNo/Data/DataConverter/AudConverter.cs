/*
 * Converts an audiometry XML document into an IaXml2 session document by one of two routes, chosen
 * in Convert. When the root element is Audiometry, getVersionKey reduces the softwareid text to a
 * key. For a known key, that same text, split on Definitions.SOH, is parsed by intermediate tone
 * and speech datasets, and DataSetToSessionData copies their entries into a new IaXml2
 * SessionData. Any other document is loaded as IaXml1 SessionData and copied section by section
 * (tone, speech, SISI, Weber, MLD, report, name) into an IaXml2 SessionData, which is then saved.
 * Most failures give a null result or drop a single entry rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;

using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.Data.DataConverter.IaXml1;
using ZenveNo.Data.DataConverter.IaXml2;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using IaXml1Mapping;

using IaXml1ToneAudiogram = ZenveNo.Data.DataConverter.IaXml1.ToneAudiogram;

namespace ZenveNo.Data.DataConverter
{
    /// <summary>
    /// Implements IConverter with Convert as the interface entry point; it has no fields, so all
    /// state lives in locals and nothing is kept between calls.
    /// </summary>
    public class AudConverter : IConverter
    {
        #region private methods

        /// <summary>
        /// Maps one IaXml1 tone audiogram to an IaXml2 ToneData through EnumMapper. Side and
        /// conduction together give the ear side, conduction plus the first transducer give the
        /// conduction type, and the audiogram type gives the sub measurement type. Any exception
        /// while mapping gives null, which CopyToneAudiograms treats as "skip this audiogram".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private ToneData GetToneData(IaXml1ToneAudiogram a)
        {
            ToneData data = null;
            try
            {
                // map earside parameters
                EarSide earSide = EnumMapper.GetEarSideForConduction(a.Side, a.Conduction);

                // map condition parameters
                THCondidtion testedCondition = EnumMapper.GetCondition(a.Condition);

                // map conduction type parameters
                ConductionTypes conductionType = EnumMapper.GetConductionType(a.Conduction, a.TransType1);

                // measured or calculated data
                SubMeasurementTypes measurementtype = EnumMapper.GetMeasurementSubType(a.Type);


                // The last argument false makes this entry writable, whereas the speech and
                // intermediate-data paths pass true.
                data = new ToneData(earSide, testedCondition, conductionType, measurementtype, false);
                data.SignalType = EnumMapper.GetInputType(a.SignalType1);
                // SignalType2 is the masking channel's signal and is mapped with the same
                // EnumMapper call as the test signal.
                data.SignalTypeMasking = EnumMapper.GetInputType(a.SignalType2);
                // The transducer is first mapped to its enum and then passed on as that enum's
                // name, so every point on the curve carries the same transducer string.
                data.Curve = GetToneCurve(a.Curve, EnumMapper.GetTransducerType(a.TransType1).ToString());
		        return data;
            }
	        catch 
	        {
	        }
            return null;
        }

        /// <summary>
        /// Builds an IaXml2 curve point by point in source order. It keeps frequency, intensity and
        /// masked intensity and maps only the status, so an empty list gives an empty curve.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private ToneCurve GetToneCurve(List<IaXml1.TonePoint> list, string transducer)
        {
            ToneCurve curve = new ToneCurve();
            IaXml2.TonePoint tp;
            foreach (IaXml1.TonePoint point in list)
            {
                tp = new IaXml2.TonePoint(point.Frequency, point.Intensity, point.IntensityMask,
                EnumMapper.GetThresholdStatus(point.Status), transducer);
                curve.Add(tp);
            }
            return curve;
        }

        /// <summary>
        /// Speech counterpart of GetToneCurve: each point carries intensity, masked intensity,
        /// score percentage, word count and mapped status, but no frequency.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private List<IaXml2.SpeechPoint> GetSpeechCurve(List<IaXml1.SpeechPoint> list, string transducer)
        {
            List<IaXml2.SpeechPoint> curve = new List<IaXml2.SpeechPoint>();
            IaXml2.SpeechPoint tp;
            foreach (IaXml1.SpeechPoint point in list)
            {
                tp = new IaXml2.SpeechPoint(point.Intensity, point.IntensityMask,
                point.ScorePct, point.Words, EnumMapper.GetThresholdStatus(point.Status));
                curve.Add(tp);
            }
            return curve;
        }

        /// <summary>
        /// Speech counterpart of GetToneData. The measurement type is derived from the audiogram
        /// type together with its History value, and the sub measurement type from the type alone.
        /// An exception during mapping gives null, and the audiogram is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private SpeechData GetSpeechData(SpeechAudiogram a)
        {
            SpeechData data = null;
            try
            {
                // map earside parameters
                EarSide earSide = EnumMapper.GetEarSideForConduction(a.Side, a.Conduction);

                // map condition parameters
                THCondidtion testedCondition = EnumMapper.GetCondition(a.Condition);

                // map conduction type parameters
                ConductionTypes conductionType = EnumMapper.GetConductionType(a.Conduction, a.TransType1);

                // measurement type
                SpeechMeasurementTypes measurementTypes = EnumMapper.GetSpeechMeasurementType(a.Type, a.History);

                SubMeasurementTypes subMeasurementTypes = EnumMapper.GetSpeechSubMeasurementType(a.Type);

                data = new SpeechData(earSide, testedCondition, conductionType, 
                    measurementTypes, subMeasurementTypes, true);

                // Here the transducer name is the ToString of the raw TransType1 value, not of
                // EnumMapper.GetTransducerType as in GetToneData.
                data.Curve = GetSpeechCurve(a.Curve, a.TransType1.ToString());
                return data;
            }
            catch 
            {
            }
            return null;
        }

        /// <summary>
        /// True for the three masked tone types (HL, MCL and UCL masked); CopyToneAudiograms uses
        /// it to hold those audiograms back from the output list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private bool IsMaskedToneMeasurementType(IaXml1.ToneAudiogram a)
        {
            return ((a.Type == ZenveNo.Data.DataConverter.IaXml1.IaXml1TypeEnum.HLmasked) ||
                (a.Type == ZenveNo.Data.DataConverter.IaXml1.IaXml1TypeEnum.MCLmasked) ||
                (a.Type == ZenveNo.Data.DataConverter.IaXml1.IaXml1TypeEnum.UCLmasked));

        }

        /// <summary>
        /// Merges masked thresholds into an unmasked ToneData. For each point of sd, the point of
        /// dd at the same frequency receives sd's IntensityMT and IntensityMTMasked. Points with no
        /// frequency match in dd are ignored, and no points are added. Because the entry and its
        /// points are objects fetched from the session list, the change lands in the data that will
        /// be saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void CopyMasked(ZenveNo.Data.DataConverter.IaXml2.ToneData sd,
            ref ZenveNo.Data.DataConverter.IaXml2.ToneData dd)
        {
            ZenveNo.Data.DataConverter.IaXml2.TonePoint dtp=null;
            foreach (ZenveNo.Data.DataConverter.IaXml2.TonePoint stp in sd.Curve)
            {
                dtp = dd.Curve.GetTonePoint(stp.Frequency);
                if (dtp != null)
                {
                    dtp.IntensityMT = stp.IntensityMT;
                    dtp.IntensityMTMasked = stp.IntensityMTMasked;
                }
            }

        }

        /// <summary>
        /// Works in two passes. The first pass maps each IaXml1 tone audiogram, sends unmasked
        /// results straight to ToneDataList and holds masked ones aside. The second pass finds, for
        /// each masked result, an unmasked entry with the same ear side, condition, conduction and
        /// measurement type, and copies the masked values into it. A masked audiogram with no such
        /// partner never reaches the output.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void CopyToneAudiograms(ref IaXml1.SessionData sessionData, ref IaXml2.SessionData dataConvSessionData) 
        {
            ToneData data=null;
            List<ToneData> maskedDataList = new List<ToneData>();

            // copy tone data
            foreach (ZenveNo.Data.DataConverter.IaXml1.ToneAudiogram a in sessionData.ToneAudiogramList)
            {
                data = GetToneData(a);
                if (data != null)
                {
                    if (IsMaskedToneMeasurementType(a))
                    {
                        maskedDataList.Add(data);
                    }
                    else
                    {
                        dataConvSessionData.TestDataSet.ToneDataList.Add(data);
                    }
                }
            }

            // apply masked result to identical tests if any
            foreach (ZenveNo.Data.DataConverter.IaXml2.ToneData md in maskedDataList)
            {
                // Only entries added by the first pass are searched, so this loop must run after
                // all audiograms have been mapped.
                for (int ii = 0; ii < dataConvSessionData.TestDataSet.ToneDataList.Count; ii++)
                {
                    ZenveNo.Data.DataConverter.IaXml2.ToneData sd = dataConvSessionData.TestDataSet.ToneDataList[ii];

                    if (md.Earside == sd.Earside &&
                        md.Condition == sd.Condition &&
                        md.Conduction == sd.Conduction &&
                        md.Measurementtype == sd.Measurementtype)
                    {
                        CopyMasked(md, ref sd);
                        // Stops at the first match: if two unmasked entries share all four keys,
                        // only the earlier one in the list receives the masked values.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Appends, in source order, every speech audiogram that maps without an exception; unlike
        /// tone data, there is no masked pairing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void CopySpeechAudiograms(ref IaXml1.SessionData sessionData, ref IaXml2.SessionData dataConvSessionData) 
        {
            SpeechData data = null;

            // copy speech data
            foreach (ZenveNo.Data.DataConverter.IaXml1.SpeechAudiogram a in sessionData.SpeechAudiogramList)
            {
                data = GetSpeechData(a);
                if (data != null)
                {
                    dataConvSessionData.TestDataSet.SpeechDataList.Add(data);
                }
            }
        }

        /// <summary>
        /// Flattens MLD tests so that every point of every MLD becomes its own MLDData carrying
        /// frequency and the three levels; one test with five points adds five entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void CopyMLDAudiograms(ref IaXml1.SessionData sessionData, ref IaXml2.SessionData dataConvSessionData) 
        {
            IaXml2.MLDData data = null;

            // copy MLD data
            foreach (MLD mld in sessionData.MLDAudiogramList)
            {
                foreach (MLDPoint point in mld) 
                {
                    try
                    {
                        data = new ZenveNo.Data.DataConverter.IaXml2.MLDData(true);
                        data.Frequency = point.Frequency;
                        data.S_0_Threshold = point.SignalInPhaseLevel;
                        data.S_pi_Threshold = point.SignalOutOfPhaseLevel;
                        data.N_pi_Threshold = point.NoiseOutOfPhaseLevel;
                    }
                    catch
                    {
                        // A failure while filling one point discards only that point, and the rest
                        // of the MLD is still copied.
                        data = null;
                    }
                    if (data != null)
                    {
                        dataConvSessionData.TestDataSet.MLDDataList.Add(data);
                    }
                }
            }
        }

        /// <summary>
        /// Each Weber test is split by the side the tone was heard on, giving up to three WeberData
        /// entries: right, left and unknown for centre. A side whose list is empty adds no entry,
        /// and points with any other side value are dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void CopyWeberAudiograms(ref IaXml1.SessionData sessionData, ref IaXml2.SessionData dataConvSessionData)
        {
            // copy weber data
            List<IaXml1.WeberPoint> rightData;
            List<IaXml1.WeberPoint> leftData;
            List<IaXml1.WeberPoint> unknownData;
            IaXml2.WeberData wd;
            // The three side lists are rebuilt for each test, so points from different Weber tests
            // are never mixed.
            foreach (IaXml1.Weber point in sessionData.WeberAudiogramList)
            {
                rightData = new List<IaXml1.WeberPoint>();
                leftData = new List<IaXml1.WeberPoint>();
                unknownData = new List<IaXml1.WeberPoint>();
                foreach (IaXml1.WeberPoint p in point)
                {
                    switch (p.Side)
                    {
                        case IaXml1WeberSideEnum.HeardLeft:
                            leftData.Add(p);
                            break;
                        case IaXml1WeberSideEnum.HeardRight:
                            rightData.Add(p);
                            break;
                        case IaXml1WeberSideEnum.HeardCenter:
                            unknownData.Add(p);
                            break;
                    }
                }
                // The threshold status is mapped from the same Side value used to sort the point,
                // so every point in one entry passes the same Side to GetWeberThresholdStatus.
                wd = new IaXml2.WeberData(true);
                wd.Earside =ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Right;
                foreach (IaXml1.WeberPoint wp in rightData)
                {
                    wd.AddThreshold(new ZenveNo.Data.DataConverter.IaXml2.WeberPoint(wp.Frequency, wp.Intensity, 
                        EnumMapper.GetWeberThresholdStatus(wp.Side)));
                }
                // For each test in turn, entries are added in a fixed order: right, then left,
                // then unknown.
                if (wd.Curve.Count > 0)
                {
                    dataConvSessionData.TestDataSet.WeberDataList.Add(wd);
                }
                wd = new IaXml2.WeberData(true);
                wd.Earside =ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Left;
                foreach (IaXml1.WeberPoint wp in leftData)
                {
                    wd.AddThreshold(new ZenveNo.Data.DataConverter.IaXml2.WeberPoint(wp.Frequency, wp.Intensity, 
                        EnumMapper.GetWeberThresholdStatus(wp.Side)));
                }
                if (wd.Curve.Count > 0)
                {
                    dataConvSessionData.TestDataSet.WeberDataList.Add(wd);
                }
                wd = new IaXml2.WeberData(true);
                wd.Earside =ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Unknown;
                foreach (IaXml1.WeberPoint wp in unknownData)
                {
                    wd.AddThreshold(new ZenveNo.Data.DataConverter.IaXml2.WeberPoint(wp.Frequency, wp.Intensity, 
                        EnumMapper.GetWeberThresholdStatus(wp.Side)));
                }
                if (wd.Curve.Count > 0)
                {
                    dataConvSessionData.TestDataSet.WeberDataList.Add(wd);
                }
            }
        }

        /// <summary>
        /// Turns every point of every SISI test into one SISIData. The ear side comes from the
        /// parent test and the result from the point's score percentage, so all points of one test
        /// share a side.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void CopySISIAudiograms(ref IaXml1.SessionData sessionData, ref IaXml2.SessionData dataConvSessionData)
        {
            // copy SISI data
            if (sessionData.SISIAudiogramList.Count >= 1)
            {
                IaXml2.SISIData sisiData;
                foreach (IaXml1.SISI point in sessionData.SISIAudiogramList)
                {
                    foreach (IaXml1.SISIPoint p in point)
                    {
                        sisiData = null;
                        try
                        {
                            sisiData = new IaXml2.SISIData(false);
                            sisiData.EarSide = EnumMapper.GetEarSide(point.Side);
                            sisiData.Frequency = p.Frequency;
                            sisiData.Result = p.ScorePct;
                        }
                        catch
                        {
                            // A failure while mapping one point drops only that point.
                            sisiData = null;
                        }
                        if (sisiData != null)
                        {
                            dataConvSessionData.TestDataSet.SISIDataList.Add(sisiData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the report text between the two tag strings by plain concatenation, so Report
        /// holds a Patientdata element as a string; an empty report text gives
        /// "&lt;Patientdata&gt;&lt;/Patientdata&gt;".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void CopyPatientInfo(ref IaXml1.SessionData sessionData, ref IaXml2.SessionData dataConvSessionData)
        {
	        string patientdataTagOpen = "<Patientdata>";
	        string patientdataTagClose = "</Patientdata>";
	
            dataConvSessionData.Report = patientdataTagOpen + sessionData.Report.Text + patientdataTagClose;
        }

        /// <summary>
        /// Only the session name is carried over here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void CopyOtherInfo(ref IaXml1.SessionData sessionData, ref IaXml2.SessionData dataConvSessionData)
        {
            dataConvSessionData.Name = sessionData.Name;
        }

        /// <summary>
        /// IaXml1 route: loads the source into an IaXml1 SessionData, runs each copy step into one
        /// IaXml2 SessionData, and saves it. Any exception, whether from loading, a copy step or
        /// saving, makes the whole result null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private XmlDocument ConvertDataSetToIaXml2(XmlDocument source)
        {
            XmlDocument doc = null;
            try
            {
                IaXml1.SessionData sessionData = new IaXml1.SessionData();
                IaXml2.SessionData dataConvSessionData = new DataConverter.IaXml2.SessionData();
                // Loading must come before any copy step, since every step reads the lists filled
                // here.
                sessionData.LoadSession(source);

                // Each step writes to its own part of the target, so none depends on another
                // step's output.
                CopyToneAudiograms(ref sessionData, ref dataConvSessionData);
                CopySpeechAudiograms(ref sessionData, ref dataConvSessionData);
                CopySISIAudiograms(ref sessionData, ref dataConvSessionData);
                CopyWeberAudiograms(ref sessionData, ref dataConvSessionData);
                CopyMLDAudiograms(ref sessionData, ref dataConvSessionData);
                CopyPatientInfo(ref sessionData, ref dataConvSessionData);
                CopyOtherInfo(ref sessionData, ref dataConvSessionData);
                doc = dataConvSessionData.Save();
            }
            catch 
            {
                doc=null;
            }
            return doc;
        }

        #endregion

        /// <summary>
        /// Route test for Convert: true only when the document and its root element exist and the
        /// root is named Audiometry; a null document returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private bool aud229toIa20(XmlDocument doc1)
        {
            bool ret = false;
            try
            {
                // Test for the root e.g. <Audiometry>
                if (doc1 != null && doc1.DocumentElement != null && 
                    doc1.DocumentElement.Name == "Audiometry") // *** constant ***
                {
                    ret = true;
                }
            }
            catch(XmlException)
            {
            }
            return ret;
        }

        /// <summary>
        /// Audiometry route. The softwareid text serves twice: getVersionKey turns it into a key,
        /// and the same text, split on Definitions.SOH, is the field array the intermediate
        /// datasets load from. Returns null when the key is unknown, when nothing is loaded, or
        /// when a lookup fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private XmlDocument aud229toIa20b(XmlDocument doc1)
        {
            XmlDocument doc = null;

            ZenveNo.Data.DataConverter.IntermediateData.ToneDataSet td=null;
            ZenveNo.Data.DataConverter.IntermediateData.SpeechDataSet sd=null;

            try
            {
                // Test for the S/W version e.g. <softwareid>IA_Data_Converter 1.1.0 Build 9</softwareid>
                string swid = ZenveNo.XmlTools.XmlHelper.SelectSingleNode(doc1.DocumentElement, "softwareid").InnerText;
                // For example, "IA_Data_Converter 1.1.0 Build 9" becomes key "10" and selects the
                // loaders below, while an unrecognised id gives "0xx", falls to default and leaves
                // td and sd null.
                string key = getVersionKey(swid);
                string[] ss = swid.Split(Definitions.SOH);
                

                // Every key listed here uses the same AD229Compatible loaders, so a new key must
                // also be returned by getVersionKey before it can reach this case.
                switch (key)
                {
                    case "026":
                    case "028":
                    case "10":
                    case "11":
                    case "112":
                    case "113":
                    case "114":
                    case "115":
                    case "116":
                    case "117":
                        td = new ZenveNo.Data.DataConverter.IntermediateData.AD229CompatibleToneDataSet();
                        td.Load(ss);

                        sd = new ZenveNo.Data.DataConverter.IntermediateData.AD229CompatibleSpeechDataSet();
                        sd.Load(ss);

                        break;
                    default:
                        break;
                }
            }
            catch(XmlException)
            {
                return null;
            }
            catch (NullReferenceException)
            {
                // If the softwareid lookup yields null, the InnerText access throws here and the
                // conversion returns null.
                return null;
            }

            try
            {
                // convert
                if ((td != null && td.Count > 0) || (sd != null && sd.Count > 0))
                {
                    IaXml2.SessionData saveData = new IaXml2.SessionData();
                    if (td != null && td.Count > 0)
                    {
                        DataSetToSessionData(td, ref saveData);
                    }
                    if (sd != null && sd.Count > 0)
                    {
                        DataSetToSessionData(sd, ref saveData);
                    }
                    // doc is set only when at least one dataset has entries, so a recognised key
                    // whose text parses to nothing still returns null.
                    doc = saveData.Save();
                }
            }
            catch (NullReferenceException)
            {
                return null;
            }

            // We're finished
            return doc;
        }

        /// <summary>
        /// Copies every intermediate tone entry into a new IaXml2 ToneData, marked read-only by the
        /// last argument true, with its points in the same order; an entry is added even when its
        /// curve is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] void DataSetToSessionData(
            ZenveNo.Data.DataConverter.IntermediateData.ToneDataSet ds, ref ZenveNo.Data.DataConverter.IaXml2.SessionData sessionData)
        {
            ZenveNo.Data.DataConverter.IaXml2.ToneData toneData;
            ZenveNo.Data.DataConverter.IaXml2.TonePoint tonePoint;

            // add tone data
            foreach (ZenveNo.Data.DataConverter.IntermediateData.ToneData td in ds)
            {
                toneData = null;
                toneData = new DataConverter.IaXml2.ToneData(
                    td.EarSide, td.Condition, td.Conduction, td.MeasurementType, true);
                foreach (ZenveNo.Data.DataConverter.IntermediateData.TonePoint pt in td.Curve)
                {
                    tonePoint = new ZenveNo.Data.DataConverter.IaXml2.TonePoint(pt.Frequency, pt.Intensity, pt.IntensityMasked, pt.Status, pt.Transducer);
                    toneData.Curve.Add(tonePoint);
                }
                sessionData.TestDataSet.ToneDataList.Add(toneData);
            }
        }

        /// <summary>
        /// Speech counterpart: from each point only the first intensity, its masked value and the
        /// first status are carried over, together with score and word count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] void DataSetToSessionData(
            ZenveNo.Data.DataConverter.IntermediateData.SpeechDataSet ds, ref ZenveNo.Data.DataConverter.IaXml2.SessionData sessionData)
        {
            ZenveNo.Data.DataConverter.IaXml2.SpeechData speechData;
            ZenveNo.Data.DataConverter.IaXml2.SpeechPoint speechPoint;

            // add speech data
            foreach (ZenveNo.Data.DataConverter.IntermediateData.SpeechData sd in ds)
            {
                speechData = null;
                speechData = new DataConverter.IaXml2.SpeechData(
                    sd.Earside, sd.Condition, sd.Conduction, sd.Measurementtype, sd.MeasurementSubtype, true);
                foreach (ZenveNo.Data.DataConverter.IntermediateData.SpeechPoint pt in sd.Curve)
                {
                    speechPoint = new ZenveNo.Data.DataConverter.IaXml2.SpeechPoint(pt.Intensity1, pt.Intensity1Masked, pt.Score, pt.Words, pt.Status1);
                    speechData.Curve.Add(speechPoint);
                }
                sessionData.TestDataSet.SpeechDataList.Add(speechData);
            }
        }

        /// <summary>
        /// Checks run in this order and the first match wins. After "Build" is read as "build", the text
        /// is matched case-sensitively as a substring, so "build 1" inside "build 12" cannot occur here, but a new entry must
        /// not be a substring of an existing one. Two build strings share key "11" and two share
        /// "116".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private string getVersionKey(string swid)
        {
            // Only the capitalised "Build" is normalised, so any other casing of the word must
            // already match the lower-case patterns below.
            swid = swid.Replace("Build", "build");
            if (swid.Contains("IA_Data_Converter 1.0.0 build 26"))
            {
                return "026";
            }
            if (swid.Contains("IA_Data_Converter 1.0.0 build 28"))
            {
                return "028";
            }
            if (swid.Contains("IA_Data_Converter 1.1.0 build 9"))
            {
                return "10";
            }
            if (swid.Contains("IA_Data_Converter 1.1.2 build 11") ||
                swid.Contains("IA_Data_Converter 1.1.5 build 22"))
            {
                return "11";
            }
            if (swid.Contains("IA_Data_Converter 1.1.2 build 12"))
            {
                return "112";
            }
            if (swid.Contains("IA_Data_Converter 1.1.3 build 13"))
            {
                return "113";
            }
            if (swid.Contains("IA_Data_Converter 1.1.4 build 14"))
            {
                return "114";
            }
            if (swid.Contains("IA_Data_Converter 1.1.4 build 15"))
            {
                return "115";
            }
            if (swid.Contains("IA_Data_Converter 1.1.5 build 16") ||
                swid.Contains("IA_Data_Converter 1.1.5 build 17"))
            {
                return "116";
            }
            if (swid.Contains("IA Device Manager 1.1.9"))
            {
                return "117";
            }
            // "0xx" is not among the keys handled in aud229toIa20b, so it falls to default there
            // and nothing is loaded.
            return "0xx";
        }

        /// <summary>
        /// Public entry for callers that already hold intermediate datasets. Either dataset may be
        /// null or empty, but if both are, nothing is built and null is returned. A
        /// NullReferenceException during copying or saving also returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public XmlDocument ConvertDataSetToIaXml2(ZenveNo.Data.DataConverter.IntermediateData.ToneDataSet td, ZenveNo.Data.DataConverter.IntermediateData.SpeechDataSet sd)
        {
            XmlDocument doc = null;
            try
            {
                // convert
                if ((td != null && td.Count > 0) || (sd != null && sd.Count > 0))
                {
                    IaXml2.SessionData saveData = new IaXml2.SessionData();
                    if (td != null && td.Count > 0)
                    {
                        DataSetToSessionData(td, ref saveData);
                    }
                    if (sd != null && sd.Count > 0)
                    {
                        DataSetToSessionData(sd, ref saveData);
                    }
                    doc = saveData.Save();
                }
            }
            catch (NullReferenceException)
            {
                return null;
            }
            return doc;
        }

        #region IConverter Members


        /// <summary>
        /// Accepts only single-document input: a non-null Data2 throws. Data1 takes the Audiometry
        /// route when its root is named Audiometry and the IaXml1 route otherwise, and both routes
        /// can return null on failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public XmlDocument Convert(XmlDocument Data1, XmlDocument Data2, DateTime createDate)
        {
            if (Data2 != null)
            {
                throw new Exception("File type not recognised");
            }
            if (aud229toIa20(Data1))
            {
                return aud229toIa20b(Data1);
            }
            return ConvertDataSetToIaXml2(Data1);
        }


        #endregion
    }
}
