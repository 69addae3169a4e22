/*
 * Lists devices of product id 1 through one shared static communication object and wraps each
 * serial it finds in an object that connects and reads its versions while it is being constructed.
 */
using System.Collections.Generic;
using ZenveNo.StandardCommunication;
using ZenveNo.StandardCommunication.Tools;
using ZenveNo.HardwareTools;

namespace ZenveNo.CodeDownloader.Landetor
{
    internal class AffinityHardware : LandetorHardware
    {
        private static IStandardCommunication searchComm = null;

        /// <summary>
        /// This is read at each construction, so a change affects only objects created afterwards;
        /// 64 * 1024 = 65536.
        /// </summary>
        public static uint BufferSize = 64 * 1024;

        static AffinityHardware()
        {
            searchComm = CreateComm(1);
        }


        public static IEnumerable<IHardware> FindDevices()
        {
            foreach (long serial in searchComm.FindDevices())
                yield return new AffinityHardware(serial);
        }

        internal static AffinityHardware CreateDummyHardware()
        {
            return new AffinityHardware(-1);
        }

        private AffinityHardware(long serial)
            : base(serial, 1, BufferSize)
        {
            this.Init();
        }
    }
}
