using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// An AUD protocol: the setup of each test, saved and loaded as XML.
    /// </summary>
    public class Protocol
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(Protocol));

        public Protocol()
        {
            // A new protocol gets a fresh Guid; loading replaces it with the saved one, and it is
            // kept only when the file has none.
            Guid = Guid.NewGuid();
            ProtocolName = string.Empty;
            Password = string.Empty;
            Market = RegionCode.All;
            Visible = true;
            CommonSettings = new CommonSetup();
            ToneSettings = new ToneSetup();
            SpeechSettings = new SpeechSetup();
            QuickSinSettings = new QuickSinSetup();
            WeberSettings = new WeberSetup();
            MLDSettings = new MLDSetup();
            SISISettings = new SISISetup();
            HLSSettings = new HLSSetup();
            MHASettings = new MHASetup();
            KnasterSettings = new KnasterSetup();
            MultifrequencySettings = new MultifrequencySetup();
            HighfrequencySettings = new HighfrequencySetup();
        }

        public Guid Guid { get; set; }

        public string ProtocolName { get; set; }

        public bool FactoryProtocol { get; set; }

        public bool Visible { get; set; }

        public bool Readonly { get; set; }

        /// <summary>
        /// What deleting a read-only protocol asks for; empty for none.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// The region the protocol is made for.
        /// </summary>
        public RegionCode Market { get; set; }

        /// <summary>
        /// This is not saved, so Clone has to copy it by hand.
        /// </summary>
        [XmlIgnore]
        public bool Temporary { get; set; }

        public string PrintTemplateID { get; set; }

        public CommonSetup CommonSettings { get; set; }

        public ToneSetup ToneSettings { get; set; }

        public SpeechSetup SpeechSettings { get; set; }

        public QuickSinSetup QuickSinSettings { get; set; }

        public WeberSetup WeberSettings { get; set; }

        public MLDSetup MLDSettings { get; set; }

        public SISISetup SISISettings { get; set; }

        public HLSSetup HLSSettings { get; set; }

        public MHASetup MHASettings { get; set; }

        public KnasterSetup KnasterSettings { get; set; }

        public MultifrequencySetup MultifrequencySettings { get; set; }

        public HighfrequencySetup HighfrequencySettings { get; set; }

        /// <summary>
        /// A deep copy with a new Guid.
        /// </summary>
        public Protocol Clone()
        {
            // The copy goes through XML, so only serialized members are carried over; members
            // marked XmlIgnore are lost unless restored here.
            var stream = new MemoryStream();
            Save(stream);
            // The stream is rewound so Load reads from the start of what was just written.
            stream.Position = 0;
            Protocol clone = Load(stream);
            // The clone gets its own Guid so it is not taken for the original.
            clone.Guid = Guid.NewGuid();
            clone.Temporary = Temporary;
            return clone;
        }

        public void Save(Stream stream)
        {
            // The stream is left open; the caller owns it.
            serializer.Serialize(stream, this);
        }

        public void Save(string fileName)
        {
            // File.Create overwrites an existing file.
            using (var stream = File.Create(fileName))
                Save(stream);
        }

        public static Protocol Load(Stream stream)
        {
            // DTDs are rejected and no resolver is set, so no external entity is loaded. The
            // reader leaves the stream open for the caller.
            using (var reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                return (Protocol)serializer.Deserialize(reader);
        }

        public static Protocol Load(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
                return Load(stream);
        }

        public override string ToString()
        {
            // Wherever a protocol is turned into text, its name is shown.
            return ProtocolName;
        }
    }
}
