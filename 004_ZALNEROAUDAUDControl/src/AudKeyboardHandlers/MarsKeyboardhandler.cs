/*
 * Maps keyboard presses to audiometer commands for the tone test, using a fixed key layout. The
 * constructor and the two change events load tone keyboard settings from the current protocol and
 * build a command control for the test type; only Unknown and Tone are accepted. A key release
 * first runs the protocol's commands for that key, then an entry from a fixed table of function
 * and letter keys, then a fixed modifier or arrow-key command. Key presses only send the paired
 * commands for Shift and the arrow keys.
 */
using System;
using System.Collections.Generic;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDControl.CommandControls;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.SettingsData;
using ZALNERO.AUD.SettingsData.KeyboardHandling;
using ZenveNo.GeneralHardware.Auxiliary;

namespace ZALNERO.AUD.AUDControl.AudKeyboardHandlers
{
    internal class MarsKeyboardhandler : IAudKeyboardHandler
    {
        private readonly MainLogic mainLogic;
        private AudiometerKeyboardSettings settings;
        private BaseCommandControl commandControl;
        private readonly MainCommandControl mainCommandControl;
        /// <summary>
        /// Fixed key table, used when the protocol settings bind nothing to a released key. Some
        /// entries pass a list of further command ids as a second constructor argument, and these
        /// travel with the Command to the command controls.
        /// </summary>
        private readonly Dictionary<Key, Command> hardcodedKeys = new Dictionary<Key, Command>
                                                                          {
                                                                              { Key.F1, new Command(CommandIds.Tone250) },
                                                                              { Key.F2, new Command(CommandIds.Tone500) },
                                                                              { Key.F3, new Command(CommandIds.Tone, new List<CommandIds>() { CommandIds.ToneContinuous, CommandIds.TonePulse } ) },
                                                                              { Key.F11, new Command(CommandIds.TonePlus5) },
                                                                              { Key.F12, new Command(CommandIds.ToneMinus5) },
                                                                              { Key.F5, new Command(CommandIds.Bone, new List<CommandIds>() { CommandIds.Bone250, CommandIds.Bone500 }) },
                                                                              { Key.F7, new Command(CommandIds.Bone1KHz, new List<CommandIds>() { CommandIds.Bone1kHzSlow, CommandIds.Bone1kHzPulse }) },
                                                                              { Key.F6, new Command(CommandIds.Bone2KHz, new List<CommandIds>() { CommandIds.Bone2kHzSlow, CommandIds.Bone2kHzPulse, CommandIds.Bone2kHzWarble }) },
                                                                              { Key.Enter, new Command(CommandIds.Play) },
                                                                              { Key.F4, new Command(CommandIds.InfraRedAdjust) },
                                                                              { Key.X, new Command(CommandIds.StoreThreshold) },
                                                                              { Key.Home, new Command(CommandIds.Up) },
                                                                              { Key.End, new Command(CommandIds.Down) },
                                                                              { Key.Z, new Command(CommandIds.Calibration) },
                                                                              { Key.Tab, new Command(CommandIds.Protocol) },
                                                                              { Key.NumLock, new Command(CommandIds.ToneOnly) },
                                                                              { Key.PrintScreen, new Command(CommandIds.Report) },
                                                                              { Key.Pause, new Command(CommandIds.Print) }
                                                                          };

        public MarsKeyboardhandler(MainLogic mainLogic)
        {
            this.mainLogic = mainLogic;

            mainLogic.EventHasBeenReset += MainLogicEventHasBeenReset;
            mainLogic.CurrentTestLogicChanged += MainLogicCurrentTestLogicChanged;
            // Called directly so that settings and commandControl reflect the current test at
            // construction; a test type other than Unknown or Tone makes the constructor throw.
            MainLogicCurrentTestLogicChanged(mainLogic.CurrentTestLogic.TestType);

            mainLogic.ProtocolManager.CurrentProtocolChanged += ProtocolManagerCurrentProtocolChanged;
            mainCommandControl = new MainCommandControl(mainLogic);
        }

        /// <summary>
        /// Adds the change handlers again when mainLogic raises EventHasBeenReset; the current test
        /// is not re-read here.
        /// </summary>
        private void MainLogicEventHasBeenReset()
        {
            mainLogic.CurrentTestLogicChanged += MainLogicCurrentTestLogicChanged;
            mainLogic.ProtocolManager.CurrentProtocolChanged += ProtocolManagerCurrentProtocolChanged;
        }

        /// <summary>
        /// Reloads settings and the command control from the new protocol for the unchanged test
        /// type.
        /// </summary>
        private void ProtocolManagerCurrentProtocolChanged(Protocol protocol)
        {
            MainLogicCurrentTestLogicChanged(mainLogic.CurrentTestLogic.TestType);
        }

        /// <summary>
        /// Only Unknown (no settings) and Tone (tone keyboard settings) are handled. Any other type
        /// throws ArgumentOutOfRangeException before settings or commandControl are replaced, so
        /// the previous ones stay in use.
        /// </summary>
        private void MainLogicCurrentTestLogicChanged(ZenveNo.AudiogramSuiteAndModuleInterface.TestType testType)
        {
            switch (testType)
            {
                case ZenveNo.AudiogramSuiteAndModuleInterface.TestType.Unknown:
                    settings = null;
                    break;
                case ZenveNo.AudiogramSuiteAndModuleInterface.TestType.Tone:
                    settings = mainLogic.ProtocolManager.CurrentProtocol.ToneSettings.AudiometerKeyboardSettings;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("testType");
            }

            commandControl = CommandControlFactory.CreateCommandControl(testType, mainLogic);
        }

        /// <summary>
        /// With null settings (Unknown test) nothing is handled, not even the fixed table. Settings
        /// commands go only to the test control, with no fallback, while fixed-table commands fall
        /// back to the main control.
        /// </summary>
        public virtual bool HandelKeyUpEvent(Key key)
        {
            if (settings == null)
            {
                return false;
            }

            var handled = false;

            foreach (var command in settings.GetCommands(key))
            {
                handled = true;
                commandControl.ExecuteCommand(command);
            }

            if (handled)
            {
                return true;
            }

            // Example: with F6 unbound in the protocol, Bone2KHz runs with its three listed ids;
            // if the test control returns false, the main control receives only the Bone2KHz id.
            if (hardcodedKeys.ContainsKey(key))
            {
                if (!commandControl.ExecuteCommand(hardcodedKeys[key]))
                {
                    mainCommandControl.ExecuteCommand(hardcodedKeys[key].Id);
                }

                return true;
            }

            // These keys run on the test control, but the method still returns false.
            switch (key)
            {
                case Key.ShiftRight:
                    commandControl.ExecuteCommand(CommandIds.SkipPlusMessage);
                    break;

                case Key.ShiftLeft:
                    commandControl.ExecuteCommand(CommandIds.SkipMinusMessage);
                    break;

                case Key.Left:
                    commandControl.ExecuteCommand(CommandIds.ChangeEartoLeft);
                    break;
                case Key.Right:
                    commandControl.ExecuteCommand(CommandIds.ChangeEartoRight);
                    break;
                case Key.AltLeft:
                    commandControl.ExecuteCommand(CommandIds.ErrorPointSwitch);
                    break;

                case Key.Question:
                    commandControl.ExecuteCommand(CommandIds.FillPattern);
                    break;

                case Key.Enter:
                    commandControl.ExecuteCommand(CommandIds.Play);
                    break;
            }

            return false;
        }

        /// <summary>
        /// Sends the paired commands for Shift and the arrow keys on press; other keys do nothing,
        /// and the result is always false.
        /// </summary>
        public virtual bool HandleKeyDownEvent(Key key)
        {
            switch (key)
            {
                case Key.ShiftRight:
                    commandControl.ExecuteCommand(CommandIds.SkipPlusMessageUp);
                    break;
                case Key.ShiftLeft:
                    commandControl.ExecuteCommand(CommandIds.SkipMinusMessageUp);
                    break;
                case Key.Left:
                    commandControl.ExecuteCommand(CommandIds.ChangeEartoLeftUp);
                    break;
                case Key.Right:
                    commandControl.ExecuteCommand(CommandIds.ChangeEartoRightUp);
                    break;
            }
            return false;
        }

        public void Dispose()
        {
            commandControl = null;

            // Removes the subscriptions so that mainLogic's events no longer call into this
            // handler.
            mainLogic.EventHasBeenReset -= MainLogicEventHasBeenReset;
            mainLogic.CurrentTestLogicChanged -= MainLogicCurrentTestLogicChanged;

            mainLogic.ProtocolManager.CurrentProtocolChanged -= ProtocolManagerCurrentProtocolChanged;
        }
    }
}
