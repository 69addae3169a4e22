/*
 * Maps a legacy session's Transducer code onto the new Hearing markup through two lookup tables
 * filled once in the static constructor. WriteMappedValues writes a NotTested placeholder when no
 * Transducer element exists, and otherwise an element named by the transducer table holding a Type
 * child from the ear-side table.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace CodeMapping
{
    internal class CodeMapper : XmlTranslation.XmlValueTranslator
    {
        static readonly Dictionary<string, string> transducerTypes;
        /// <summary>
        /// Some ear codes share a target: Medial maps to Both, and Free maps to Left.
        /// </summary>
        static readonly Dictionary<string, string> earsides;

        static CodeMapper()
        {
            // Dictionary.Add throws on a repeated key, so a duplicate entry here would break type
            // initialisation.
            transducerTypes = new Dictionary<string, string>();
            earsides = new Dictionary<string, string>();

            transducerTypes.Add("", "UnknownTransducer");
            transducerTypes.Add("TDH39headphones", "Telephonics39");
            transducerTypes.Add("TDH50headphones", "Telephonics50");
            transducerTypes.Add("DD45headphones", "DD45");
            transducerTypes.Add("HDA200headphones", "HDA200");
            transducerTypes.Add("EDH2001earphones", "EphoneEDH2001s");
            transducerTypes.Add("ER3ainsertreceivers", "EphoneER3As");
            transducerTypes.Add("ER3binsertreceivers", "EphoneER3Bs");
            transducerTypes.Add("CochlearImplant", "CochlearImplant");
            transducerTypes.Add("HearingAid", "HearingAid");

            earsides.Add("", "Left");
            earsides.Add("Right", "Right");
            earsides.Add("Left", "Left");
            earsides.Add("Both", "Both");
            earsides.Add("Medial", "Both");
            earsides.Add("Free", "Left");
        }

        internal void WriteMappedValues(XmlElement stage, XmlElement oldDocumentElement)
        {
            XmlElement nd = ZenveNo.XmlTools.XmlHelper.SelectSingleNode(oldDocumentElement, "Transducer");

            // A missing Transducer still produces a Transducer element, with Type NotTested.
            if (nd == null)
            {
                XmlElement transducerElement = ZenveNo.XmlTools.XmlHelper.AddElement(stage, "Transducer");
                ZenveNo.XmlTools.XmlHelper.AddElement(transducerElement, "Type", "NotTested");
                return;
            }

            // Map the transducer type

            string transducerType = ConvertElementValue(oldDocumentElement, "Transducer", transducerTypes);
            // The mapped code becomes the element name, e.g. TDH39headphones yields an element
            // named Telephonics39.
            XmlElement transducer = ZenveNo.XmlTools.XmlHelper.AddElement(stage, transducerType);
            // The same Transducer text, run through the ear-side table, becomes the Type value.
            transducerType = ConvertElementValue(oldDocumentElement, "Transducer", earsides);
            ZenveNo.XmlTools.XmlHelper.AddElement(transducer, "Type", transducerType);
        }
    }
}
