using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using ZenveNo.StandardCommunication;

namespace ZenveNo.StandardCommunication.Tools
{
    /// <summary>
    /// steht für eine Kommando-Skript
    /// </summary>
    public class CommandScript
    {
        private readonly ScriptInterpreter m_Interpreter;
        private List<ScriptLine> m_ScriptLines;
        private readonly long m_HardwareSerial;
        private int m_CurrentLine;
        private string m_FileName;

        /// <summary>
        /// Starts with no lines and an empty Filename, which HasFilename reports as "nothing
        /// loaded".
        /// </summary>
        internal CommandScript(ScriptInterpreter interpreter, long hardwareSerial)
        {
            m_ScriptLines = new List<ScriptLine>();
            Filename = "";
            m_Interpreter = interpreter;
            m_HardwareSerial = hardwareSerial;
        }

        /// <summary>
        /// Gibt die Seriennummer des Gerätes zurück, für das es gültig ist
        /// </summary>
        public long HardwareSerial
        {
            get { return m_HardwareSerial; }
        }

        /// <summary>
        /// liefert die einzelnen Befehle des Skripts
        /// </summary>
        public IList<ScriptLine> ScriptLines
        {
            get { return m_ScriptLines; }
        }

        /// <summary>
        /// der Dateiname, von dem das Skript geladen wurde
        /// </summary>
        public string Filename
        {
            get { return m_FileName; }
            private set { m_FileName = value; }
        }

        internal void LoadScriptFile(string fileName)
        {
            Filename = fileName;
            // The exception is wrapped with the line number of the failing line; ToList forces all
            // lines to be parsed while the reader is still open.
            using (var reader = new StreamReader(fileName))
            {
                try
                {
                    m_CurrentLine = 0;
                    m_ScriptLines = ScriptLinesReaden(reader, GetSourceDirectory(fileName)).ToList();
                }
                catch (Exception ex)
                {
                    // On failure the script is left empty rather than partly loaded, while
                    // Filename still names the failed file.
                    m_ScriptLines = new List<ScriptLine>();
                    string error = string.Format("Fehler in Zeile {0}: {1}", m_CurrentLine, ex.Message);
                    Trace.WriteLine(error);
                    throw new FormatException(error);
                }
            }
        }

        public void LoadScriptDirect(string script)
        {
            // A fixed pseudo-filename keeps HasFilename true for scripts loaded from text;
            // relative references resolve against an empty directory.
            Filename = "<Script-RAM>";
            m_CurrentLine = 0;
            using (var reader = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(script))))
            {
                m_ScriptLines = ScriptLinesReaden(reader, string.Empty).ToList();
            }
        }

        /// <summary>
        /// Gibt true zurück, wenn ein Script erfolgreich geladen wurde.
        /// </summary>
        internal bool HasFilename()
        {
            return Filename != "";
        }

        /// <summary>
        /// Gibt das Verzeichnis des übergebenen Dateinamens einschließlich des abschließenden '\' zurück.
        /// </summary>
        private static string GetSourceDirectory(string filename)
        {
            // LastIndexOf returns -1 when there is no '\', so pos is 0 and the check always
            // passes, giving "" in that case.
            int pos = filename.LastIndexOf('\\') + 1;
            if (pos >= 0)
                return filename.Substring(0, pos);
            return "";
        }

        /// <summary>
        /// Liest die Skriptzeilen ein und entfernt dabei die Kommentare
        /// </summary>
        private IEnumerable<ScriptLine> ScriptLinesReaden(StreamReader reader, string sourceDirectory)
        {
            string line = reader.ReadLine();
            while (line != null)
            {
                // Counts every physical line, including blank and comment lines, so error messages
                // refer to the line numbers in the file.
                m_CurrentLine++;
                // Auskommentierten Teil entfernen
                int kommentarStart = line.IndexOf(";", StringComparison.Ordinal);
                if (kommentarStart != -1)
                    line = line.Substring(0, kommentarStart);
                // Leerzeilen überspringen
                if (line.Trim() != "")
                    yield return new ScriptLine(m_Interpreter, line, sourceDirectory);
                line = reader.ReadLine();
            }
        }
    }
}
