using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using CalibrationNodes;
using HitRemCalibration;
using ZenveNo.Compress;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.HardwareCalibration;
using ZenveNo.HardwareControl;
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.HitRemCore;
using ZenveNo.XmlTools;

namespace ZenveNo.AudiometerCore.Calibration
{
    /// <summary>
    /// The unit's calibration document, made of calibration nodes (information, audiometer
    /// values, custom standard, conditions, HitRem). It lives in block 0 of the unit's storage as a
    /// 12-byte header (compressed length, format 1, XML length) and the GZip-compressed XML; a unit
    /// with nothing stored starts from an empty document.
    /// </summary>
    internal class CalibrationManager : ICalibrationManager
    {
        private const string RootName = "Calibration";

        private const int StorageFormat = 1;

        /// <summary>
        /// One GZip compressor is shared by every instance, for both Pack and Unpack.
        /// </summary>
        private static readonly ICompressor compressor = CompressorFactory.GetCompressor(CompressionMethod.GZip);

        private readonly IHardwareControl hardware;

        private readonly IMainHitRemLogic hitRemLogic;

        private readonly CalibrationInformationNode information;

        private readonly HitRemCalibrationNode hitRemCalibration;

        private readonly List<ICalibrationNode> nodes;

        public CalibrationManager(IHardwareControl hardware, IMainHitRemLogic hitRemLogic, CalibrationValues values, CustomStandard customStandard, CalibrationConditions conditions, bool useHardwareTubeCalibration)
        {
            this.hardware = hardware;
            this.hitRemLogic = hitRemLogic;
            information = new CalibrationInformationNode();
            hitRemCalibration = new HitRemCalibrationNode(hardware.GetControlInterface<IHardwareCalibration>(), useHardwareTubeCalibration);
            nodes = new List<ICalibrationNode>
            {
                information,
                new CalibrationValuesNode(values),
                new CustomStandardNode(customStandard),
                new CalibrationConditionsNode(conditions),
                hitRemCalibration
            };
            // Every connection reloads block 0, replacing the values of any earlier unit.
            hardware.ConnectionEstablished += OnConnectionEstablished;
        }

        /// <summary>
        /// Called when the link to a unit opens: the calibration of an earlier unit is dropped
        /// until this unit's is read (once its control has connected).
        /// </summary>
        public void LoadEmptyCalibration()
        {
            Load(XmlHelper.CreateDocument(RootName));
        }

        public CalibrationBase GetHitRemCalibration()
        {
            return hitRemCalibration;
        }

        public ICalibrationInformation GetCalibrationInformation()
        {
            return information;
        }

        /// <summary>
        /// Writes every node to the unit; the last calibration date becomes today.
        /// </summary>
        public void Save()
        {
            // The date is set before the nodes are exported, so the stored document carries it.
            information.LastCalibrationDate = DateTime.Today;
            XmlDocument document = XmlHelper.CreateDocument(RootName);
            foreach (ICalibrationNode node in nodes)
            {
                XmlElement element = document.DocumentElement.AutoGetElement(node.XPath);
                // The HitRem node uses its own Save and Load instead of Export and Import.
                if (node == hitRemCalibration)
                {
                    hitRemCalibration.Save(element);
                }
                else
                {
                    // Casting int.MaxValue sets every flag bit, so each node writes all of its
                    // parts.
                    node.Export(element, (ImportExportOption)int.MaxValue);
                }
            }
            // The whole block 0 is replaced with the new header and data.
            Storage[0] = Pack(document);
        }

        public void Reload()
        {
            Load(Unpack(Storage[0]));
        }

        private void OnConnectionEstablished(IHardwareControl control)
        {
            Reload();
        }

        private void Load(XmlDocument document)
        {
            foreach (ICalibrationNode node in nodes)
            {
                XmlElement element = document.DocumentElement.AutoGetElement(node.XPath);
                if (node == hitRemCalibration)
                {
                    hitRemCalibration.Load(element);
                }
                else
                {
                    node.Import(element, (ImportExportOption)int.MaxValue);
                }
            }
        }

        /// <summary>
        /// The nodes that offer any of the options, each under its XPath.
        /// </summary>
        public XmlDocument Export(ImportExportOption options)
        {
            XmlDocument document = XmlHelper.CreateDocument(RootName);
            foreach (ICalibrationNode node in nodes)
            {
                // A node is exported only if it offers at least one requested flag.
                if ((node.Options & options) != 0)
                {
                    node.Export(document.DocumentElement.AutoGetElement(node.XPath), options);
                }
            }
            return document;
        }

        /// <summary>
        /// Nodes the document lacks, or that offer none of the options, keep their values.
        /// </summary>
        public void Import(XmlElement root, ImportExportOption options)
        {
            foreach (ICalibrationNode node in nodes)
            {
                XmlElement element = XmlHelper.SelectSingleNode(root, node.XPath);
                if (element != null && (node.Options & options) != 0)
                {
                    node.Import(element, options);
                }
            }
        }

        private IDataStorage Storage
        {
            get { return hardware.GetControlInterface<IDataStorage>(); }
        }

        private static byte[] Pack(XmlDocument document)
        {
            MemoryStream xml = new MemoryStream();
            document.Save(xml);
            xml.Position = 0;
            MemoryStream block = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(block);
            // This is a placeholder for the compressed length. It is overwritten once the length
            // is known.
            writer.Write(0);
            writer.Write(StorageFormat);
            // This is the uncompressed XML length. Unpack reads it but does not use it.
            writer.Write((int)xml.Length);
            compressor.Compress(xml, block);
            block.Position = 0;
            // The block minus the 12-byte header is the compressed size: a 512-byte block gives
            // 500.
            writer.Write((int)block.Length - 12);
            return block.ToArray();
        }

        private static XmlDocument Unpack(byte[] block)
        {
            BinaryReader reader = new BinaryReader(new MemoryStream(block));
            int compressedLength = reader.ReadInt32();
            reader.ReadInt32();
            reader.ReadInt32();
            // A zero, negative or too-large length gives an empty document rather than an
            // exception from decompression.
            if (compressedLength <= 0 || compressedLength > block.Length - 12)
            {
                return XmlHelper.CreateDocument(RootName);
            }
            MemoryStream xml = new MemoryStream();
            // Only the bytes covered by compressedLength are decompressed. Any bytes after them
            // are ignored.
            compressor.Decompress(new MemoryStream(block, 12, compressedLength), xml);
            xml.Position = 0;
            XmlDocument document = new XmlDocument();
            // A null resolver keeps data read from the unit from fetching external DTDs or
            // entities.
            document.XmlResolver = null;
            document.Load(xml);
            return document;
        }
    }
}
