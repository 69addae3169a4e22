using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using REMCommon;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.SettingsUI;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The REM protocols (kept in Protocols.xml in the REM settings folder) and the current one,
    /// and the settings dialogs of part 040 opened on them: the test settings, the combined
    /// screen, the general settings and the fitting prescription.
    /// </summary>
    public class ProtocolManager
    {
        private const string ProtocolFileName = "Protocols.xml";

        private readonly MainLogic mainLogic;

        private ProtocolSetup currentProtocol;

        private string folder = string.Empty;

        public ProtocolManager(MainLogic mainLogic)
        {
            this.mainLogic = mainLogic;
            Protocols = new List<ProtocolSetup>();
        }

        public event NewProtocolSelectedDelegate CurrentProtocolChanged;

        public event FittingPrescriptionChangedDelegate FittingPrescriptionChanged;

        public List<ProtocolSetup> Protocols { get; private set; }

        public ProtocolSetup CurrentProtocol
        {
            get { return currentProtocol; }
            set
            {
                if (currentProtocol != null)
                {
                    currentProtocol.IsCurrentProtocol = false;
                }
                currentProtocol = value;
                currentProtocol.IsCurrentProtocol = true;
                NewProtocolSelectedDelegate handler = CurrentProtocolChanged;
                if (handler != null)
                {
                    handler(value);
                }
            }
        }

        /// <summary>
        /// Reads the protocols of the folder; a first start gets a manual protocol with a real-ear
        /// insertion gain test and a real-ear aided response test (whose chart shows the audiogram).
        /// </summary>
        public void Load(string settingsFolder)
        {
            folder = settingsFolder;
            Protocols.Clear();
            string path = Path.Combine(folder, ProtocolFileName);
            if (File.Exists(path))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);
                foreach (XmlElement element in doc.DocumentElement.SelectNodes("Protocol"))
                {
                    ProtocolSetup protocol = new ProtocolSetup();
                    protocol.LoadSettings(element);
                    Protocols.Add(protocol);
                }
            }
            if (Protocols.Count == 0)
            {
                ProtocolSetup manual = new ProtocolSetup();
                manual.ProtocolName = "Manual";
                TestSetupCommon reig = new TestSetupCommon(REMTestType.REIG);
                reig.TestName = REMTestType.REIG.ToString();
                manual.Tests.Add(reig);
                TestSetupCommon rear = new TestSetupCommon(REMTestType.SRT);
                rear.TestName = "REAR";
                manual.Tests.Add(rear);
                Protocols.Add(manual);
                Save();
            }
            ProtocolSetup last = Protocols.Find(p => p.Guid == mainLogic.GeneralSettings.LastActiveProtocol);
            currentProtocol = last ?? Protocols[0];
            currentProtocol.IsCurrentProtocol = true;
        }

        /// <summary>
        /// Writes the protocols (not a temporary one) to the protocol file.
        /// </summary>
        public void Save()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Protocols");
            doc.AppendChild(root);
            foreach (ProtocolSetup protocol in Protocols)
            {
                if (protocol.TemporaryMode)
                {
                    continue;
                }
                XmlElement element = doc.CreateElement("Protocol");
                protocol.SaveSettings(element);
                root.AppendChild(element);
            }
            doc.Save(Path.Combine(folder, ProtocolFileName));
        }

        public ProtocolSetup GetProtocolByName(string name)
        {
            return Protocols.Find(p => p.ProtocolName == name);
        }

        /// <summary>
        /// Opens the test-settings dialog on the protocol's tests with the test shown; the
        /// changes are stored and the session takes them when the dialog applied them.
        /// </summary>
        public DialogResult EditTests(ProtocolSetup protocol, TestSetup test)
        {
            bool changed = false;
            using (SettingsTest dialog = new SettingsTest(protocol.Tests, test, protocol.TemporaryMode, mainLogic.Hardware,
                new FeatureAvailability.FeatureAvailability(mainLogic.Hardware)))
            {
                dialog.SettingsChangedEvent += delegate { changed = true; };
                DialogResult result = dialog.ShowDialog();
                if (changed)
                {
                    ApplyChanges(protocol);
                }
                return result;
            }
        }

        /// <summary>
        /// Opens the combined-screen editor on the protocol's tests.
        /// </summary>
        public DialogResult EditCombinedScreen(ProtocolSetup protocol)
        {
            using (SettingsCombinedScreen dialog = new SettingsCombinedScreen(protocol.Tests))
            {
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    ApplyChanges(protocol);
                }
                return result;
            }
        }

        /// <summary>
        /// The protocol's tests of one combined screen are shown together (or singly): the protocol
        /// keeps it, and the session shown on it follows.
        /// </summary>
        public void SetDisplayCombinedScreen(ProtocolSetup protocol, bool display)
        {
            protocol.DisplayCombinedScreen = display;
            if (!protocol.TemporaryMode && folder.Length > 0)
            {
                Save();
            }
            if (protocol == mainLogic.SessionLogic.SelectedSession.Settings)
            {
                mainLogic.SessionLogic.CombinedScreen = display;
            }
        }

        /// <summary>
        /// Opens the general settings; icons lists the screen's icon controls the icon dialog shows.
        /// </summary>
        public DialogResult EditGeneralSettings(List<Control> icons)
        {
            using (SettingsUI.GeneralSettings dialog = new SettingsUI.GeneralSettings(mainLogic.Hardware, icons,
                new FeatureAvailability.FeatureAvailability(mainLogic.Hardware).FMAvailable))
            {
                return dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the fitting-prescription dialog on the current protocol's target settings; the
        /// prescription chosen holds for the session (the stored protocol keeps its own).
        /// </summary>
        public DialogResult SelectFittingPrescription(Point centerPosition)
        {
            using (FittingPrescriptionSettings dialog = new FittingPrescriptionSettings(true, false,
                CurrentProtocol.TemporaryTargetSettings, centerPosition))
            {
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    SetTemporaryTarget(dialog.Target);
                }
                return result;
            }
        }

        /// <summary>
        /// Makes the prescription the session's one and recomputes the targets.
        /// </summary>
        public void SetTemporaryTarget(TargetSettingsCommon target)
        {
            CurrentProtocol.TemporaryTargetSettings = target;
            FittingPrescriptionChangedDelegate handler = FittingPrescriptionChanged;
            if (handler != null)
            {
                handler(true);
            }
            mainLogic.SessionLogic.UpdateTargets();
        }

        private void ApplyChanges(ProtocolSetup protocol)
        {
            if (!protocol.TemporaryMode && folder.Length > 0)
            {
                Save();
            }
            if (protocol == currentProtocol)
            {
                mainLogic.SessionLogic.ApplyProtocol(protocol);
            }
        }
    }
}
