/*
 * Contracts the firmware downloader works against. A hardware device reports whether it was
 * detected, its current and original identity details, and its MCU and DSP upgrade images, and it
 * is an upgradable target itself. Each upgrade exposes the file and device firmware versions and
 * loads image data from a stream.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ZenveNo.CodeDownloader
{
    public enum HardwareInformationTypes
    {
        None         = 0,
        /// <summary>
        /// Each member is its own bit, so values can be combined; Product | Serial is 2 + 4 = 6,
        /// and None has no bits set.
        /// </summary>
        Manufacturer = 1 << 0,
        Product      = 1 << 1,
        Serial       = 1 << 2,
        PID          = 1 << 3,
        HardwareVersion = 1 << 4,
    }

    public interface IHardware : IFirmwareUpgrade
    {
		bool Detected { get; }

        IHardwareInformation HardwareInformation { get; }

        IHardwareInformation OriginalHardwareInformation { get; }

        IFirmwareUpgrade McuUpgrade { get; }

        IFirmwareUpgrade[] DspUpgrade { get; }

        IEnumerable<IFirmwareUpgrade> FirmwareUpgrade { get; }

        void Send();
    }

    public interface IFirmwareUpgrade
    {
        Version FileFirmwareVersion { get; }

        Version HardwareFirmwareVersion { get; }

        string FileExtention { get; }

        string Name { get; }
        
        string VersionFormat { get; }

        void Load(Stream data, Version version);
    }
    
    public enum VersionFormat
    {
        None,
        RawBitFormat,
        DaysFrom2000,
    }

    public interface IHardwareInformation
    {
        /// <summary>
        /// Holds a combination of the flags above, so several fields can be named in one value.
        /// </summary>
        HardwareInformationTypes SupportedChanges { get; }

        string Manufacturer { get; set; }

        string Product { get; set; }

        long Serial { get; set; }

        ushort PID { get; set; }

        Version HardwareVersion { get; set; }
    }
}
