/*
 * Turns audiometer keyboard key events into commands for the current test. On key-up it tries, in
 * order, the protocol's keyboard settings, a hard-coded map for the test type, a map of keys
 * shared by every test, and finally Play and Stop. Each map is tried first on the test's command
 * control and then on the main command control. Holding a store key down for two seconds fires the
 * event variant of the store command and skips the store on the next key-up. Protocol and
 * test-logic change events rebuild the settings, key map and command control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDControl.CommandControls;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.SettingsData.KeyboardHandling;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralHardware.Auxiliary;
using Key = ZenveNo.GeneralHardware.Auxiliary.Key;

namespace ZALNERO.AUD.AUDControl.AudKeyboardHandlers
{
    internal class AT235KeyboardHandler : IAudKeyboardHandler, IDisposable
    {
        private readonly MainLogic mainLogic;

        private AudiometerKeyboardSettings settings;
        private BaseCommandControl commandControl;

        /// <summary>
        /// Only acoustic reflex has entries, so every other test type gets an empty map and relies
        /// on settings and common keys; F4 carries the find left, right and both sub-commands.
        /// </summary>
        private readonly Dictionary<TestType, Dictionary<Key, Command>> hardcodedKeysMap = new Dictionary
            <TestType, Dictionary<Key, Command>>
        {
            {
                TestType.AcousticReflex,
                new Dictionary<Key, Command>
                {
                    { Key.F1, new Command(CommandIds.NewTest) },
                    { Key.Pause, new Command(CommandIds.Pause) },
                    { Key.F2, new Command(CommandIds.TakeReading) },
                    { Key.F3, new Command(CommandIds.Stimulus) },
                    { Key.F4, new Command(CommandIds.Find, new List<CommandIds>
                        {
                            CommandIds.FindLeft,
                            CommandIds.FindRight,
                            CommandIds.FindBoth
                        })},
                    { Key.Store, new Command(CommandIds.StoreContinue) },
                    { Key.NoResponse, new Command(CommandIds.StoreNoResponse) },
                    { Key.Delete, new Command(CommandIds.DeletePoint) },
                    { Key.Masking, new Command(CommandIds.ToggleMasking) },
                    { Key.Ear, new Command(CommandIds.SwitchEar) },
                    { Key.BackgroundNoise, new Command(CommandIds.StoreBckgNoise) }
                }
            }
        };

        private Dictionary<Key, Command> hardcodedKeys;

        // Integrated navigation and store when event is to be stored timeout after 2 seconds.
        private readonly Timer storeNoReactionTimer = new Timer(2000);

        /// <summary>
        /// Store command captured at key-down and read by StoreNoReactionTimeOut to choose which
        /// event variant to execute.
        /// </summary>
        private Command storeCommand;

        /// <summary>
        /// When set, HandelKeyUpEvent skips the next store command once and then clears it; a
        /// successful hard-coded command also clears it.
        /// </summary>
        private bool ignoreStoreCommand;

        // always available keys.
        // the key is always hard coded, whether the command is available or not is checked inside the command control
        private readonly Dictionary<Key, Command> commonHardcodedKeys = new Dictionary<Key, Command>
            {
                { Key.Left, new Command(CommandIds.NavigateLeft) },
                { Key.Right, new Command(CommandIds.NavigateRight) },
                { Key.Up, new Command(CommandIds.NavigateUp) },
                { Key.TrigInDown2LongPress, new Command(CommandIds.ToggleAutoMode) },
                { Key.UpLongPress, new Command(CommandIds.PlusManyCms) }
            };

        private readonly MainCommandControl mainCommanControl;

        /// <summary>
        /// When true, CheckKey maps TrigInUp2 to TrigIn before any lookup.
        /// </summary>
        private bool onlyOff;

        public AT235KeyboardHandler(MainLogic mainLogic)
        {
            this.mainLogic = mainLogic;

            mainLogic.EventHasBeenReset += MainLogicEventHasBeenReset;
            mainLogic.CurrentTestLogicChanged += MainLogicCurrentTestLogicChanged;
            // Called directly so that hardcodedKeys, settings and commandControl are set before
            // the first key event; otherwise they stay null until a change event arrives.
            MainLogicCurrentTestLogicChanged(mainLogic.CurrentTestLogic.TestType);

            mainLogic.ProtocolManager.CurrentProtocolChanged += ProtocolManagerCurrentProtocolChanged;

            storeNoReactionTimer.Elapsed += StoreNoReactionTimeOut;

            mainCommanControl = new MainCommandControl(mainLogic);

            onlyOff = mainLogic.FeatureAvailability.FeatureSupported(FeatureType.FORCE_OTOSCOPE_ON_OTO_ONLY_DEVICES);
        }

        private void MainLogicEventHasBeenReset()
        {
            mainLogic.CurrentTestLogicChanged += MainLogicCurrentTestLogicChanged;
            mainLogic.ProtocolManager.CurrentProtocolChanged += ProtocolManagerCurrentProtocolChanged;
        }

        /// <summary>
        /// Runs when a store key has been held for two seconds. It stops the timer so it fires
        /// once, marks the following store key-up to be skipped, and executes the event variant of
        /// the command recorded at key-down. Other command ids execute nothing.
        /// </summary>
        private void StoreNoReactionTimeOut(object sender, ElapsedEventArgs e)
        {
            this.storeNoReactionTimer.Stop();
            this.ignoreStoreCommand = true;

            switch (this.storeCommand.Id)
            {
                // Store event if store continue command is pressed for 2 seconds.
                case CommandIds.StoreContinue:
                    this.commandControl.ExecuteCommand(CommandIds.StoreEvent);
                    break;

                case CommandIds.StoreBckgNoise:
                    this.commandControl.ExecuteCommand(CommandIds.StoreBckgNoiseEvent);
                    break;
            }
        }

        private void ProtocolManagerCurrentProtocolChanged(SettingsData.Protocol protocol)
        {
            MainLogicCurrentTestLogicChanged(mainLogic.CurrentTestLogic.TestType);
        }

        private void MainLogicCurrentTestLogicChanged(TestType testType)
        {
            // Test types missing from the map get an empty dictionary, so the ContainsKey checks
            // in HandelKeyUpEvent never meet null.
            this.hardcodedKeys = this.hardcodedKeysMap.ContainsKey(testType)
                ? this.hardcodedKeysMap[testType]
                : new Dictionary<Key, Command>();

            this.settings = mainLogic.ProtocolManager.CurrentProtocol.ToneSettings.AudiometerKeyboardSettings;
            // Every later key command for this test type goes through this new command control.
            this.commandControl = CommandControlFactory.CreateCommandControl(testType, mainLogic);
        }

        /// <summary>
        /// Returns true only when a settings, hard-coded or common command is taken; Play and Stop
        /// run their commands but still return false.
        /// </summary>
        public virtual bool HandelKeyUpEvent(Key key)
        {
            // Releasing any key cancels a pending long press, so a store key released within two
            // seconds gets its normal short-press command.
            this.storeNoReactionTimer.Stop();

            CheckKey(ref key);

            if (this.settings == null)
            {
                return false;
            }

            var handled = false;
            // Any settings command marks the key handled, even a skipped store command, so a key
            // bound in settings never reaches the hard-coded maps. Example: holding store for two
            // seconds fires StoreEvent; key-up then finds StoreContinue with ignoreStoreCommand
            // true, skips it, clears the flag and returns true.
            foreach (var command in this.settings.GetCommands(key))
            {
                handled = true;
                if (this.ignoreStoreCommand && (command.Id == CommandIds.StoreContinue ||
                    command.Id == CommandIds.StoreBckgNoise))
                {
                    this.ignoreStoreCommand = false;
                    continue;
                }
                this.commandControl.ExecuteCommand(command);
            }

            if (handled) { return true; }


            if (this.hardcodedKeys.ContainsKey(key))
            {
                // The skip flag is set before running; if neither control takes the command, the
                // flag stays set and the next store key-up is skipped.
                if (key == Key.TrigInDown2)
                {
                    this.ignoreStoreCommand = true;
                }

                if (this.commandControl.ExecuteCommand(this.hardcodedKeys[key]))
                {
                    this.ignoreStoreCommand = false;
                    return true;
                }

                if (this.mainCommanControl.ExecuteCommand(this.hardcodedKeys[key].Id))
                {
                    this.ignoreStoreCommand = false;
                    return true;
                }
            }

            // Common keys are passed by id only; whether the command is available is decided
            // inside each control.
            if (this.commonHardcodedKeys.ContainsKey(key))
            {
                if (this.commandControl.ExecuteCommand(this.commonHardcodedKeys[key].Id))
                {
                    return true;
                }

                if (this.mainCommanControl.ExecuteCommand(this.commonHardcodedKeys[key].Id))
                {
                    return true;
                }
            }

            // Short presses only; the long-press variants of Play and Stop are sent from
            // HandleKeyDownEvent.
            switch (key)
            {
                case Key.Play:
                    this.commandControl.ExecuteCommand(CommandIds.TogglePlayPause);
                    break;
                case Key.Stop:
                    this.commandControl.ExecuteCommand(CommandIds.Stop);
                    break;
            }

            return false;
        }

        private void CheckKey(ref Key key)
        {
            if (this.onlyOff && key == Key.TrigInUp2)
            {
                key = Key.TrigIn; // translate the on to a off-command.
            }
        }

        /// <summary>
        /// Always returns false; besides Play and Stop long presses, key-down only arms the store
        /// timer.
        /// </summary>
        public virtual bool HandleKeyDownEvent(Key key)
        {
            switch (key)
            {
                case Key.Play:
                    this.commandControl.ExecuteCommand(CommandIds.TogglePlayPauseLongPress);
                    break;
                case Key.Stop:
                    this.commandControl.ExecuteCommand(CommandIds.StopLongPress);
                    break;
                default:
                    if (this.settings != null)
                    {
                        // The timer starts only if the key maps to a store command, no timer is
                        // running and no skip is pending, so repeated key-downs do not restart the
                        // two-second count. The first matching store command is kept for the
                        // timeout handler.
                        if (this.settings.GetCommands(key).Any(n => n.Id == CommandIds.StoreContinue || n.Id == CommandIds.StoreBckgNoise)
                            && !this.storeNoReactionTimer.Enabled && !this.ignoreStoreCommand)
                        {
                            this.storeNoReactionTimer.Start();
                            this.storeCommand = this.settings.GetCommands(key).First(n => n.Id == CommandIds.StoreContinue || n.Id == CommandIds.StoreBckgNoise);
                        }
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// Detaches from the logic and protocol events, then stops and disposes the timer so no
        /// timeout fires after disposal.
        /// </summary>
        public void Dispose()
        {
            mainLogic.EventHasBeenReset -= MainLogicEventHasBeenReset;
            mainLogic.CurrentTestLogicChanged -= MainLogicCurrentTestLogicChanged;
            mainLogic.ProtocolManager.CurrentProtocolChanged -= ProtocolManagerCurrentProtocolChanged;
            this.storeNoReactionTimer.Stop();
            this.storeNoReactionTimer.Elapsed -= StoreNoReactionTimeOut;
            this.storeNoReactionTimer.Dispose();
            this.commandControl = null;
        }
    }
}
