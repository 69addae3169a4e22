/*
 * Holds one fixed set of hardware identity values: manufacturer, product, serial, PID and hardware
 * version. The constructor stores them in readonly fields. The getters return those fields, and
 * none of the values can be changed afterwards.
 */
using System;

namespace ZenveNo.CodeDownloader
{
    class HardwareInformation : IHardwareInformation
    {
        private readonly string manufacturer;
        private readonly string product;
        private readonly long serial;
        private readonly ushort pid;
        private readonly Version hardwareVersion;

        public HardwareInformation(string manufacturer, string product, long serial, 
                                    ushort pid, Version hardwareVersion)
        {
            this.manufacturer = manufacturer;
            this.product = product;
            this.serial = serial;
            this.pid = pid;
            this.hardwareVersion = hardwareVersion;
        }

        /// <summary>
        /// Reports None because no property here can be assigned. Every setter below throws
        /// NotSupportedException, so callers should check this before assigning.
        /// </summary>
        public HardwareInformationTypes SupportedChanges
        {
            get { return HardwareInformationTypes.None; }
        }

        public string Manufacturer
        {
            get { return manufacturer; }
            set { throw new NotSupportedException(); }
        }

        public string Product
        {
            get { return product; }
            set { throw new NotSupportedException(); }
        }

        public long Serial
        {
            get { return serial; }
            set { throw new NotSupportedException(); }
        }

        public ushort PID
        {
            get { return pid; }
            set { throw new NotSupportedException(); }
        }

        public Version HardwareVersion
        {
            get { return hardwareVersion; }
            set { throw new NotSupportedException(); }
        }
    }
}
