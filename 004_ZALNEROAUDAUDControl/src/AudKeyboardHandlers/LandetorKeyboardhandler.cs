/*
 * Maps keyboard presses to audiometer commands for whichever test is active, and adds a
 * press-and-hold action for store keys. The constructor and the two change events rebuild the
 * per-test state that the key handlers read: keyboard settings from the current protocol, an
 * optional F1/F2 table, and a command control from the factory. A key release first runs the
 * protocol's commands for that key, then a hardcoded F-key command, then a fixed modifier-key
 * command. Settings commands that the test control rejects go to a shared main command control.
 * Holding a store key for two seconds fires a timer that answers yes or no, and a flag makes the
 * next release skip the store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDControl.CommandControls;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.SettingsData;
using ZALNERO.AUD.SettingsData.KeyboardHandling;
using ZenveNo.GeneralHardware.Auxiliary;

namespace ZALNERO.AUD.AUDControl.AudKeyboardHandlers
{
    internal class LandetorKeyboardhandler : IAudKeyboardHandler
    {
        private readonly MainLogic mainLogic;
        /// <summary>
        /// Keyboard bindings of the active test, taken from the current protocol. They are null for
        /// Unknown and Ace3, which makes HandelKeyUpEvent return false for every key.
        /// </summary>
        private AudiometerKeyboardSettings settings;
        /// <summary>
        /// Test-specific command control, recreated by the factory on every test or protocol
        /// change; every command is tried here first.
        /// </summary>
        private BaseCommandControl commandControl;
        /// <summary>
        /// Fallback control that receives the command id whenever commandControl.ExecuteCommand
        /// returns false for a settings command.
        /// </summary>
        private MainCommandControl mainCommandControl;

        /// <summary>
        /// F1/F2 commands, used only when the protocol settings bind nothing to the released key;
        /// replaced with an empty map for test types that have none.
        /// </summary>
        private Dictionary<Key, CommandIds> hardcodedKeys;

        /// <summary>
        /// Interval of 2000 ms: a store key held down this long triggers StoreNoReactionTimeOut
        /// instead of a normal store on release.
        /// </summary>
        private readonly Timer storeNoReactionTimer = new Timer(2000) ;
        /// <summary>
        /// The first StoreThreshold or StoreResult command bound to the held key; the timeout reads
        /// it to choose between yes and no.
        /// </summary>
        private Command storeCommand;
        /// <summary>
        /// Set once the timeout has answered, so that the next release skips one store command;
        /// cleared as soon as one is skipped.
        /// </summary>
        private bool ignoreStoreCommand;

        public LandetorKeyboardhandler(MainLogic mainLogic)
        {
            this.mainLogic = mainLogic;

            mainLogic.EventHasBeenReset += MainLogicEventHasBeenReset;
            mainLogic.CurrentTestLogicChanged += MainLogicCurrentTestLogicChanged;
            // Called directly because the event fires only on later changes; without this call,
            // settings and commandControl would stay unset until the first change.
            MainLogicCurrentTestLogicChanged(mainLogic.CurrentTestLogic.TestType);

            mainLogic.ProtocolManager.CurrentProtocolChanged += ProtocolManagerCurrentProtocolChanged;
            storeNoReactionTimer.Elapsed += StoreNoReactionTimeOut;

            mainCommandControl = new MainCommandControl(mainLogic);
        }

        /// <summary>
        /// Adds the test and protocol change handlers again when mainLogic raises
        /// EventHasBeenReset; the current test is not re-read here.
        /// </summary>
        private void MainLogicEventHasBeenReset()
        {
            mainLogic.CurrentTestLogicChanged += MainLogicCurrentTestLogicChanged;
            mainLogic.ProtocolManager.CurrentProtocolChanged += ProtocolManagerCurrentProtocolChanged;
        }

        /// <summary>
        /// Runs when a store key has been held for 2000 ms: StoreThreshold answers yes and
        /// StoreResult answers no. Example: X is bound to StoreThreshold and held for 2.5 s. At 2.0
        /// s RespondWithYes runs and the flag becomes true; the release at 2.5 s skips
        /// StoreThreshold and clears the flag.
        /// </summary>
        private void StoreNoReactionTimeOut(object sender, ElapsedEventArgs e)
        {
            // A System.Timers.Timer repeats by default while enabled, so stopping it here makes
            // the answer fire once per hold.
            storeNoReactionTimer.Stop();

            // Set before the answer runs, so the release that follows skips the store command
            // instead of storing a second time.
            ignoreStoreCommand = true;

            switch (storeCommand.Id)
            {
                case CommandIds.StoreThreshold:
                    commandControl.ExecuteCommand(CommandIds.RespondWithYes);
                    break;
                case CommandIds.StoreResult:
                    commandControl.ExecuteCommand(CommandIds.RespondWithNo);
                    break;
            }
        }

        /// <summary>
        /// A new protocol carries new keyboard settings, so the current test type is processed
        /// again to reload settings, the F-key map and the command control.
        /// </summary>
        private void ProtocolManagerCurrentProtocolChanged(Protocol protocol)
        {
            MainLogicCurrentTestLogicChanged(mainLogic.CurrentTestLogic.TestType);
        }

        /// <summary>
        /// Chooses the keyboard settings and F1/F2 table for the test type from the current
        /// protocol, then builds a matching command control. Test types not listed throw
        /// ArgumentOutOfRangeException, and because the constructor calls this method, construction
        /// throws too.
        /// </summary>
        private void MainLogicCurrentTestLogicChanged(ZenveNo.AudiogramSuiteAndModuleInterface.TestType testType)
        {
            // Starts from an empty map so that test types without hardcoded keys keep no stale
            // entries from the previous test.
            hardcodedKeys = new Dictionary<Key, CommandIds>();

            switch (testType)
            {
                // With no keyboard settings every release returns false early, though a command
                // control is still created below.
                case ZenveNo.AudiogramSuiteAndModuleInterface.TestType.Unknown:
                    settings = null;
                    break;
                case ZenveNo.AudiogramSuiteAndModuleInterface.TestType.Tone:
                    settings = mainLogic.ProtocolManager.CurrentProtocol.ToneSettings.AudiometerKeyboardSettings;
                    hardcodedKeys = new Dictionary<Key, CommandIds>
                                                                          {
                                                                              { Key.F1, CommandIds.Tone250 },
                                                                              { Key.F2, CommandIds.Tone500 }
                                                                          };
                    break;
                case ZenveNo.AudiogramSuiteAndModuleInterface.TestType.Speech:
                    settings = mainLogic.ProtocolManager.CurrentProtocol.SpeechSettings.AudiometerKeyboardSettings;
                    hardcodedKeys = new Dictionary<Key, CommandIds>
                                                                          {
                                                                              { Key.F1, CommandIds.Speech1 },
                                                                              { Key.F2, CommandIds.Speech3 }
                                                                          };
                    break;
                case ZenveNo.AudiogramSuiteAndModuleInterface.TestType.MLD:
                    hardcodedKeys = new Dictionary<Key, CommandIds>
                                                                          {
                                                                              { Key.F1, CommandIds.Tone250 },
                                                                              { Key.F2, CommandIds.Tone500 }
                                                                          };
                    settings = mainLogic.ProtocolManager.CurrentProtocol.MLDSettings.AudiometerKeyboardSettings;
                    break;
                case ZenveNo.AudiogramSuiteAndModuleInterface.TestType.Weber:
                    hardcodedKeys = new Dictionary<Key, CommandIds>
                                                                          {
                                                                              { Key.F1, CommandIds.Tone250 },
                                                                              { Key.F2, CommandIds.Tone500 }
                                                                          };
                    settings = mainLogic.ProtocolManager.CurrentProtocol.WeberSettings.AudiometerKeyboardSettings;
                    break;
                case ZenveNo.AudiogramSuiteAndModuleInterface.TestType.SISI:
                    settings = mainLogic.ProtocolManager.CurrentProtocol.SISISettings.AudiometerKeyboardSettings;
                    hardcodedKeys = new Dictionary<Key, CommandIds>
                                                                          {
                                                                              { Key.F1, CommandIds.Tone250 },
                                                                              { Key.F2, CommandIds.Tone500 }
                                                                          };
                    break;
                case ZenveNo.AudiogramSuiteAndModuleInterface.TestType.HLS:
                    settings = mainLogic.ProtocolManager.CurrentProtocol.HLSSettings.AudiometerKeyboardSettings;
                    break;
                case ZenveNo.AudiogramSuiteAndModuleInterface.TestType.MHA:
                    settings = mainLogic.ProtocolManager.CurrentProtocol.MHASettings.AudiometerKeyboardSettings;
                    break;
                case ZenveNo.AudiogramSuiteAndModuleInterface.TestType.Knaster:
                    settings = mainLogic.ProtocolManager.CurrentProtocol.KnasterSettings.AudiometerKeyboardSettings;
                    break;
                case ZenveNo.AudiogramSuiteAndModuleInterface.TestType.QuickSIN:
                    settings = mainLogic.ProtocolManager.CurrentProtocol.QuickSinSettings.AudiometerKeyboardSettings;
                    break;
                case ZenveNo.AudiogramSuiteAndModuleInterface.TestType.Ace3:
                    settings = null;
                    break;
                case ZenveNo.AudiogramSuiteAndModuleInterface.TestType.AudCheckUp:
                    // AudCheckUp reuses the tone keyboard settings and the tone F1/F2 commands.
                    settings = mainLogic.ProtocolManager.CurrentProtocol.ToneSettings.AudiometerKeyboardSettings;
                    hardcodedKeys = new Dictionary<Key, CommandIds>
                                                                          {
                                                                              { Key.F1, CommandIds.Tone250 },
                                                                              { Key.F2, CommandIds.Tone500 }
                                                                          };
                    break;
                default:
                    throw new ArgumentOutOfRangeException("testType");
            }

            // Runs after each listed case, including Unknown and Ace3, so commandControl follows
            // the latest accepted test type.
            commandControl = CommandControlFactory.CreateCommandControl(testType, mainLogic);
        }

        /// <summary>
        /// Returns true only when the protocol settings or the F1/F2 map handle the key; the
        /// modifier-key commands below still run but return false.
        /// </summary>
        public virtual bool HandelKeyUpEvent(Key key)
        {
            // Any release cancels a pending store timeout, so a store key released before 2000 ms
            // produces a normal store rather than an automatic answer.
            storeNoReactionTimer.Stop();

            if (settings == null)
            {
                return false;
            }

            var handled = false;

            // Every command bound to the key runs in order, so a key with several bindings
            // executes all of them.
            foreach (var command in settings.GetCommands(key))
            {
                handled = true;

                // Only the first store command reached after a timeout is skipped; later store
                // commands on the same key run, because the flag is already cleared.
                if (ignoreStoreCommand)
                {
                    if (command.Id == CommandIds.StoreThreshold || command.Id == CommandIds.StoreResult)
                    {
                        ignoreStoreCommand = false;
                        continue;
                    }
                }

                // The test control is tried first; a false result hands the id to the main control
                // instead.
                if(!commandControl.ExecuteCommand(command))
                {
                    mainCommandControl.ExecuteCommand(command.Id);
                }
            }

            if (handled)
            {
                return true;
            }

            // Reached only when the settings bind nothing to the key.
            if (hardcodedKeys.ContainsKey(key))
            {
                commandControl.ExecuteCommand(hardcodedKeys[key]);
                return true;
            }

            // Fixed modifier keys act on the test control without marking the event handled.
            switch (key)
            {
                case Key.ShiftRight:
                    commandControl.ExecuteCommand(CommandIds.SkipPlusMessage);
                    break;

                case Key.ShiftLeft:
                    commandControl.ExecuteCommand(CommandIds.SkipMinusMessage);
                    break;

                case Key.ControlRight:
                    commandControl.ExecuteCommand(CommandIds.ChangeEartoLeft);
                    break;
                case Key.ControlLeft:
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
        /// Arms the store timer for keys bound to a store command; the modifier keys instead send
        /// their paired commands. The method always returns false.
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
                case Key.ControlRight:
                    commandControl.ExecuteCommand(CommandIds.ChangeEartoLeftUp);
                    break;
                case Key.ControlLeft:
                    commandControl.ExecuteCommand(CommandIds.ChangeEartoRightUp);
                    break;
                default:

                    if (settings != null)
                    {
                        // The timer starts only when it is not already running and no timeout
                        // answer is pending, so a held or repeated key does not restart the 2000
                        // ms count.
                        if ((settings.GetCommands(key).Any(n => n.Id == CommandIds.StoreThreshold || n.Id == CommandIds.StoreResult)) && !storeNoReactionTimer.Enabled
                            && !ignoreStoreCommand)
                        {
                            storeNoReactionTimer.Start();
                            // Takes the first store command in the key's list, the same one a
                            // later release would reach first.
                            storeCommand = settings.GetCommands(key).First(n => n.Id == CommandIds.StoreThreshold || n.Id == CommandIds.StoreResult);
                        }
                    }

                    break;
            }
            return false;
        }

        /// <summary>
        /// Stops and releases the timer, removes the event subscriptions and clears commandControl.
        /// </summary>
        public void Dispose()
        {
            storeNoReactionTimer.Stop();
            // Detaches the handler before disposing, so the timer no longer references this
            // object.
            storeNoReactionTimer.Elapsed -= StoreNoReactionTimeOut;
            storeNoReactionTimer.Dispose();
            // Removes the mainLogic subscriptions so that mainLogic's events stop calling into
            // this handler after disposal.
            mainLogic.EventHasBeenReset -= MainLogicEventHasBeenReset;
            mainLogic.CurrentTestLogicChanged -= MainLogicCurrentTestLogicChanged;
            mainLogic.ProtocolManager.CurrentProtocolChanged -= ProtocolManagerCurrentProtocolChanged;
            commandControl = null;
        }
    }
}
