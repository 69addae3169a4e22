using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZenveNo.SymbolEditor.Data
{
    /// <summary>
    /// The suite's one access to the symbol lists: which lists exist, the selected one, and the
    /// symbol for a threshold point. The lists live in the symbols folder the audiometry settings
    /// (006) use: a "lists" folder holding one NAME.iasymbin file per list. Each SymbolList reads
    /// and writes its symbols under the folder itself.
    /// </summary>
    public sealed class SymbolManager
    {
        /// <summary>
        /// Size the audiogram and its print draw a symbol at (the size the editor previews at).
        /// </summary>
        public const int StandardSymbolPrintSize = 15;

        private const string DefaultSymbolList = "Standard";

        private const string DefaultSymbolListResource = "ZenveNo.SymbolEditor.Data.Standard.xml";

        private static readonly SymbolManager instance = new SymbolManager();

        private readonly string symbolsDirectory;
        private readonly string listsDirectory;
        private readonly Dictionary<string, SymbolList> symbolLists = new Dictionary<string, SymbolList>();
        private readonly List<string> availableSymbolLists = new List<string>();

        private SymbolManager()
        {
            symbolsDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\" + ZALNERO.AUD.AUDSettingsData.Messages.S008 + @"\";
            listsDirectory = symbolsDirectory + @"lists\";
            ReLoadeSymbolLists();
        }

        public static SymbolManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Names of the lists in the lists folder, in name order.
        /// </summary>
        public List<string> AvailebelSymbolLists
        {
            get { return availableSymbolLists; }
        }

        /// <summary>
        /// The list the audiogram draws with; the first available list until one is chosen.
        /// </summary>
        public string SelectedSymbolList { get; set; }

        /// <summary>
        /// Reads the lists folder again and forgets the loaded lists. A folder without any list gets
        /// the default list the suite ships (Standard.xml, built in): saved as the list's symbols and
        /// added to the lists folder.
        /// </summary>
        public void ReLoadeSymbolLists()
        {
            symbolLists.Clear();
            availableSymbolLists.Clear();
            Directory.CreateDirectory(listsDirectory);
            if (Directory.GetFiles(listsDirectory, "*.iasymbin").Length == 0)
            {
                SymbolList standard = ShippedDefaultList();
                standard.Save();
                using (Stream symbols = standard.GetAsStream())
                using (FileStream file = new FileStream(listsDirectory + DefaultSymbolList + ".iasymbin", FileMode.Create, FileAccess.Write))
                {
                    symbols.CopyTo(file);
                }
            }
            foreach (string file in Directory.GetFiles(listsDirectory, "*.iasymbin"))
            {
                availableSymbolLists.Add(Path.GetFileNameWithoutExtension(file));
            }
            availableSymbolLists.Sort(StringComparer.OrdinalIgnoreCase);
            if (SelectedSymbolList == null || !availableSymbolLists.Contains(SelectedSymbolList))
            {
                SelectedSymbolList = availableSymbolLists[0];
            }
        }

        /// <summary>
        /// The default list as the suite ships it: one "Symbol" element per symbol, the form
        /// ConvertImagesToVector writes.
        /// </summary>
        private SymbolList ShippedDefaultList()
        {
            SymbolList list = new SymbolList(DefaultSymbolList, symbolsDirectory);
            XmlDocument document = new XmlDocument();
            using (Stream stream = typeof(SymbolManager).Assembly.GetManifestResourceStream(DefaultSymbolListResource))
            {
                document.Load(stream);
            }
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                IASymbol symbol = new IASymbol(node);
                list.symbols.Add(symbol.SymbolKey, symbol);
            }
            return list;
        }

        /// <summary>
        /// The list of that name, loaded once and then shared, so the editor and the audiogram
        /// see the same symbols.
        /// </summary>
        public SymbolList GetSymbolList(string name)
        {
            SymbolList list;
            if (!symbolLists.TryGetValue(name, out list))
            {
                list = new SymbolList(name, symbolsDirectory);
                list.Load();
                symbolLists.Add(name, list);
            }
            return list;
        }

        /// <summary>
        /// Saves the source list under the new name and adds it to the lists folder.
        /// </summary>
        public void CopySymbolList(string source, string target)
        {
            File.Copy(listsDirectory + source + ".iasymbin", listsDirectory + target + ".iasymbin", true);
            GetSymbolList(source).Save(target);
            ReLoadeSymbolLists();
        }

        public void DeleteSymbolSet(string name)
        {
            File.Delete(listsDirectory + name + ".iasymbin");
            ReLoadeSymbolLists();
        }

        /// <summary>
        /// The list as one XML document: a "SymbolList" element holding one "Symbol" element per
        /// symbol, the form SymbolList.LoadXml reads.
        /// </summary>
        public XmlDocument ConvertImagesToVector(SymbolList symbolList)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("SymbolList");
            document.AppendChild(root);
            foreach (KeyValuePair<string, IASymbol> symbol in symbolList.symbols)
            {
                symbol.Value.Save(root);
            }
            return document;
        }

        /// <summary>
        /// The symbol of the selected list for one threshold point.
        /// </summary>
        public IASymbol GetSymbol(IThresholdInfo info)
        {
            return GetSymbolList(SelectedSymbolList).GetSymbol(GetKey(info));
        }

        /// <summary>
        /// The key in IASymbol.SymbolKey's order: type, Weber, transducer, level, side, masked,
        /// aided, heard.
        /// </summary>
        public static string CreateKey(ParaType type, ParaWeber weber, ParaTrans trans, ParaLevel level, ParaSide side, ParaMasked masked, ParaAided aided, ParaHeard heard)
        {
            IASymbol symbol = new IASymbol();
            symbol.SetParameter(type);
            symbol.SetParameter(weber);
            symbol.SetParameter(trans);
            symbol.SetParameter(level);
            symbol.SetParameter(side);
            symbol.SetParameter(masked);
            symbol.SetParameter(aided);
            symbol.SetParameter(heard);
            return symbol.SymbolKey;
        }

        /// <summary>
        /// Weber and MLD points use the one key the editor's Weber and MLD tabs store them under
        /// (AC, HL, left, unmasked, not aided, not heard); a tone or speech point keeps Weber
        /// Right, as the editor's tone/speech tab does.
        /// </summary>
        private static string GetKey(IThresholdInfo info)
        {
            if (info.TestType == TestType.Weber || info.SubMeasurementType == SubMeasurementTypes.Weber)
            {
                return CreateKey(ParaType.Weber, GetWeber(info.HeardStatus), ParaTrans.AC, ParaLevel.HL, ParaSide.Left, ParaMasked.Unmasked, ParaAided.NotAided, ParaHeard.NotHeard);
            }
            if (info.TestType == TestType.MLD || info.SubMeasurementType == SubMeasurementTypes.MLD)
            {
                return CreateKey(ParaType.MLD, ParaWeber.NotHeard, ParaTrans.AC, ParaLevel.HL, ParaSide.Left, ParaMasked.Unmasked, ParaAided.NotAided, ParaHeard.NotHeard);
            }
            return CreateKey(ParaType.ToneSpeech, ParaWeber.Right, GetTrans(info.Conduction), GetLevel(info), GetSide(info.EarSide),
                info.IsBSAMasked ? ParaMasked.BSA : info.IsMasked ? ParaMasked.Masked : ParaMasked.Unmasked,
                info.IsAided == THCondidtion.Aided ? ParaAided.Aided : ParaAided.NotAided,
                info.HeardStatus == ThresholdStatus.NoResponse ? ParaHeard.NotHeard : ParaHeard.Heard);
        }

        private static ParaWeber GetWeber(ThresholdStatus status)
        {
            switch (status)
            {
                case ThresholdStatus.WeberRight:
                    return ParaWeber.Right;
                case ThresholdStatus.WeberLeft:
                    return ParaWeber.Left;
                case ThresholdStatus.WeberCenter:
                    return ParaWeber.Center;
                case ThresholdStatus.NoResponse:
                    return ParaWeber.NoReaction;
                default:
                    return ParaWeber.NotHeard;
            }
        }

        private static ParaTrans GetTrans(ConductionTypes conduction)
        {
            switch (conduction)
            {
                case ConductionTypes.BoneConduction:
                    return ParaTrans.BC;
                case ConductionTypes.FreeField:
                    return ParaTrans.FF;
                case ConductionTypes.Insert:
                    return ParaTrans.IP;
                default:
                    return ParaTrans.AC;
            }
        }

        private static ParaLevel GetLevel(IThresholdInfo info)
        {
            switch (info.SubMeasurementType)
            {
                case SubMeasurementTypes.MCL:
                    return ParaLevel.MLC;
                case SubMeasurementTypes.UCL:
                    return ParaLevel.ULC;
            }
            switch (info.SpeechMeasurementType)
            {
                case SpeechMeasurementTypes.WRS:
                case SpeechMeasurementTypes.WordRecognition:
                    return ParaLevel.WR1;
                case SpeechMeasurementTypes.WR2:
                    return ParaLevel.WR2;
                case SpeechMeasurementTypes.WR3:
                    return ParaLevel.WR3;
            }
            return ParaLevel.HL;
        }

        private static ParaSide GetSide(EarSide side)
        {
            switch (side)
            {
                case EarSide.Right:
                    return ParaSide.Right;
                case EarSide.Both:
                    return ParaSide.Both;
                default:
                    return ParaSide.Left;
            }
        }
    }
}
