using System.ComponentModel;
using System.IO;
using System.Text;
using ZenveNo.PrintWizard.Data;
using ZenveNo.PrintWizard.GeneralPrintElements.Data;
using ZenveNo.UI.Logic;

namespace IA.SuiteCommon.SuiteLogic
{
    /// <summary>
    /// The suite's own settings, kept as an XML file in the suite's settings folder. A change is
    /// reported through PropertyChanged under the setting's tag (see ZenveNo.PrintWizard.Data.Tags).
    /// </summary>
    public class SuiteSetting : INotifyPropertyChanged
    {
        private PrintToFileSettings printToFileSettings = new PrintToFileSettings();

        public event PropertyChangedEventHandler PropertyChanged;

        public PrintToFileSettings PrintToFileSettings
        {
            get { return printToFileSettings; }
            set
            {
                printToFileSettings = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(Tags.PRINTTOFILESETTINGS_TAG));
            }
        }

        /// <summary>
        /// The settings stored in the file, or the defaults when there is no file.
        /// </summary>
        public static SuiteSetting Load(string path)
        {
            if (!File.Exists(path))
            {
                return new SuiteSetting();
            }
            return (SuiteSetting)Serializer.XmlDeserialize(File.ReadAllText(path), typeof(SuiteSetting));
        }

        public void Save(string path)
        {
            // The serializer's text declares UTF-16, so the file is written in it.
            File.WriteAllText(path, Serializer.XmlSerialize(this), Encoding.Unicode);
        }
    }
}
