using System;
using System.Collections.Generic;
using System.IO;
using ZenveNo;
using ZenveNo.CodeDownloader;
using ZenveNo.CodeDownloader.Landetor;

namespace ZALNERO.Landetor.FirmwareUpdateAffinityEquinox
{
    /// <summary>
    /// Holds the shipped MCU and two DSP images as shared in-memory streams; every getter rewinds
    /// before returning, so callers must not dispose them or read two at once.
    /// </summary>
    public static class FirmwareTools
    {
        private static bool evrovexVersion = true;
        private static bool unity2Version;  // if true, it will search in Affinity or Unity2 instrument

        private static readonly Stream embeddedFirmwareMcu;
        private static readonly Stream embeddedFirmwareDsp1;
        private static readonly Stream embeddedFirmwareDsp2;
 
        /// <summary>
        /// Runs before any member use; a missing resource makes the cast yield null and the
        /// MemoryStream constructor throw, failing type initialization.
        /// </summary>
        static FirmwareTools()
        {
            // Set the landetor resource manager to the current module resource
            LandetorHardware.ResourceManager = Properties.Resources.ResourceManager;
            byte[] tmp;

            // Read the embedded files
            tmp = (byte[])Properties.Resources.ResourceManager.GetObject("Landetor", System.Globalization.CultureInfo.InvariantCulture);
            embeddedFirmwareMcu = new MemoryStream(tmp);

            tmp = (byte[])Properties.Resources.ResourceManager.GetObject("Landetor_DSP1", System.Globalization.CultureInfo.InvariantCulture);
            embeddedFirmwareDsp1 = new MemoryStream(tmp);

            tmp = (byte[])Properties.Resources.ResourceManager.GetObject("Landetor_DSP2", System.Globalization.CultureInfo.InvariantCulture);
            embeddedFirmwareDsp2 = new MemoryStream(tmp);
        }

        internal static void SetServiceMode()
        {
            // Service mode turns on detection of both instrument families; nothing resets it.
            evrovexVersion = unity2Version = true;
        }

        internal static Stream EmbeddedFirmwareMcu
        {
            get
            {
                // Rewound on each access so every Load reads the image from its start, even after
                // an earlier full read.
                embeddedFirmwareMcu.Position = 0;
                return embeddedFirmwareMcu;
            }
        }

        internal static Stream EmbeddedFirmwareDsp1
        {
            get
            {
                embeddedFirmwareDsp1.Position = 0;
                return embeddedFirmwareDsp1;
            }
        }

        internal static Stream EmbeddedFirmwareDsp2
        {
            get
            {
                embeddedFirmwareDsp2.Position = 0;
                return embeddedFirmwareDsp2;
            }
        }

        internal static string GetVersion(Version version)
        {
            return string.Format("{0}.{1:00}.{2:0000}.{3:0000}", version.Major, version.Minor, version.Build, version.Revision);
        }

        /// <summary>
        /// Lazily enumerated: devices are searched only when iterated, and again on every
        /// iteration.
        /// </summary>
        internal static IEnumerable<IHardware> DetectedHardware
        {
            get
            {
                if (evrovexVersion)
                {
                    foreach (var hw in AffinityHardware.FindDevices())
                        yield return hw;
                }

                if (unity2Version)
                {
                    foreach (var hw in Unity2Hardware.FindDevices())
                        yield return hw;
                }
            }
        }

        /// <summary>
        /// Reads the version of the embedded firmware included in the application.
        /// </summary>
        /// <remarks>
        ///  Returns an empty version if there are not any embedded firmware for the targeted hardware.
        /// </remarks>
        /// <param name="majorHardwareVersion">the major version of the hardware (for Landetor Embedded corresponds to major hardware version)</param>
        /// <returns>version of the embedded firmware</returns>
        public static Version ReadEmbeddedFirmwareVersion(int majorHardwareVersion)
        {
            // Only major hardware version 1 has shipped firmware; any other value yields 0.0.0.0.
            if (majorHardwareVersion == 1)
            {
                // Load Embedded firwmare
                IHardware dummy = AffinityHardware.CreateDummyHardware();
                dummy.McuUpgrade.Load(EmbeddedFirmwareMcu, null);
                dummy.DspUpgrade[0].Load(EmbeddedFirmwareDsp1, null);
                dummy.DspUpgrade[1].Load(EmbeddedFirmwareDsp2, null);

                // Return the version of the embedded firmware
                return dummy.FileFirmwareVersion;
            }

            // Undefined hardware version returns empty version
            return new Version(0, 0, 0, 0);
        }
    }
}
