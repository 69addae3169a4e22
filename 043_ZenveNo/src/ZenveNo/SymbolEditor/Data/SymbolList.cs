/*
 * Keeps a named list of symbol records keyed by string and moves them between memory and files in
 * an install directory. A list is built from a full path or from a name and directory, and `Load`
 * or `LoadXml` then fill the dictionary from a file named after the list. `Load` and `LoadXml`
 * share one `loaded` flag, so whichever succeeds first stops later loads until `ResetSymbols`
 * clears it. `Save` and `GetAsStream` write a four-byte count followed by each record's own
 * serialized form.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.CompilerServices;
using UiStrings;
using Exception = System.Exception;
using Path = System.IO.Path;
using FileInfo = System.IO.FileInfo;
using FileStream = System.IO.FileStream;
using FileMode = System.IO.FileMode;
using FileAccess = System.IO.FileAccess;
using BinaryReader = System.IO.BinaryReader;
using BinaryWriter = System.IO.BinaryWriter;
using XmlDocument = System.Xml.XmlDocument;
using XmlNodeList = System.Xml.XmlNodeList;

namespace ZenveNo.SymbolEditor.Data
{
    public class SymbolList  
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SymbolList(string symbolFullPath)
        {
            listName = "";
            installDirectory = "";
            symbols = new Dictionary<string, IASymbol>();
            fullPath = "";
            // Splits the path into folder and extension-free name, so "C:\sym\Main.dat" gives
            // directory "C:\sym" and name "Main".
            FileInfo a = new FileInfo(symbolFullPath);
            installDirectory = a.DirectoryName;
            listName = Path.GetFileNameWithoutExtension(symbolFullPath);
            fullPath = symbolFullPath;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SymbolList(string name, string path)
        {
            listName = "";
            installDirectory = "";
            symbols = new Dictionary<string, IASymbol>();
            // This constructor leaves `fullPath` empty, so `FullPath` is only set by the
            // path-based constructor.
            fullPath = "";
            listName = name;
            installDirectory = path;
        }
        public string Name
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return listName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { listName = value; }
        }
        public string InstallDirectory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return installDirectory; }
        }
        public string FullPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fullPath; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetSymbols()
        {
            // Clearing `loaded` makes the following `Load` read the file again; if the file is
            // absent, the list stays empty.
            symbols.Clear();
            loaded = false;
            Load();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IASymbol GetSymbol(string key)
        {
            // A missing key creates and stores a new record, so lookups never return null and each
            // new key is written by the next save.
            if (symbols.ContainsKey(key))
            {
                return symbols[key];
            }
            else
            {
                IASymbol ia = new IASymbol();
                ia.SymbolKey = key;
                symbols.Add(key, ia);
                return symbols[key];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load()
        {
            // Once a load has succeeded, further calls keep the in-memory symbols, including any
            // made through `GetSymbol`.
            if (loaded)
            {
                return;
            }
            FileInfo a = new FileInfo(installDirectory + StringTable.Ja4aq79nsk(4312) + listName + StringTable.Ja4aq79nsk(4318));
            // A missing file returns without setting `loaded`, so a later call tries again.
            if (!a.Exists)
            {
                return;
            }
            Stream stream = new FileStream(installDirectory + StringTable.Ja4aq79nsk(4340) + listName + StringTable.Ja4aq79nsk(4346), FileMode.Open, FileAccess.Read);
            BinaryReader binaryReader = new BinaryReader(stream);
            // The count prefix gives how many records follow; each `IASymbol` reads its own record
            // from the same stream.
            int symbolCount = binaryReader.ReadInt32();
            symbols = new Dictionary<string, IASymbol>();
            for (int i = 0; i < symbolCount; i++)
            {
                IASymbol ia = new IASymbol(stream);
                // `Add` throws on a key that is already present, so a file holding the same key
                // twice stops the load.
                symbols.Add(ia.SymbolKey, ia);
            }
            // The flag is set only after every record is read, so a read that throws leaves the
            // list counted as unloaded.
            loaded = true;
            stream.Close();
            stream.Dispose();
            binaryReader.Close();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadXml()
        {
            if (loaded)
            {
                return;
            }
            FileInfo a = new FileInfo(installDirectory + StringTable.Ja4aq79nsk(4368) + listName + StringTable.Ja4aq79nsk(4374));
            if (!a.Exists)
            {
                return;
            }
            XmlDocument root = XmlTools.XmlHelper.Load(installDirectory + StringTable.Ja4aq79nsk(4390) + listName + StringTable.Ja4aq79nsk(4396));
            XmlNodeList childNodes = root.DocumentElement.ChildNodes;
            symbols = new Dictionary<string, IASymbol>();
            for (int i = 0; i < childNodes.Count; i++)
            {
                IASymbol ia = new IASymbol(childNodes[i]);
                // XML loading replaces the dictionary just as the binary load does, with one
                // record per child node of the root element.
                symbols.Add(ia.SymbolKey, ia);
            }
            loaded = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save(string schemeName)
        {
            string s = schemeName;
            // The file name comes from `schemeName` instead of `listName`, so one list can be
            // written under another name.
            FileStream fileStream = new FileStream(installDirectory + StringTable.Ja4aq79nsk(4412) + s + StringTable.Ja4aq79nsk(4418), FileMode.OpenOrCreate, FileAccess.Write);
            // `OpenOrCreate` keeps old content, so truncating first stops a longer earlier file
            // from leaving stale bytes at the end.
            fileStream.SetLength(0L);
            BinaryWriter binaryWriter = new BinaryWriter(fileStream);
            binaryWriter.Write(symbols.Count);
            foreach (KeyValuePair<string, IASymbol> current in symbols)
            {
                current.Value.Save(fileStream);
            }
            binaryWriter.Close();
            fileStream.Close();
            fileStream.Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Stream GetAsStream()
        {
            Stream stream = new MemoryStream();
            BinaryWriter binaryWriter = new BinaryWriter(stream);
            binaryWriter.Write(symbols.Count);
            foreach (KeyValuePair<string, IASymbol> current in symbols)
            {
                current.Value.Save(stream);
            }
            // Rewinding lets the caller read from the count prefix; the writer is not closed, so
            // the stream stays open and belongs to the caller.
            stream.Position = 0L;
            return stream;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save()
        {
            // Writes to the file named after the list, the same name `Load` reads.
            Save(listName);
        }

        string listName;
        string installDirectory;
        /// <summary>
        /// Public, so outside code can change entries without going through `GetSymbol`.
        /// </summary>
        public Dictionary<string, IASymbol> symbols;
        bool loaded;
        string fullPath;

    }
}
