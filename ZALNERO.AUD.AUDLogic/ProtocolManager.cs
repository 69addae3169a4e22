using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.SettingsData;
using ZALNERO.AUD.SettingsData.KeyboardHandling;
using ZenveNo.GeneralHardware.Auxiliary;

namespace ZALNERO.AUD.AUDLogic
{
    /// <summary>
    /// The AUD protocols, kept as one XML file each in the AUD protocol folder of the suite's
    /// settings folder, and the one in use. Without any file the factory protocol is made.
    /// </summary>
    public class ProtocolManager
    {
        public const string ProtocolFolderName = "AUDProtocols";
        public const string ProtocolFileExtension = ".xml";

        private readonly List<Protocol> protocols = new List<Protocol>();
        private readonly string protocolFolder;
        private Protocol currentProtocol;

        /// <summary>
        /// Reads the protocols of the folder under the settings path; a null path keeps them in
        /// memory only.
        /// </summary>
        public ProtocolManager(string suiteSettingsPath)
        {
            if (suiteSettingsPath != null)
            {
                protocolFolder = Path.Combine(suiteSettingsPath, ProtocolFolderName);
                if (Directory.Exists(protocolFolder))
                    foreach (string file in Directory.GetFiles(protocolFolder, "*" + ProtocolFileExtension).OrderBy(n => n))
                        protocols.Add(Protocol.Load(file));
            }
            if (protocols.Count == 0)
            {
                Protocol factory = CreateFactoryProtocol();
                protocols.Add(factory);
                SaveProtocol(factory);
            }
            currentProtocol = protocols[0];
        }

        public IEnumerable<Protocol> Protocols
        {
            get { return protocols; }
        }

        /// <summary>
        /// The protocols the user has not hidden.
        /// </summary>
        public IEnumerable<Protocol> ProtocolsVisible
        {
            get { return protocols.Where(n => n.Visible); }
        }

        /// <summary>
        /// Writes the protocol to its file (as SaveProtocol); a temporary one is not written.
        /// </summary>
        public void SaveSettings(Protocol protocol)
        {
            if (!protocol.Temporary)
                SaveProtocol(protocol);
        }

        /// <summary>
        /// Removes the protocol and its file; the first protocol left becomes the current one
        /// when it was. The last protocol is kept.
        /// </summary>
        public bool DeleteProtocol(Protocol protocol)
        {
            if (protocols.Count <= 1 || !protocols.Remove(protocol))
                return false;
            if (protocolFolder != null)
                File.Delete(Path.Combine(protocolFolder, protocol.Guid.ToString("N") + ProtocolFileExtension));
            if (currentProtocol == protocol)
                CurrentProtocol = protocols[0];
            return true;
        }

        public Protocol CurrentProtocol
        {
            get { return currentProtocol; }
            set
            {
                if (value == null || value == currentProtocol)
                    return;
                currentProtocol = value;
                if (CurrentProtocolChanged != null)
                    CurrentProtocolChanged(value);
            }
        }

        public event Action<Protocol> CurrentProtocolChanged;

        /// <summary>
        /// Adds a protocol, or replaces the one of the same Guid, and saves it unless temporary.
        /// </summary>
        public void InsertProtocolSetup(Protocol protocol)
        {
            int index = protocols.FindIndex(n => n.Guid == protocol.Guid);
            if (index >= 0)
                protocols[index] = protocol;
            else
                protocols.Add(protocol);
            if (!protocol.Temporary)
                SaveProtocol(protocol);
            if (currentProtocol.Guid == protocol.Guid)
            {
                currentProtocol = protocol;
                if (CurrentProtocolChanged != null)
                    CurrentProtocolChanged(protocol);
            }
        }

        /// <summary>
        /// Writes the protocol to its file, named after its Guid.
        /// </summary>
        public void SaveProtocol(Protocol protocol)
        {
            if (protocolFolder == null)
                return;
            Directory.CreateDirectory(protocolFolder);
            protocol.Save(Path.Combine(protocolFolder, protocol.Guid.ToString("N") + ProtocolFileExtension));
        }

        /// <summary>
        /// The protocol a new installation starts with: the setups' defaults and the unit's keys
        /// assigned to the tone test's commands.
        /// </summary>
        public static Protocol CreateFactoryProtocol()
        {
            var protocol = new Protocol { ProtocolName = "Standard", FactoryProtocol = true };
            AudiometerKeyboardSettings keys = protocol.ToneSettings.AudiometerKeyboardSettings;
            keys.AddCommand(Key.Ch1LevelUp, new Command(CommandIds.IncreaseIntensityChannel1));
            keys.AddCommand(Key.Ch1LevelDown, new Command(CommandIds.DecreaseIntensityChannel1));
            keys.AddCommand(Key.Ch2LevelUp, new Command(CommandIds.IncreaseIntensityChannel2));
            keys.AddCommand(Key.Ch2LevelDown, new Command(CommandIds.DecreaseIntensityChannel2));
            keys.AddCommand(Key.FrequencyIncrease, new Command(CommandIds.UseNextFrequency));
            keys.AddCommand(Key.FrequencyDecrease, new Command(CommandIds.UsePreviousFrequency));
            keys.AddCommand(Key.Channel1Output, new Command(CommandIds.OutputSwitchChanel1,
                new[] { CommandIds.OutputLeftChanel1, CommandIds.OutputRightChanel1 }));
            keys.AddCommand(Key.StoreData, new Command(CommandIds.StoreNotHeard));
            keys.AddCommand(Key.NoResp, new Command(CommandIds.StoreNotHeard2));
            keys.AddCommand(Key.Ext_Range, new Command(CommandIds.ExtendedRange));
            keys.AddCommand(Key.StepSize, new Command(CommandIds.IntensityStepSwitch,
                new[] { CommandIds.RegularIntensityStep, CommandIds.SmallIntensityStep, CommandIds.BigIntensityStep }));
            return protocol;
        }
    }
}
