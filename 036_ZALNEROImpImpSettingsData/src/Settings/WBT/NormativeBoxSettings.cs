/*
 * Holds the pressure and volume bounds and the visibility flag of the WBT normative box, and can
 * load them from XML, save them to XML, copy them and compare them. The constructor sets the
 * starting values: visible, pressure -100 to 50, and volume 0.5 to 2. LoadFromXML passes the same
 * values as the third argument of each read. LoadFromXML reads child values out of an element that
 * must be named WBNormativeSettings or it throws. SaveToXML writes the same five keys into
 * whatever element it is given and checks no name.
 */
using System;
using ZenveNo.XmlTools;
using System.Xml;

namespace ZALNERO.Imp.ImpSettingsData.Settings.WBT
{
    public class NormativeBoxSettings
    {
        /// <summary>
        /// Pressure bounds are whole numbers and volume bounds are doubles. The setters accept any
        /// value, and nothing here keeps each minimum below its maximum.
        /// </summary>
        private int maxPressure;
        private int minPressure;
        private double maxVolume;
        private double minVolume;
        private bool visible;

        public NormativeBoxSettings()
        {
            visible = true;
            NormativeBoxMinPRessure = -100;
            NormativeBoxMaxPressure = 50;
            NormativeBoxMinVolume = 0.5;
            NormativeBoxMaxVolume = 2;
        }

        public int NormativeBoxMaxPressure {get{ return this.maxPressure; }set{ this.maxPressure = value;}}
        public int NormativeBoxMinPRessure{get{ return this.minPressure;}set{ this.minPressure = value;}}
        public double NormativeBoxMaxVolume {get{ return this.maxVolume; }set{ this.maxVolume = value;}}
        public double NormativeBoxMinVolume{get{ return this.minVolume;}set{ this.minVolume = value;}}
        public bool NormativeBoxVisable{get{ return this.visible;}set{ this.visible = value;}}

        public void LoadFromXML(XmlElement element)
        {
            // A mismatched element name throws, so keys are never read from the wrong section.
            if (element.Name != "WBNormativeSettings") { throw new Exception("routine called for different type of XML element"); }
            this.NormativeBoxVisable = XmlHelper.ReadValue<Boolean>(element, "NormativeBoxVisable", true);
            // Each key string, including the capitalisation of NormativeBoxMinPRessure, must match
            // the one written in SaveToXML exactly, because XML names are case-sensitive.
            this.NormativeBoxMinPRessure = XmlHelper.ReadValue<Int32>(element, "NormativeBoxMinPRessure", -100);
            this.NormativeBoxMaxPressure = XmlHelper.ReadValue<Int32>(element, "NormativeBoxMaxPressure", 50);
            this.NormativeBoxMinVolume = XmlHelper.ReadValue<Double>(element, "NormativeBoxMinVolume", 0.5);
            this.NormativeBoxMaxVolume = XmlHelper.ReadValue<Double>(element, "NormativeBoxMaxVolume", 2);
        }

        public void SaveToXML(XmlElement normativeBoxElement)
        {
            // A null target makes the save a no-op.
            if (normativeBoxElement == null) return;
            XmlHelper.WriteValue(normativeBoxElement, "NormativeBoxVisable", this.NormativeBoxVisable);
            XmlHelper.WriteValue(normativeBoxElement, "NormativeBoxMinPRessure", this.NormativeBoxMinPRessure);
            XmlHelper.WriteValue(normativeBoxElement, "NormativeBoxMaxPressure", this.NormativeBoxMaxPressure);
            XmlHelper.WriteValue(normativeBoxElement, "NormativeBoxMinVolume", this.NormativeBoxMinVolume);
            XmlHelper.WriteValue(normativeBoxElement, "NormativeBoxMaxVolume", this.NormativeBoxMaxVolume);
        }

        public NormativeBoxSettings Clone()
        {
            // The defaults set by the constructor are overwritten at once, so the copy matches
            // this instance in all five fields.
            NormativeBoxSettings NewSettings = new NormativeBoxSettings();
            NewSettings.visible = this.visible;
            NewSettings.minPressure = this.minPressure;
            NewSettings.maxPressure = this.maxPressure;
            NewSettings.minVolume = this.minVolume;
            NewSettings.maxVolume = this.maxVolume;
            return NewSettings;
        }


        public override bool Equals(object obj)
        {
            // Types must match exactly, so a subclass instance never equals a base instance. The
            // volume doubles are compared with !=, so 2.0 and 2.0000001 count as different.
            if (obj == null || obj.GetType() != GetType()) return false;
            NormativeBoxSettings OtherSettings = (NormativeBoxSettings)obj;
            if (this.visible != OtherSettings.NormativeBoxVisable) { return false; }
            if (this.minPressure != OtherSettings.NormativeBoxMinPRessure) { return false; }
            if (this.maxPressure != OtherSettings.NormativeBoxMaxPressure) { return false; }
            if (this.minVolume != OtherSettings.NormativeBoxMinVolume) { return false; }
            if (this.maxVolume != OtherSettings.NormativeBoxMaxVolume) { return false; }
            return true;
        }
    }
}
