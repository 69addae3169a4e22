/*
 * Lists devices with product id 0xa001 through a shared search connection made in the static
 * constructor. FindDevices lazily wraps each serial it finds in a new instance built with that id
 * and BufferSize.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using ZenveNo.StandardCommunication;

namespace ZenveNo.CodeDownloader.Landetor
{
    class Unity2Hardware : LandetorHardware
    {
        static Unity2Hardware()
        {
            searchComm = CreateComm(0xa001);
        }

        public static IEnumerable<IHardware> FindDevices()
        {
            foreach (long serial in searchComm.FindDevices())
            {
                yield return new Unity2Hardware(serial);
            }
        }

        public static UInt32 BufferSize = 65536;

        /// <summary>
        /// The null initializer runs before the static constructor body, so the connection assigned
        /// there is kept.
        /// </summary>
        static IStandardCommunication searchComm = null;

        private Unity2Hardware(long serial)
            : base(serial, 0xa001, BufferSize)
        {
            Init();
        }
    }
}
