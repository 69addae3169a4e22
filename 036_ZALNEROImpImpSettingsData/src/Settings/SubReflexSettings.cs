/*
 * Keeps one sub-reflex entry: the auto-run flag, output, stimulus, start level and stop level. It
 * reads these from and writes them to a "SubReflexSettings" XML element, and builds display text
 * for them through StimulusDictionary and OutputDictionary. It also tracks unsaved edits. Any
 * change made through a property setter sets HasUnsavedSettings to true, and SaveToXML sets it
 * back to false. LoadFromXML writes the fields directly, so loading neither raises notifications
 * nor changes that flag.
 */
using System;
using System.ComponentModel;
using System.Xml;
using ZALNERO.Imp.ImpCommon.Enums;
using ZALNERO.Imp.ImpSettingsData.Annotations;
using ZALNERO.Imp.ImpSettingsData.Settings.Dictionaries;
using XmlTools = ZenveNo.XmlTools;

namespace ZALNERO.Imp.ImpSettingsData.Settings
{
    public class SubReflexSettings : INotifyPropertyChanged
    {
        private bool autoRun;
        private Output output;
        private Stimulus stimulus;
        private int startLevel;
        private int stopLevel;

        public SubReflexSettings()
        {
            stopLevel = int.MinValue;
            autoRun = true;
            output = Output.Ipsilateral;
            stimulus = Stimulus.FM250;
            startLevel = 60;
            stopLevel = 100;
        }
        /// <summary>
        /// Load an XML element
        /// </summary>
        /// <param name="element"></param>
        public void LoadFromXML(XmlElement element)
        {
            // The name is checked before any field is touched, so a wrong element leaves the
            // object unchanged.
            if (element.Name != "SubReflexSettings")
                throw new Exception("element must be an XmlElement named \"SubReflexSettings\"");

            // Enum.Parse here is case-sensitive and expects the member name (or a number), which
            // matches what SaveToXML writes with ToString. An unknown name throws
            // ArgumentException after autoRun has already been assigned.
            autoRun = XmlConvert.ToBoolean(XmlTools.XmlHelper.SelectSingleNode(element, "autoRun").InnerText);
            output = (Output)Enum.Parse(typeof(Output),XmlTools.XmlHelper.SelectSingleNode(element, "output").InnerText);
            stimulus = (Stimulus)Enum.Parse(typeof(Stimulus),XmlTools.XmlHelper.SelectSingleNode(element,"stimulus").InnerText);
            startLevel = XmlConvert.ToInt32(XmlTools.XmlHelper.SelectSingleNode(element, "startLevel").InnerText);
            stopLevel = XmlConvert.ToInt32(XmlTools.XmlHelper.SelectSingleNode(element, "stopLevel").InnerText);          
        }


        /// <summary>
        /// Saves the settings to an xml element
        /// </summary>
        /// <param name="parent"></param>
        public void SaveToXML(XmlElement parent)
        {
            XmlElement subReflexElement = XmlTools.XmlHelper.AddElement(parent, "SubReflexSettings");

            XmlTools.XmlHelper.AddElement(subReflexElement, "autoRun", autoRun.ToString().ToLower());
            XmlTools.XmlHelper.AddElement(subReflexElement, "output", output.ToString());
            XmlTools.XmlHelper.AddElement(subReflexElement, "stimulus", stimulus.ToString());
            XmlTools.XmlHelper.AddElement(subReflexElement, "startLevel", startLevel.ToString());
            XmlTools.XmlHelper.AddElement(subReflexElement, "stopLevel", stopLevel.ToString());
            // This writes the field directly, so no HasUnsavedSettings notification is raised when
            // the flag is cleared.
            hasUnsavedSettings = false;
        }



        public override string ToString()
        {
            // Produces the stimulus text and the output text, joined by a single space.
            return StimulusDictionary.GetStimulusText(stimulus) + " " + OutputDictionary.GetOutputText(output);
        }



        public string GetTitle()
        {
            string ret = "";
            
            return ret;
        }

        public string GetStimululs()
        {
            // The trailing "Level Change 0.2" is fixed text and does not come from any setting.
            return "Stim: " + StimulusDictionary.GetStimulusLastPartAsString(stimulus) + ", Output: " + OutputDictionary.GetOutputText(output) + ", Level Change 0.2";
        }

        public string GetStimululsAsSmallFormat()
        {
            return StimulusDictionary.GetStimulusLastPartAsString(stimulus) + " @ " + OutputDictionary.GetOutputTextAsSmallFormat(output);
        }

        public string GetStimulusValueAsString()
        {
            return StimulusDictionary.GetStimulusValueAsString(Stimulus);
        }

        public int GetMaxLevel()
        {
            int val = 70;

            // Only Ipsilateral uses the ipsilateral table; every other Output value takes the
            // contralateral lookup.
            if (output == Output.Ipsilateral)
            {
                val = StimulusDictionary.GetMaxIpsiLevel(stimulus);
            }
            else
            {
                 val = StimulusDictionary.GetMaxContraLevel(stimulus);
            }

            return val;
        }

     

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">Name of the property that has changed.</param>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // A change to any other property first sets the flag to true. The flag's setter then
            // calls back in with "HasUnsavedSettings", which skips this branch and so stops the
            // recursion. For example, changing StartLevel from 60 to 65 while the flag is false
            // raises HasUnsavedSettings first and StartLevel second.
            if (propertyName != "HasUnsavedSettings")
                HasUnsavedSettings = true;
            // Copying the delegate to a local means a handler that unsubscribes between the null
            // check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Properties
        public bool AutoRun
        {
            get { return autoRun; }
            set
            {
                if (value.Equals(autoRun))
                    return;
                autoRun = value;
                OnPropertyChanged("AutoRun");
            }
        }

        public Output Output
        {
            get { return output; }
            set
            {
                if (value == output)
                    return;
                output = value;
                OnPropertyChanged("Output");
            }
        }

        public Stimulus Stimulus
        {
            get { return stimulus; }
            set
            {
                if (value == stimulus)
                    return;
                stimulus = value;
                OnPropertyChanged("Stimulus");
            }
        }

        public int StartLevel
        {
            get { return startLevel; }
            set
            {
                if (value == startLevel)
                    return;
                startLevel = value;
                OnPropertyChanged("StartLevel");
            }
        }

        public int StopLevel
        {
            get { return stopLevel; }
            set
            {
                if (value == stopLevel)
                    return;
                stopLevel = value;
                OnPropertyChanged("StopLevel");
            }
        }

        public bool HasUnsavedSettings
        {
            get { return hasUnsavedSettings; }
            // The setter is private, so outside code can only clear the flag by calling SaveToXML,
            // and only a property change can set it.
            private set
            {
                if (value.Equals(hasUnsavedSettings))
                    return;
                hasUnsavedSettings = value;
                OnPropertyChanged("HasUnsavedSettings");
            }
        }

        #endregion

        /// <summary>
        /// Starts as false, so a newly constructed entry reports no unsaved settings.
        /// </summary>
        private bool hasUnsavedSettings;


    }
}
