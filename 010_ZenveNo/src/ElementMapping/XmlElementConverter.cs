/*
 * Converts one source XML element into a matching element under the target's ComponentData node
 * with role "extra". The source name is first renamed through a lookup table, then a switch picks
 * a handler for it. Each handler builds its output from shared writers (common header, completion
 * state, report details, counted items, distribution list), which append child elements in a fixed
 * order and read DeviceModel and OperatorId from the ReportHeader. Five static lookup tables are
 * filled once by the type initializer and only read afterwards. Unrecognised element names, text
 * selectors or item counts raise FormatException rather than producing partial defaults.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using ConversionCore;
using ZenveNo.XmlTools;
using XmlTranslation;
using Headers;

namespace ElementMapping
{
    internal class XmlElementConverter : ConverterBase
    {
        /// <summary>
        /// Lookup used by MapTypeName to turn the source's "Id" value into OriginIdentifier; four
        /// keys map to the same value.
        /// </summary>
        private static readonly Dictionary<string, string> TypeNameMap;

        /// <summary>
        /// Lookup used by WriteMessageCheck to derive MessageCheck_UD from E_4_A_MA.
        /// </summary>
        private static readonly Dictionary<string, string> CheckValueMap;

        /// <summary>
        /// Lookup used by WriteValueElements to derive SpecificResearchRequired_DT from A_67_A_MA;
        /// it is read through ConvertOrDefault, unlike the other tables.
        /// </summary>
        private static readonly Dictionary<string, string> PriorityMap;

        /// <summary>
        /// Renames incoming element names before ConvertElement dispatches on them; names not
        /// listed are kept through ConvertOrKeep.
        /// </summary>
        private static readonly Dictionary<string, string> ElementNameMap;
        /// <summary>
        /// Lookup applied to B_5_D_MA in ConvertRequalification to fill OperationalLocation_UD.
        /// </summary>
        private static readonly Dictionary<string, string> LocationPrefixMap;

        /// <summary>
        /// Fills every table once, before first use of the type. Dictionary.Add throws
        /// ArgumentException on a repeated key, which would fail the type initializer and make
        /// every later use of this class throw TypeInitializationException, so each key must stay
        /// unique within its table. Keys compare ordinally and case-sensitively.
        /// </summary>
        static XmlElementConverter()
        {
            TypeNameMap = new Dictionary<string, string>();

            CheckValueMap = new Dictionary<string, string>();

            PriorityMap = new Dictionary<string, string>();

            ElementNameMap = new Dictionary<string, string>();

            LocationPrefixMap = new Dictionary<string, string>();

            TypeNameMap.Add("EX_5_B_MA", "SS_5_C_A");
            TypeNameMap.Add("EX_5_C_MA", "SS_5_C_A");
            TypeNameMap.Add("EX_8_B_MA", "SS_5_C_A");
            TypeNameMap.Add("EX_8_C_MA", "SS_5_C_A");
            TypeNameMap.Add("", "");

            CheckValueMap.Add("", "");
            CheckValueMap.Add("GENERICFIRE", "GENERICFIRE");
            CheckValueMap.Add("INDIRECTFIRE", "INDIRECTEX");

            PriorityMap.Add("EX_10_A", "SS_10_A_MA");
            PriorityMap.Add("EX_11_MA", "SS_11_MA");
            PriorityMap.Add("EX_12_MA", "SS_12_MA");
            PriorityMap.Add("EX_13_MA", "SS_13_MA");
            PriorityMap.Add("EX_14_MA", "SS_14_MA");
            PriorityMap.Add("EX_15_MA", "SS_15_MA");
            PriorityMap.Add("EX_16_MA", "SS_16_MA");
            PriorityMap.Add("EX_17_MA", "SS_17_MA");
            PriorityMap.Add("EX_18_MA", "SS_18_MA");
            PriorityMap.Add("EX_19_MA", "SS_19_MA");
            PriorityMap.Add("EX_20_MA", "SS_20_MA");
            PriorityMap.Add("EX_21_MA", "SS_21_MA");
            PriorityMap.Add("", "SS_21_MA");

            ElementNameMap.Add("EX_1_D_MA", "SS_1_D_MA");
            ElementNameMap.Add("EX_2_A_MA", "SS_2_A_MA");
            ElementNameMap.Add("EX_17_MA", "SS_17_B_A");

            LocationPrefixMap.Add("SS_24_MA", "Victim-");
            LocationPrefixMap.Add("SS_26_MA", "Suspect-");
        }

        public XmlElementConverter()
        {
        }

        /// <summary>
        /// Runs ConvertElement for callers that do not need the created output element and discards
        /// the out value.
        /// </summary>
        internal void Convert(XmlElement source, XmlElement target, ReportHeader header)
        {
            XmlElement Profiletarget;

            ConvertElement(source, target, header, out Profiletarget);
        }

        /// <summary>
        /// The output element is fetched or created under the extra ComponentData before the switch
        /// runs, so an unknown name still touches the target before FormatException is thrown.
        /// Because the switch sees the renamed value, a source named with an ElementNameMap key is
        /// dispatched by its mapped name, not its own.
        /// </summary>
        internal void ConvertElement(XmlElement source, XmlElement target, ReportHeader header, out XmlElement element)
        {
            var Profilename = MapElementName(source.Name);

            element = XmlHelper.AutoGetElement(target, "//ComponentData[@role=\"extra\"]/" + Profilename);

            // "EX_EndDetails" and "EndDetails" share one handler; any other name throws
            // FormatException.
            switch (Profilename)
            {
                case "UserOriginReport":
                    ConvertOriginReport(source, element, header);
                    break;
                case "UserDispeseForResolve":
                    ConvertDispatchForResolve(source, element, header);
                    break;
                case "UserRequalification":
                    ConvertRequalification(source, element, header);
                    break;
                case "UserRejectSCO":
                    ConvertReject(source, element, header);
                    break;
                case "UserCancelSCO":
                    ConvertCancel(source, element, header);
                    break;
                case "OriginReportApproved":
                    ConvertApproved(source, element, header);
                    break;
                case "OriginReportRejected":
                    ConvertRejected(source, element, header);
                    break;
                case "ReportFlow":
                    ConvertReportFlow(source, element, header);
                    break;
                case "PrintReportIntervention":
                    ConvertPrintIntervention(source, element, header);
                    break;
                case "EX_EndDetails":
                case "EndDetails":
                    ConvertEndDetails(source, element, header);
                    break;
                default:
                    throw new FormatException();
            }
        }

        /// <summary>
        /// A null element gives an empty string rather than an error. Any element name other than
        /// the cases below raises FormatException.
        /// </summary>
        internal string ReadTypeName(XmlElement element)
        {
            if (element is null)
            {
                return "";
            }

            // Assigned on both non-throwing branches, so the return below always has a value.
            string Profiletype;

            switch (element.Name)
            {
                // All four names read the result code from A_12_A_MA; callers pass elements chosen
                // by those names, e.g. WriteCompletionState passes D_4_B_MA and
                // ConvertPrintIntervention passes G_4_MA.
                case "EX_4_MA":
                case "ReportFlow":
                case "D_4_B_MA":
                case "G_4_MA":
                    {
                        Profiletype = ConvertOrKeep(element.GetAttribute("A_12_A_MA"), ConverterBase.ResultCodeMap);
                        break;
                    }
                case "EX_16_MA":
                    {
                        Profiletype = ConvertOrKeep(element.GetAttribute("A_15_MA"), ConverterBase.ResultCodeMap);
                        // An empty converted code falls back to "EX_20_MA" only in this branch;
                        // the first branch can return an empty string.
                        if (Profiletype == "")
                        {
                            Profiletype = "EX_20_MA";
                        }
                        break;
                    }
                default:
                    throw new FormatException();
            }

            return Profiletype;
        }

        /// <summary>
        /// Fills an OperationalInformation element from an optional AddressGroup node. A null
        /// source still writes an Id element with empty text, so the output keeps an Id in both
        /// cases.
        /// </summary>
        internal void WriteValueElements(XmlElement target, XmlElement source)
        {
            if (source is null)
            {
                XmlHelper.AddElement(target, "Id", "");
            }
            else
            {
                // The same A_67_A_MA text feeds both Id and, after PriorityMap conversion,
                // SpecificResearchRequired_DT.
                var Profilevalue = XmlHelper.ReadValue(source, "A_67_A_MA", "");
                var ProfileT_Priority = ConvertOrDefault(Profilevalue, PriorityMap);
                XmlHelper.AddElement(target, "Id", Profilevalue);
                XmlValueTranslator.CopyValue("", source, "A_60_MA/A_59_MA", target, "AuthorityNominal_Address");
                XmlValueTranslator.CopyValue("", source, "A_60_MA/A_58_MA", target, "RelatedPerson");
                XmlHelper.AddElement(target, "SpecificResearchRequired_DT", ProfileT_Priority);
            }
        }

        /// <summary>
        /// Reads the named child value from source and converts it with TypeNameMap through the
        /// base class helper.
        /// </summary>
        internal string MapTypeName(XmlElement source, string name)
        {
            return ConvertElementValue(source, name, TypeNameMap);
        }

        internal string MapElementName(string name)
        {
            return ConvertOrKeep(name, ElementNameMap);
        }

        /// <summary>
        /// WriteCommonHeader must run first so the header fields precede the report-specific ones.
        /// Values after it are read from the DetailSet node under AddressGroup/Information, and the
        /// last three elements are written with fixed text.
        /// </summary>
        private void ConvertOriginReport(XmlElement source, XmlElement target, ReportHeader header)
        {
            WriteCommonHeader(source, target, header);
            var Profile2 = XmlHelper.SelectSingleNode(source, "AddressGroup/Information/DetailSet");
            // CopyIntegerValue parses the text as a number, so a non-numeric or empty AA_3_A_MA
            // raises FormatException.
            CopyIntegerValue(Profile2, "AA_3_A_MA", target, "OperationalInformation_IN");
            // Both AA_5_A_MA and AA_5_B_MA are copied into elements named
            // OperationalInformation_FD.
            XmlValueTranslator.CopyValue("", Profile2, "AA_5_A_MA", target, "OperationalInformation_FD");
            XmlValueTranslator.CopyValue("", Profile2, "AA_5_B_MA", target, "OperationalInformation_FD");
            XmlValueTranslator.CopyValue("", source, "AA_8_A_MA", target, "Report_DT");
            XmlValueTranslator.CopyValue("", source, "AA_9_A_MA", target, "OperationalType_DT");
            XmlValueTranslator.CopyValue("", source, "AA_11_A_MA", target, "OperationalLocation_SE");
            XmlHelper.AddElement(target, "ActualReportType_DT", "StandByTest");
            XmlHelper.AddElement(target, "IPCRFIRE_VL", "67890");
            XmlHelper.AddElement(target, "EstimatedTraffic_IN", "12");
        }

        /// <summary>
        /// Same shape as ConvertEndDetails: full report details followed by the message check pair.
        /// </summary>
        private void ConvertDispatchForResolve(XmlElement source, XmlElement target, ReportHeader header)
        {
            WriteReportDetails(source, target, header);
            WriteMessageCheck(source, target);
        }

        private void ConvertRequalification(XmlElement source, XmlElement target, ReportHeader header)
        {
            WriteReportDetails(source, target, header);
            // B_5_D_MA goes through LocationPrefixMap before becoming OperationalLocation_UD.
            var Profiled3Value = ConvertElementValue(source, "B_5_D_MA", LocationPrefixMap);
            XmlHelper.AddElement(target, "OperationalLocation_UD", Profiled3Value);
        }

        private void ConvertReject(XmlElement source, XmlElement target, ReportHeader header)
        {
            WriteReportDetails(source, target, header);
            XmlValueTranslator.CopyValue("", source, "C_6_D_MA", target, "AuthoredMessage_LG");
        }

        /// <summary>
        /// Writes the common header without the completion or report-detail section, then the
        /// message check and the distribution list from the AI node.
        /// </summary>
        private void ConvertCancel(XmlElement source, XmlElement target, ReportHeader header)
        {
            WriteCommonHeader(source, target, header);
            WriteMessageCheck(source, target);
            WriteDistributionList(target, source);
        }

        private void ConvertApproved(XmlElement source, XmlElement target, ReportHeader header)
        {
            WriteCommonHeader(source, target, header);
            XmlElement Profilelocation;

            // The out element is not used further here; only WriteReportDetails reads it.
            WriteCompletionState(source, target, out Profilelocation);
            XmlValueTranslator.CopyValue("", source, "D_3_A_MA", target, "InformationSource_NLG");
            XmlValueTranslator.CopyValue("", source, "D_6_A_MA", target, "EndOfValidity_DT");
            XmlValueTranslator.CopyValue("", source, "D_7_MA", target, "PreliminaryReport_TX");
            XmlValueTranslator.CopyValue("", source, "D_7_C_MA", target, "OperationalState_DT");
            XmlValueTranslator.CopyValue("", source, "D_18_A_MA", target, "OperationalType_DT");
            // Pers_No is always written with the same fixed text, whatever the source holds.
            XmlHelper.AddElement(target, "Pers_No", "12345678");// Pers_No
        }

        private void ConvertRejected(XmlElement source, XmlElement target, ReportHeader header)
        {
            WriteCommonHeader(source, target, header);
            // ComplementaryInformation_Re comes from the first of three source paths that yields a
            // value, as described at CopyNameValue.
            CopyNameValue(source, target);
            CopyIntegerValue(source, "E_3_A_MA", target, "ComponentOperational_IN");
            WriteDistributionList(target, source);
        }

        /// <summary>
        /// Writes only the status id and two copied values, without the common header.
        /// </summary>
        private void ConvertReportFlow(XmlElement source, XmlElement target, ReportHeader header)
        {
            XmlHelper.AddElement(target, "FK_OperationalStatusId", header.DeviceModel);
            XmlValueTranslator.CopyValue("", source, "F_2_C_MA", target, "SignedReport_LG");
            XmlValueTranslator.CopyValue("", source, "F_3_A_MA", target, "TransferReportType_DT");
        }

        private void ConvertPrintIntervention(XmlElement source, XmlElement target, ReportHeader header)
        {
            WriteCommonHeader(source, target, header);
            CopyNameValue(source, target);
            // ReadTypeName turns a missing G_4_MA into an empty ResultCode instead of throwing.
            var Profileselected = XmlHelper.SelectSingleNode(source, "G_4_MA");
            var ProfilersultCode = ReadTypeName(Profileselected);
            XmlHelper.AddElement(target, "ResultCode", ProfilersultCode);

            WriteCountedItems(source, target);
        }

        private void ConvertEndDetails(XmlElement source, XmlElement target, ReportHeader header)
        {
            WriteReportDetails(source, target, header);
            WriteMessageCheck(source, target);
        }

        /// <summary>
        /// Shared prefix of most handlers. FK_OperationalStatusId takes DeviceModel, and both
        /// status elements take the same OperatorId. The AddressGroup node is passed on even when
        /// absent, and WriteValueElements then writes an empty Id.
        /// </summary>
        private void WriteCommonHeader(XmlElement source, XmlElement target, ReportHeader header)
        {
            XmlHelper.AddElement(target, "FK_OperationalStatusId", header.DeviceModel);
            var Profileid = "Id";
            var ProfileValue = MapTypeName(source, Profileid);
            XmlHelper.AddElement(target, "OriginIdentifier", ProfileValue);
            XmlHelper.AddElement(target, "Status_DT", header.OperatorId);
            XmlHelper.AddElement(target, "UserStatus_DT", header.OperatorId);
            XmlValueTranslator.CopyValue("", source, "IC2POSI_I1", target, null);

            var Profileb1 = XmlHelper.SelectSingleNode(source, "AddressGroup");
            var Profilec1 = XmlHelper.AutoGetElement(target, "OperationalInformation");
            WriteValueElements(Profilec1, Profileb1);
        }

        /// <summary>
        /// Complete_IN is "true" only when D_2_A_MA is exactly "COMPLETE" (ordinal,
        /// case-sensitive); "complete" or an empty value gives "false". The selected D_4_B_MA node
        /// is handed back through the out parameter for WriteReportDetails.
        /// </summary>
        private void WriteCompletionState(XmlElement source, XmlElement target, out XmlElement selected)
        {
            var ProfilecompleteValue = XmlHelper.ReadValue(source, "D_2_A_MA", "");
            XmlHelper.AddElement(target, "Complete_IN", ProfilecompleteValue == "COMPLETE" ? "true" : "false");
            XmlValueTranslator.CopyValue("", source, "D_4_B_MA", target, "MessageCheck_UD");
            selected = XmlHelper.SelectSingleNode(source, "D_4_B_MA");
            // Either selected is null and ReadTypeName returns "", or its name is D_4_B_MA and it
            // takes the A_12_A_MA branch, so this call cannot reach the FormatException default.
            var ProfileselectedText = ReadTypeName(selected);
            XmlHelper.AddElement(target, "OperationalS_DT", ProfileselectedText);
            XmlHelper.AddElement(target, "OriginReportR2_DT", "OriginReportReinterpret_NA");
        }

        /// <summary>
        /// Common header, completion state, fixed and integer fields, result type, reference,
        /// additional information, common information and counted items are appended in this order.
        /// The result-type switch and WriteCountedItems can throw FormatException after earlier
        /// elements have already been added to target.
        /// </summary>
        private void WriteReportDetails(XmlElement source, XmlElement target, ReportHeader header)
        {
            WriteCommonHeader(source, target, header);
            XmlElement ProfileselectedNode;

            WriteCompletionState(source, target, out ProfileselectedNode);
            XmlHelper.AddElement(target, "StateAssigned_DT", "StateAssigned_NA");
            CopyIntegerValue(source, "D_1_MA", target, "OriginStatus_TX");
            XmlValueTranslator.CopyValue("", source, "D_3_A_MA", target, "SignedReportText_TX");

            // The fallback argument is the text handled by the first case below. Any other
            // D_3_A_MA text throws FormatException.
            var ProfilesourceText = XmlHelper.ReadValue(source, "D_3_A_MA", "OriginPrintedReport");

            switch (ProfilesourceText)
            {
                case "OriginPrintedReport":
                    XmlHelper.AddElement(target, "ResultType_DT", "OriginPrintedReport_NA");
                    break;
                case "OriginPrintedReportEncoded":
                    // Builds the result type from D_3_B_MA, e.g. a D_3_B_MA of "7" gives
                    // "ResultValue_7".
                    ProfilesourceText = "ResultValue_" + XmlHelper.ReadValue(source, "D_3_B_MA", "");
                    XmlHelper.AddElement(target, "ResultType_DT", ProfilesourceText);//OriginPrintedReportEncoded
                    break;
                default:
                    throw new FormatException();
            }

            XmlValueTranslator.CopyValue("", source, "B_3_A_MA", target, null);

            // The reference is copied only when D_4_B_MA exists and has no optional_list
            // attribute, since GetAttribute returns "" for a missing attribute. Otherwise an empty
            // OperationalReferenceRe_US is still written, so the element always appears.
            if (ProfileselectedNode != null && ProfileselectedNode.GetAttribute("optional_list") == "" && ProfileselectedNode.Name == "D_4_B_MA")
            {
                XmlValueTranslator.CopyValue("", ProfileselectedNode, "B_4_A_MA", target, "OperationalReferenceRe_US");
            }
            else
            {
                XmlHelper.AddElement(target, "OperationalReferenceRe_US", "");
            }

            var ProfileadditionalList = XmlHelper.AddElement(target, "AdditionalInformation_LS");
            var ProfilenodesN = XmlHelper.SelectNodes(source, "A_12_L_MA");
            // A_12_B_MA nodes are used only when no A_12_L_MA node exists; the two sets are never
            // combined.
            if (ProfilenodesN.Count == 0)
            {
                ProfilenodesN = XmlHelper.SelectNodes(source, "A_12_B_MA");
            }
            // Each selected node becomes one AdditionalInformation_TX child holding its inner
            // text; with no nodes the list element stays empty.
            foreach (XmlElement node in ProfilenodesN)
            {
                XmlHelper.AddElement(ProfileadditionalList, "AdditionalInformation_TX", node.InnerText);
            }

            WriteCommonInformation(source, target);

            WriteCountedItems(source, target);
        }

        /// <summary>
        /// Reads from the CommonInformation child. Begin dates come from G_2_F_MA and end dates
        /// from G_2_G_MA, each written as its own list by WriteDateList.
        /// </summary>
        private static void WriteCommonInformation(XmlElement source, XmlElement target)
        {
            var ProfilecommonInfo = XmlHelper.SelectSingleNode(source, "CommonInformation");
            XmlValueTranslator.CopyValue("", ProfilecommonInfo, "G_2_C_MA", target, "ContenentalImportance_TF");
            var ProfiledateList = XmlHelper.AddElement(target, "BeginDateList");
            var ProfiledateNodes = XmlHelper.SelectNodes(ProfilecommonInfo, "G_2_F_MA");
            WriteDateList(ProfiledateList, ProfiledateNodes);
            ProfiledateList = XmlHelper.AddElement(target, "EndDateList");
            ProfiledateNodes = XmlHelper.SelectNodes(ProfilecommonInfo, "G_2_G_MA");
            WriteDateList(ProfiledateList, ProfiledateNodes);
            XmlValueTranslator.CopyValue("", ProfilecommonInfo, "G_2_H_MA", target, "OperationalLocationResource_LS");
            XmlValueTranslator.CopyValue("", ProfilecommonInfo, "G_2_I_MA", target, "AffectedMap_NLG");
            XmlValueTranslator.CopyValue("", ProfilecommonInfo, "G_2_J_MA", target, "OperationalObjective_FD");
            XmlValueTranslator.CopyValue("", ProfilecommonInfo, "G_2_K_MA", target, "OperationalMachine_FD");
            XmlValueTranslator.CopyValue("", ProfilecommonInfo, "G_2_L_MA", target, "OperationalRelation_LV3");
        }

        /// <summary>
        /// Only 0, 1 or 3 B_7_MA nodes are accepted; 2 or more than 3 throw FormatException. With 0
        /// an empty priority element is written; with 1 its value becomes the priority. With 3 the
        /// nodes are priority, minimum time and objective time, e.g. "4", "10.6", "30" give "4",
        /// "11" and "30".
        /// </summary>
        internal static void WriteCountedItems(XmlElement source, XmlElement target)
        {
            var nodes = XmlHelper.SelectNodes(source, "B_7_MA");
            switch (nodes.Count)
            {
                case 0:
                    XmlHelper.AddElement(target, "Severity_DT", "Severity_NA");
                    XmlHelper.AddElement(target, "OperationalPriority_LV");
                    break;
                case 1:
                    XmlHelper.AddElement(target, "Severity_DT", "Severity_");
                    var Profilefd = XmlHelper.AddElement(target, "OperationalPriority_LV");
                    XmlHelper.AddElement(Profilefd, "OperationalPriority", FormatInteger(nodes[0].InnerText));
                    break;
                case 3:
                    var Profilev3 = nodes[0].InnerText;
                    // Only the first node's exact text "PROTECTION/RESCUE" is kept as is; any
                    // other text must parse as a number.
                    if (Profilev3 == "PROTECTION/RESCUE")
                    {
                        XmlHelper.AddElement(target, "Severity_DT", "Severity_PROTECTION");
                    }
                    else
                    {
                        XmlHelper.AddElement(target, "Severity_DT", "Severity_");
                        Profilev3 = FormatInteger(Profilev3);
                    }
                    var Profilexb = XmlHelper.AddElement(target, "OperationalPriority_LV");
                    XmlHelper.AddElement(Profilexb, "OperationalPriority", Profilev3);
                    XmlHelper.AddElement(Profilexb, "MinimumTimeToReach_TM", FormatInteger(nodes[1].InnerText));
                    XmlHelper.AddElement(Profilexb, "ObjectiveTimeToReach_TM", FormatInteger(nodes[2].InnerText));
                    break;
                default:
                    throw new FormatException();
            }
        }

        /// <summary>
        /// Each date node is paired with its next sibling, which supplies the time, so every listed
        /// node needs a following sibling. End dates also use BeginDate_GR, BeginDate_DT and
        /// BeginTime_DT names.
        /// </summary>
        private static void WriteDateList(XmlElement list, XmlNodeList nodes)
        {
            foreach (XmlElement Profilenode in nodes)
            {
                var Profiledate = XmlHelper.AddElement(list, "BeginDate_GR");
                XmlHelper.AddElement(Profiledate, "BeginDate_DT", FormatInteger(Profilenode.InnerText));
                XmlHelper.AddElement(Profiledate, "BeginTime_DT", Profilenode.NextSibling.InnerText);
            }
        }

        /// <summary>
        /// The destination name and recipients come from the AI child. Each AI_1_C_MA entry adds
        /// one receiver with Acknowledge_IN and Information_IN set to "false"; with no entries the
        /// list element is empty.
        /// </summary>
        private static void WriteDistributionList(XmlElement target, XmlElement source)
        {
            var Profileai = XmlHelper.SelectSingleNode(source, "AI");
            XmlValueTranslator.CopyValue("", Profileai, "AI_1_B_MA", target, "AuthorityDestination_NA");
            var Profilehe = XmlHelper.AddElement(target, "DistributionList_LG");
            var Profilefa = XmlHelper.SelectNodes(Profileai, "AI_1_C_MA");
            XmlElement Profilenodesd;
            foreach (XmlElement Profileentry in Profilefa)
            {
                Profilenodesd = XmlHelper.AddElement(Profilehe, "RyDistributionList_LG");
                // The AI_1_D_MA value must be numeric, or FormatException is thrown for that
                // entry.
                CopyIntegerValue(Profileentry, "AI_1_D_MA", Profilenodesd, "OriginatorMessageInNode_TG");
                XmlHelper.AddElement(Profilenodesd, "DistributionListType_DT", "DistributionListType_Receiver");
                XmlValueTranslator.CopyValue("", Profileentry, "AI_1_E_MA", Profilenodesd, "AuthorityDestination_IN");
                XmlHelper.AddElement(Profilenodesd, "Acknowledge_IN", "false");
                XmlHelper.AddElement(Profilenodesd, "Information_IN", "false");
            }
        }

        /// <summary>
        /// Parses the text as an XML double and rounds it to Int32. Convert.ToInt32 rounds half to
        /// even, so "2.5" gives "2" and "3.5" gives "4". Empty or non-numeric text throws
        /// FormatException, and values outside the Int32 range throw OverflowException.
        /// </summary>
        internal static string FormatInteger(string text)
        {
            var Profilevalue = System.Convert.ToInt32(XmlConvert.ToDouble(text));

            return XmlConvert.ToString(Profilevalue);
        }

        internal static void CopyIntegerValue(XmlElement source, string path, XmlElement target, string name)
        {
            var ProfilestrValue = XmlHelper.ReadValue(source, path, "");
            var Profilevalue = System.Convert.ToInt32(XmlConvert.ToDouble(ProfilestrValue));
            XmlHelper.AddElement(target, name, XmlConvert.ToString(Profilevalue));
        }

        /// <summary>
        /// Tries A_12_G_MA/RAUTH_2_MA, then A_12_G_MA/RAUTH_3_A, then A_13_A_MA. The null fallback
        /// on the first two lets the chain tell a missing value from a present one. The last read
        /// carries a non-null fallback argument.
        /// </summary>
        internal void CopyNameValue(XmlElement source, XmlElement target)
        {
            var Profileresult = XmlHelper.ReadValue(source, "A_12_G_MA/RAUTH_2_MA", null);
            if (Profileresult is null)
            {
                Profileresult = XmlHelper.ReadValue(source, "A_12_G_MA/RAUTH_3_A", null);
            }
            if (Profileresult is null)
            {
                Profileresult = XmlHelper.ReadValue(source, "A_13_A_MA", "InformationRein_TF");
            }
            XmlHelper.AddElement(target, "ComplementaryInformation_Re", Profileresult);
        }

        /// <summary>
        /// Pairs the mapped E_4_A_MA value with ActionTaken_TF, which is always "TRUE".
        /// </summary>
        private void WriteMessageCheck(XmlElement source, XmlElement target)
        {
            var Profilecheckvalue = ConvertElementValue(source, "E_4_A_MA", CheckValueMap);
            XmlHelper.AddElement(target, "MessageCheck_UD", Profilecheckvalue);
            XmlHelper.AddElement(target, "ActionTaken_TF", "TRUE");
        }
    }
}
