/*
 * Builds the keyboard setup view: a row of key controls for the hardware's keys, and a palette of
 * the available commands grouped by category. Initialize must run before use. It stores the
 * settings object that Settings returns, and every key and command control built here is given
 * that object. Clicking a key marks it as selected and writes it to settings.SelectedKey. Pressing
 * on a palette command starts a copy drag that carries a bare Command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDLogic.FeatureStrategies;
using ZenveNo.GeneralHardware.Auxiliary;
using ZALNERO.AUD.SettingsData.KeyboardHandling;
using ZALNERO.AUD.SettingsUI.Properties;
using Key = ZenveNo.GeneralHardware.Auxiliary.Key;

namespace ZALNERO.AUD.SettingsUI.KeyboardSetup
{
    public partial class AudKeyboardSetup
    {
        #region Members

        /// <summary>
        /// Key lists per hardware type. The lookup tests each map key with a bitwise AND, so one
        /// map key can cover several flag values. The single entry gives twelve keys: two users
        /// with five colours each, then Response and Tone, added to the panel in this order.
        /// </summary>
        private readonly Dictionary<HardwareType, List<Key>> defaultKeys = new Dictionary<HardwareType, List<Key>>
                                                       {
                                                           {
                                                               HardwareType.AUDFLightUsb, new List<Key>
                                                                                              {
                                                                                                  Key.User1White,
                                                                                                  Key.User1Red,
                                                                                                  Key.User1Green,
                                                                                                  Key.User1Blue,
                                                                                                  Key.User1Yellow,
                                                                                                  Key.User2White,
                                                                                                  Key.User2Red,
                                                                                                  Key.User2Green,
                                                                                                  Key.User2Blue,
                                                                                                  Key.User2Yellow,
                                                                                                  Key.Response,
                                                                                                  Key.Tone
                                                                                              }
                                                               }
                                                       };
        private AudiometerKeyboardSettings settings;
        /// <summary>
        /// The key control currently marked as selected. The mouse handler clears the old one
        /// before marking the new one, so only one is marked at a time.
        /// </summary>
        private KeyControl selectedKey;
        /// <summary>
        /// Compared with the next call's hardware type to decide whether the palette must be
        /// rebuilt; it starts at the enum's default value.
        /// </summary>
        private HardwareType lastHardwareType;

        #endregion //Members

        #region Constructor

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AudKeyboardSetup()
        {
            InitializeComponent();
        }

        #endregion //Constructor

        #region Public

        public AudiometerKeyboardSettings Settings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return settings; }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(HardwareType hardwareType, AudiometerKeyboardSettings settings)
        {
            var sw = new Stopwatch();
            sw.Start();
            // Kept so the early return below can tell whether a different settings object was
            // passed. On the first call this is null, so any non-null settings lead to a full
            // palette build.
            var previousSettings = this.settings;
            this.settings = settings;

            // Keys are rebuilt on every call so they reflect the settings just passed in, while
            // the command list further down is rebuilt only when the hardware type or settings change.
            keyPanel.Children.Clear();
            // The first entry whose hardware types include hardwareType is taken (the test was an
            // OR, true for every entry); a hardware type no entry has throws here.
            var keys = defaultKeys.First(p => (p.Key & hardwareType) != 0);
            foreach (var key in keys.Value.Select(key => new KeyControl(key, settings)))
            {
                keyPanel.Children.Add(key);
                key.MouseUp += OnSelectKeyMouseUp;
                // The first key built becomes selected only while nothing is selected. A control
                // selected in an earlier call stays in selectedKey even after the panel was
                // cleared.
                if (selectedKey == null)
                {
                    selectedKey = key;
                    key.Selected = true;
                }
            }

            // Same hardware type and same settings object: the palette from the previous call
            // still applies, so only the key row was refreshed.
            if (hardwareType == this.lastHardwareType && settings == previousSettings)
                return;

            lastHardwareType = hardwareType;

            commandsPannel.Children.Clear();
            // Enum.GetValues yields the categories in ascending value order, which sets the order
            // of the groups.
            foreach (var commandCatagorie in (CommandCatagories[]) Enum.GetValues(typeof(CommandCatagories)))
            {
                var commandIds = new List<CommandIds>();
                // Keeps the ids available for the current test type that belong to this category.
                // A category with none gets no group, because the check below skips it.
                foreach (var commandIde in CommandsExstensions.GetAvailebelCommandIds(settings.TestType))
                    if (commandIde.Catagorie() == commandCatagorie)
                        commandIds.Add(commandIde);
                if (commandIds.Count() == 0)
                    continue;
                var commandControls = new CommandGroupControl(commandCatagorie.EnumWrapperString());
                foreach (var commandControl in
                    commandIds.Select(commandIde => new CommandControl(new Command(commandIde, commandIde.GetIterators(settings.TestType).OrderBy(n => n)), (Key) (-1), settings)))
                {
                    commandControl.MouseDown += OnCommandControlMouseDown;
                    commandControls.Add(commandControl);
                }
                commandsPannel.Children.Add(commandControls);
            }
            sw.Stop();
        }

        #endregion //Public

        #region Private

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectKeyMouseUp(object sender, MouseButtonEventArgs e)
        {
            // Clears the previous selection first, so only one key shows as selected.
            if (selectedKey != null)
                selectedKey.Selected = false;
            selectedKey = (KeyControl) sender;
            selectedKey.Selected = true;
            settings.SelectedKey = selectedKey.Key;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnCommandControlMouseDown(Object sender, MouseButtonEventArgs e)
        {
            var commandControl = (CommandControl) sender;
            var data = new DataObject();
            // A fresh Command with only the id is dragged, so the palette entry's own sub-option
            // list is not shared with the drop target.
            // Set under the Command type, the format the keys test for and read (it was set as
            // Serializable and read as "PeakOperatedButton", so no drop took).
            data.SetData(typeof(Command), new Command(commandControl.Command.Id));
            // DoDragDrop returns only when the drag ends. Copy lets the target add the command
            // while the palette keeps its entry.
            DragDrop.DoDragDrop(commandControl, data, DragDropEffects.Copy);
        }

        #endregion //Private
    }
}
