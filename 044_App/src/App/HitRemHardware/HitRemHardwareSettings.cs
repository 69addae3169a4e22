/*
 * Works out which output transducers are configured for the left and right channels from an XML
 * file under the common application data folder, lists calibration WAV files from a folder beside
 * it, and reads a product version from the registry. The constructor reads the XML once, while the
 * file list is re-read on every access. IsSupportedSuiteVersion combines the registry version, the
 * file list and both channel outputs into one readiness check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.GeneralHardware;
using ZenveNo.XmlTools;
using Microsoft.Win32;
using System.IO;
using System.Xml;
using ZALNERO.Landetor.Common.Hardware.Properties;

namespace App.HitRemHardware
{
    internal class HitRemHardwareSettings: IHardwareSettings
    {
        OutputTransducer leftOutput;
        OutputTransducer rightOutput;

        public HitRemHardwareSettings()
        {
            // Both channels start as NONE, so a missing file, unreadable XML or any other
            // exception inside the try leaves them as NONE rather than failing construction.
            String location = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\HIT-RemPEx\hitrem.xml";
            LeftOutput = OutputTransducer.NONE;
            RightOutput = OutputTransducer.NONE;
            try
            {
                if (!File.Exists(location))
                    return;
                XmlDocument d = new XmlDocument();
                d.XmlResolver = null;
                d.Load(location);
                // One headphone string feeds both channels, and ParseOutputTransducer uses isLeft
                // to split the dual settings; for example "Extended-High-Frequency-dual" gives
                // left PRIMOCOM and right ER2.
                string o = XmlHelper.ReadValue(d.DocumentElement, "Output/Headphones", "");

                LeftOutput = ParseOutputTransducer(o, true);
                RightOutput = ParseOutputTransducer(o, false);
            }
            catch
            {
            }
        }

        public IEnumerable<string> AvailableWaveFiles
        {
            get
            {
                // The folder is queried each time the property is read, so newly added files show
                // up without a new instance; a missing folder yields an empty sequence rather than
                // an exception.
                String path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\HIT-RemPEx\Calibration";
                if (Directory.Exists(path))
                    return Directory.GetFiles(path, "*.wav");
                return Enumerable.Empty<string>();
            }
        }

        public OutputTransducer LeftOutput
        {
            get
            {
                return leftOutput;
            }
            private set
            {
                leftOutput = value;
            }
        }

        public OutputTransducer RightOutput
        {
            get
            {
                return rightOutput;
            }
            private set
            {
                rightOutput = value;
            }
        }

        /// <summary>
        /// Returns true only when the registry key and its Version value exist, the value parses as
        /// a Version, at least one WAV file is present, and neither channel is NONE.
        /// </summary>
        public bool IsSupportedSuiteVersion(out Version Version)
        {
            Version = null;

            RegistryKey productkey;

            productkey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\HIT_Rem_Px");
            if (productkey == null)
            {
                return false;
            }
            else
            {
                object value = productkey.GetValue("Version");
                if (value == null)
                {
                    return false;
                }
                else
                {
                    try
                    {
                        // Version is assigned before the remaining checks, so the caller can
                        // receive a parsed version even when the method returns false; an
                        // unparsable value such as "abc" throws, is caught, and leaves Version
                        // null.
                        Version = new Version(value.ToString());
                        if (!AvailableWaveFiles.Any())
                        {
                            return false;
                        }
                        if (LeftOutput == OutputTransducer.NONE)
                        {
                            return false;
                        }
                        if (RightOutput == OutputTransducer.NONE)
                        {
                            return false;
                        }
                        return true;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return false;
        }

        private OutputTransducer ParseOutputTransducer(string outputName, bool isLeft)
        {
            // Matching is exact and case-sensitive. The empty default from ReadValue, or any
            // unlisted name, falls through to NONE.
            switch (outputName)
            {
                case "Extended-High-Frequency-ER2":
                    return OutputTransducer.ER2;
                case "Extended-High-Frequency-PC-HD65":
                    return OutputTransducer.PRIMOCOM;
                case "Extended-High-Frequency-dual":
                    return isLeft ? OutputTransducer.PRIMOCOM : OutputTransducer.ER2;
                case "Bone":
                    return OutputTransducer.B81;
                case "Sennheiser-HDA-200":
                    return OutputTransducer.HDA200;
                case "Extended-High-Frequency-sbx":
                    return isLeft ? OutputTransducer.SBX10 : OutputTransducer.SBX20;
                case "Extended-High-Frequency-sbx-10":
                    return OutputTransducer.SBX10;
                case "Extended-High-Frequency-sbx-20":
                    return OutputTransducer.SBX20;
            }

            return OutputTransducer.NONE;
        }
    }
}
