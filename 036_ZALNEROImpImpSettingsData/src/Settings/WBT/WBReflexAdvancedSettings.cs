/*
 * Holds five advanced WBT reflex options and moves them to and from XML, with copying and
 * comparison. SaveToXML creates a WbtReflexAdvanced child under the element it is given.
 * LoadFromXML must be handed that child itself, so the caller looks it up before loading.
 * LoadFromXML passes no fallback values, so every one of the five children must be present and
 * parseable. Clone and Equals both work directly on all five fields.
 */
using System;
using ZenveNo.XmlTools;
using System.Xml;
using ZALNERO.Imp.ImpCommon;

namespace ZALNERO.Imp.ImpSettingsData.Settings.WBT
{
    public class WBReflexAdvancedSettings
    {
        private int peakPressureOffset;
        private bool noPressureCompensation;
        private bool agc;
        private WBRScale scale;
        private LowCut lowcut;

        /// <summary>
        /// New instances start with offset 0, pressure compensation and AGC off, scale _4 and low
        /// cut Level2.
        /// </summary>
        public WBReflexAdvancedSettings()
        {
            peakPressureOffset = 0;
            noPressureCompensation = false;
            agc = false;
            scale = WBRScale._4;
            lowcut = LowCut.Level2;
        }

        public void LoadFromXML(XmlElement element)
        {
            if (element.Name != "WbtReflexAdvanced") { throw new Exception("routine called for different type of XML element"); }
            // XmlConvert parses without regard to culture, which matches the XmlConvert.ToString
            // calls in SaveToXML. Booleans accept true, false, 1 or 0.
            peakPressureOffset = XmlConvert.ToInt32(XmlHelper.SelectSingleNode(element, "PeakPressureOffset").InnerText);
            noPressureCompensation = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(element, "NoPressureCompensation").InnerText);
            agc = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(element, "AGC").InnerText);
            // Enum.Parse takes the member name written by ToString in SaveToXML and is
            // case-sensitive. An unknown name throws ArgumentException, and by then the fields
            // read earlier have already been overwritten.
            scale = (WBRScale)Enum.Parse(typeof(WBRScale), XmlHelper.SelectSingleNode(element, "Scale").InnerText);
            lowcut = (LowCut)Enum.Parse(typeof(LowCut), XmlHelper.SelectSingleNode(element, "Lowcut").InnerText);
        }

        public void SaveToXML(XmlElement parent)
        {
            XmlElement reflexAdvancedSettingElment = XmlHelper.AddElement(parent, "WbtReflexAdvanced");
            XmlHelper.AddElement(reflexAdvancedSettingElment, "PeakPressureOffset", XmlConvert.ToString(this.peakPressureOffset));
            XmlHelper.AddElement(reflexAdvancedSettingElment, "NoPressureCompensation", XmlConvert.ToString(this.noPressureCompensation));
            XmlHelper.AddElement(reflexAdvancedSettingElment, "AGC", XmlConvert.ToString(this.agc));
            // Enums are stored by member name, so renaming an enum member makes files saved
            // earlier fail to parse.
            XmlHelper.AddElement(reflexAdvancedSettingElment, "Scale", this.scale.ToString());
            XmlHelper.AddElement(reflexAdvancedSettingElment, "Lowcut", this.lowcut.ToString());
        }

        public WBReflexAdvancedSettings Clone()
        {
            WBReflexAdvancedSettings NewSetting = new WBReflexAdvancedSettings();
            NewSetting.noPressureCompensation = this.noPressureCompensation;
            NewSetting.peakPressureOffset = this.peakPressureOffset;
            NewSetting.agc = this.agc;
            NewSetting.scale = this.scale;
            NewSetting.lowcut = this.lowcut;
            return NewSetting;
        }


        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != GetType()) return false;
            WBReflexAdvancedSettings OtherSettings = (WBReflexAdvancedSettings)obj;
            // Every field takes part, so two instances are equal only when all five options match.
            if (this.noPressureCompensation != OtherSettings.noPressureCompensation) { return false; }
            if (this.peakPressureOffset != OtherSettings.peakPressureOffset) { return false; }
            if (this.agc != OtherSettings.agc) { return false; }
            if (this.lowcut != OtherSettings.lowcut) { return false; }
            if (this.scale != OtherSettings.scale) { return false; }
            return true;
        }


        public bool NoPressureCompensation
        {
            get
            {
                return noPressureCompensation;
            }
            set
            {
                noPressureCompensation = value;
            }
        }
        public int PeakPressureOffset
        {
            get
            {
                return peakPressureOffset;
            }
            set
            {
                peakPressureOffset = value;
            }
        }
        public bool AGC
        {
            get
            {
                return agc;
            }
            set
            {
                agc = value;
            }
        }
        public WBRScale Scale
        {
            get
            {
                return scale;
            }
            set
            {
                scale = value;
            }
        }
        public LowCut Lowcut
        {
            get
            {
                return this.lowcut;
            }
            set
            {
                this.lowcut = value;
            }
        }
    }
}
