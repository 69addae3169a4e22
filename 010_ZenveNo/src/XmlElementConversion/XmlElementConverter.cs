/*
 * Converts one child element of an old event record into a matching element under a new issue
 * element, choosing the conversion by the old element's name. ConvertElement obtains the target
 * element, then dispatches to step2, step3, step4 or step5, or copies two values inline; names it
 * does not know raise FormatException. step1 writes the fields that step2, step3 and step4 share,
 * and it hands back the node it looked up so that step2 can check it again. step5 writes a similar
 * set of fields on its own, and GetAttributeValue turns the looked-up node into a code string.
 */
using System;
using ZenveNo.DatabaseInterface;
using ZenveNo.XmlTools;
using System.Xml;
using ConversionCore;
using XmlTranslation;
using Strings = StringTable.StringTable;

namespace XmlElementConversion
{
    /// <summary>
    /// Has no fields of its own, so each call works only on the two elements passed in; ReadFlag,
    /// ConvertOrKeep and ResultCodeMap come from ConverterBase.
    /// </summary>
    internal class XmlElementConverter : ConverterBase
    {
        /// <summary>
        /// The target element name is a fixed prefix joined to oldEvent.Name, so each kind of old
        /// element gets its own child under newIssue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ConvertElement(XmlElement oldEvent, XmlElement newIssue)
        {
            // AutoGetElement runs before any name is checked, so its effect on newIssue stays in
            // place even when the name is not recognised and FormatException is thrown at the end.
            XmlElement XmlNewElement = ZenveNo.XmlTools.XmlHelper.AutoGetElement(newIssue, Strings.aVFNNOwZfD(38392) + oldEvent.Name);
            string eventName = oldEvent.Name;
            // A null name skips every branch and reaches the throw.
            if (eventName != null)
            {
                if (eventName == Strings.aVFNNOwZfD(38440))
                {
                    step3(oldEvent, XmlNewElement);
                    return;
                }
                // These five names share one conversion: step2's fields plus one fixed element.
                if (eventName == Strings.aVFNNOwZfD(38466)
                 || eventName == Strings.aVFNNOwZfD(38478)
                 || eventName == Strings.aVFNNOwZfD(38490)
                 || eventName == Strings.aVFNNOwZfD(38502)
                 || eventName == Strings.aVFNNOwZfD(38514))
                {
                    step2(oldEvent, XmlNewElement);
                    ZenveNo.XmlTools.XmlHelper.AddElement(XmlNewElement, Strings.aVFNNOwZfD(38624), Strings.aVFNNOwZfD(38666));
                    return;
                }
                // Same pattern as the group above, but with two fixed elements; the next branch
                // differs only in which constants are written.
                if (eventName == Strings.aVFNNOwZfD(38526))
                {
                    step2(oldEvent, XmlNewElement);
                    ZenveNo.XmlTools.XmlHelper.AddElement(XmlNewElement, Strings.aVFNNOwZfD(38672), Strings.aVFNNOwZfD(38714));
                    ZenveNo.XmlTools.XmlHelper.AddElement(XmlNewElement, Strings.aVFNNOwZfD(38720), Strings.aVFNNOwZfD(38748));
                    return;
                }
                if (eventName == Strings.aVFNNOwZfD(38538))
                {
                    step2(oldEvent, XmlNewElement);
                    ZenveNo.XmlTools.XmlHelper.AddElement(XmlNewElement, Strings.aVFNNOwZfD(38762), Strings.aVFNNOwZfD(38802));
                    ZenveNo.XmlTools.XmlHelper.AddElement(XmlNewElement, Strings.aVFNNOwZfD(38816), Strings.aVFNNOwZfD(38858));
                    return;
                }
                if (eventName == Strings.aVFNNOwZfD(38550))
                {
                    step4(oldEvent, XmlNewElement);
                    return;
                }
                if (eventName == Strings.aVFNNOwZfD(38562))
                {
                    // This kind needs none of the shared fields from step1; only two values are
                    // copied across.
                    XmlValueTranslator.CopyValue("", oldEvent, Strings.aVFNNOwZfD(38864), XmlNewElement, Strings.aVFNNOwZfD(38888));
                    XmlValueTranslator.CopyValue("", oldEvent, Strings.aVFNNOwZfD(38900), XmlNewElement, Strings.aVFNNOwZfD(38934));
                    return;
                }
                // Accepted but given no content: the method returns after the target element has
                // been obtained, without throwing.
                if (eventName == Strings.aVFNNOwZfD(38576))
                {
                    return;
                }
                // step5 does not go through step1, unlike the other conversions.
                if (eventName == Strings.aVFNNOwZfD(38606))
                {
                    step5(oldEvent, XmlNewElement);
                    return;
                }
            }
            // Reached for any name not matched above, including a null name.
            throw new FormatException();
        }

        /// <summary>
        /// Turns the node that step1 selects into a code string. A null node, meaning nothing was
        /// selected, yields an empty string rather than an error, while a node with any other name
        /// throws FormatException and stops step1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetAttributeValue(XmlElement event_proxy)
        {
            if (event_proxy == null) return "";
            string res;
            string proxyName = event_proxy.Name;
            // Two element names share the same attribute and mapping; only the third name gets a
            // fallback value.
            if (proxyName == Strings.aVFNNOwZfD(38956) || proxyName == Strings.aVFNNOwZfD(38984))
            {
                res = ConvertOrKeep(event_proxy.GetAttribute(Strings.aVFNNOwZfD(39060)), ConverterBase.ResultCodeMap);
            }
            else if (proxyName == Strings.aVFNNOwZfD(39022))
            {
                res = ConvertOrKeep(event_proxy.GetAttribute(Strings.aVFNNOwZfD(39072)), ConverterBase.ResultCodeMap);
                // If the result is empty, a fixed default is used instead; the first branch has no
                // such fallback.
                if (res == "") res = Strings.aVFNNOwZfD(39084);
            }
            else throw new FormatException();
            return res;
        }

        /// <summary>
        /// Overload for callers that do not need the looked-up node; the node is discarded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void step1(XmlElement oldEvent, XmlElement newIssue)
        {
            XmlElement SOE;
            step1(oldEvent, newIssue, out SOE);
        }

        /// <summary>
        /// Writes the fields common to step2, step3 and step4 and returns, through SOE, the node
        /// selected from oldEvent; step2 inspects that node again after writing its own fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void step1(XmlElement oldEvent, XmlElement newIssue, out XmlElement SOE)
        {
            string active = ZenveNo.XmlTools.XmlHelper.ReadValue(oldEvent, Strings.aVFNNOwZfD(39106), Strings.aVFNNOwZfD(39146));
            // Both flags pass through ReadFlag, so the new element gets its ToString form rather
            // than the raw text.
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(39162), ConverterBase.ReadFlag(active).ToString());
            active = ZenveNo.XmlTools.XmlHelper.ReadValue(oldEvent, Strings.aVFNNOwZfD(39186), Strings.aVFNNOwZfD(39224));
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(39240), ConverterBase.ReadFlag(active).ToString());
            string tp = ZenveNo.XmlTools.XmlHelper.ReadValue(oldEvent, Strings.aVFNNOwZfD(39262), Strings.aVFNNOwZfD(39284));
            // The type value is reduced to one of two constants: an exact match with one string
            // selects one constant, and any other value selects the other.
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(39290), tp == Strings.aVFNNOwZfD(39312) ? Strings.aVFNNOwZfD(39332) : Strings.aVFNNOwZfD(39318));
            XmlValueTranslator.CopyValue(Strings.aVFNNOwZfD(39344), oldEvent, Strings.aVFNNOwZfD(39350), newIssue, null);

            // This may be null when nothing matches; GetAttributeValue turns null into an empty
            // string, so the element below is still written.
            SOE = ZenveNo.XmlTools.XmlHelper.SelectSingleNode(oldEvent, Strings.aVFNNOwZfD(39384));
            string tSOE = GetAttributeValue(SOE);
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(39424), tSOE);

            XmlValueTranslator.CopyValue(Strings.aVFNNOwZfD(39452), oldEvent, Strings.aVFNNOwZfD(39458), newIssue, Strings.aVFNNOwZfD(39472));
            XmlValueTranslator.CopyValue(Strings.aVFNNOwZfD(39496), oldEvent, Strings.aVFNNOwZfD(39502), newIssue, null);
        }


        /// <summary>
        /// Builds on step1 with a list of references, a closing state and a field taken from the
        /// SOE node.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void step2(XmlElement oldEvent, XmlElement newIssue)
        {
            XmlElement SOE;
            step1(oldEvent, newIssue, out SOE);

            XmlElement SOEAddDetails = ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(39534));
            // The foreach casts each selected node to XmlElement, so the path must select only
            // elements; any other node type throws InvalidCastException. With zero matches, the
            // container element is still added but left empty.
            XmlNodeList ispRefList = ZenveNo.XmlTools.XmlHelper.SelectNodes(oldEvent, Strings.aVFNNOwZfD(39558));
            foreach (XmlElement ispRef in ispRefList)
            {
                ZenveNo.XmlTools.XmlHelper.AddElement(SOEAddDetails, Strings.aVFNNOwZfD(39606), ispRef.InnerText);
            }

            XmlValueTranslator.CopyValue(Strings.aVFNNOwZfD(39620), oldEvent, Strings.aVFNNOwZfD(39634), newIssue, null);

            {
                // The closing state must be one of two values. The first writes a fixed element,
                // the second writes a fixed prefix joined with a second read value, and anything
                // else aborts the conversion with FormatException.
                string closed = ZenveNo.XmlTools.XmlHelper.ReadValue(oldEvent, Strings.aVFNNOwZfD(39670), Strings.aVFNNOwZfD(39704));
                if (closed == Strings.aVFNNOwZfD(39718))
                {
                    ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(39742), Strings.aVFNNOwZfD(39776));
                }
                else if (closed == Strings.aVFNNOwZfD(39728))
                {
                    closed = Strings.aVFNNOwZfD(39786) + ZenveNo.XmlTools.XmlHelper.ReadValue(oldEvent, Strings.aVFNNOwZfD(39808), Strings.aVFNNOwZfD(39832));
                    ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(39840), closed);
                }
                else
                {
                    throw new FormatException();
                }

                XmlValueTranslator.CopyValue(Strings.aVFNNOwZfD(39874), oldEvent, Strings.aVFNNOwZfD(39884), newIssue, null);
                XmlValueTranslator.CopyValue(Strings.aVFNNOwZfD(39916), oldEvent, Strings.aVFNNOwZfD(39930), newIssue, null);
            }

            // The value from SOE is copied only when the node exists, has one particular name and
            // has an empty attribute. GetAttribute returns an empty string both for an empty
            // attribute and for a missing one. In every other case, an element with an empty value
            // is added instead.
            if (SOE != null
             && SOE.GetAttribute(Strings.aVFNNOwZfD(39960)) == ""
             && SOE.Name == Strings.aVFNNOwZfD(39972))
            {
                XmlValueTranslator.CopyValue("", SOE, Strings.aVFNNOwZfD(40010), newIssue, Strings.aVFNNOwZfD(40030));
            }
            else
            {
                ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(40076), "");
            }

            // Added last, after both branches, so it is written whatever the SOE check decided.
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(40122), Strings.aVFNNOwZfD(40156));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void step3(XmlElement oldEvent, XmlElement newIssue)
        {
            // Uses the discarding overload because SOE is not needed here. After step1's fields,
            // five more values are copied under new names and two fixed elements are added.
            step1(oldEvent, newIssue);

            XmlValueTranslator.CopyValue(Strings.aVFNNOwZfD(40168), oldEvent, Strings.aVFNNOwZfD(40176), newIssue, Strings.aVFNNOwZfD(40200));
            XmlValueTranslator.CopyValue(Strings.aVFNNOwZfD(40234), oldEvent, Strings.aVFNNOwZfD(40242), newIssue, Strings.aVFNNOwZfD(40264));
            XmlValueTranslator.CopyValue(Strings.aVFNNOwZfD(40296), oldEvent, Strings.aVFNNOwZfD(40302), newIssue, Strings.aVFNNOwZfD(40384));
            XmlValueTranslator.CopyValue(Strings.aVFNNOwZfD(40422), oldEvent, Strings.aVFNNOwZfD(40428), newIssue, Strings.aVFNNOwZfD(40458));
            XmlValueTranslator.CopyValue(Strings.aVFNNOwZfD(40498), oldEvent, Strings.aVFNNOwZfD(40506), newIssue, Strings.aVFNNOwZfD(40530));
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(40554), Strings.aVFNNOwZfD(40586));
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(40600), Strings.aVFNNOwZfD(40642));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void step4(XmlElement oldEvent, XmlElement newIssue)
        {
            // Like step3, this uses step1's shared fields without SOE, then mixes copied values
            // with fixed elements.
            step1(oldEvent, newIssue);

            XmlValueTranslator.CopyValue(Strings.aVFNNOwZfD(41380), oldEvent, Strings.aVFNNOwZfD(41388), newIssue, null);
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(41412), Strings.aVFNNOwZfD(41446));
            XmlValueTranslator.CopyValue(Strings.aVFNNOwZfD(41472), oldEvent, Strings.aVFNNOwZfD(41486), newIssue, Strings.aVFNNOwZfD(41542));
            XmlValueTranslator.CopyValue(Strings.aVFNNOwZfD(41600), oldEvent, Strings.aVFNNOwZfD(41612), newIssue, null);
            XmlValueTranslator.CopyValue(Strings.aVFNNOwZfD(41652), oldEvent, Strings.aVFNNOwZfD(41666), newIssue, Strings.aVFNNOwZfD(41704));
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(41742), Strings.aVFNNOwZfD(41760));
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(41798), Strings.aVFNNOwZfD(41838));
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(41852), Strings.aVFNNOwZfD(41894));
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(41900), Strings.aVFNNOwZfD(41934));
        }

        /// <summary>
        /// Repeats step1's two flag fields and its type choice, but with its own names and
        /// constants. It skips the SOE lookup, so GetAttributeValue is never reached and cannot
        /// throw here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void step5(XmlElement oldEvent, XmlElement newIssue)
        {
            string active = ZenveNo.XmlTools.XmlHelper.ReadValue(oldEvent, Strings.aVFNNOwZfD(40648), Strings.aVFNNOwZfD(40688));
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(40704), ConverterBase.ReadFlag(active).ToString());
            active = ZenveNo.XmlTools.XmlHelper.ReadValue(oldEvent, Strings.aVFNNOwZfD(40728), Strings.aVFNNOwZfD(40766));
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(40782), ConverterBase.ReadFlag(active).ToString());
            string tp = ZenveNo.XmlTools.XmlHelper.ReadValue(oldEvent, Strings.aVFNNOwZfD(40804), Strings.aVFNNOwZfD(40826));
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(40832), tp == Strings.aVFNNOwZfD(40854) ? Strings.aVFNNOwZfD(40874) : Strings.aVFNNOwZfD(40860));

            XmlValueTranslator.CopyValue(Strings.aVFNNOwZfD(40886), oldEvent, Strings.aVFNNOwZfD(40892), newIssue, null);
            XmlValueTranslator.CopyValue(Strings.aVFNNOwZfD(40926), oldEvent, Strings.aVFNNOwZfD(40932), newIssue, Strings.aVFNNOwZfD(40946));
            XmlValueTranslator.CopyValue(Strings.aVFNNOwZfD(40970), oldEvent, Strings.aVFNNOwZfD(40976), newIssue, null);
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(41008), Strings.aVFNNOwZfD(41036));
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(41060), Strings.aVFNNOwZfD(41084));
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(41092), Strings.aVFNNOwZfD(41128));
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(41142), Strings.aVFNNOwZfD(41176));
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(41202), Strings.aVFNNOwZfD(41234));
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(41244), Strings.aVFNNOwZfD(41274));
            // Written with an empty value rather than a constant.
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(41288), "");
            ZenveNo.XmlTools.XmlHelper.AddElement(newIssue, Strings.aVFNNOwZfD(41334), Strings.aVFNNOwZfD(41368));
        }


    }
}
