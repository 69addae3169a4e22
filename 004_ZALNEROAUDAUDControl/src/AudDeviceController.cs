/*
 * Routes an audiometer's keyboard keys and patient-button events to handlers chosen by the current
 * test type, and keeps those routes in step with MainLogic's hardware, activation and current-test
 * changes. A hardware change disposes every cached handler and unhooks all device events. Unless
 * the hardware is absent, None or Simulated, it then fetches the keyboard and control interfaces,
 * hooks their events if activated, and selects handlers for the current test. Keyboard and signal
 * handlers are created lazily, one pair per TestType, and cached. The active flag gates every
 * incoming event, and Activate/Deactivate add or remove the subscriptions.
 */
using System.Collections.Generic;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDControl.AudKeyboardHandlers;
using ZALNERO.AUD.AUDControl.SignalHandlers;
using ZALNERO.AUD.AUDLogic;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Auxiliary;
using ZenveNo.GeneralHardware.HardwareMethods.DataAquisitionCardMethods;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.InterfaceRemoteControl;

namespace ZALNERO.AUD.AUDControl
{
    public class AudDeviceController
    {
        private readonly MainLogic mainLogic;
        /// <summary>
        /// Both dictionaries are filled together by AddTestType, so they hold the same keys; values
        /// may be null, which is why every use checks for null. A hardware change disposes and
        /// clears both.
        /// </summary>
        private readonly Dictionary<TestType, IAudKeyboardHandler> audKeyboradHandlers = new Dictionary<TestType, IAudKeyboardHandler>();
        private readonly Dictionary<TestType, IAudSignalHandler> audSignalHandlers = new Dictionary<TestType, IAudSignalHandler>();
        /// <summary>
        /// Point at the entries of the two dictionaries for the current test type.
        /// </summary>
        private IAudKeyboardHandler currentAudKeyboardHandler;
        private IAudSignalHandler currentAudSignalHandler;
        private IAudiometerKeyboard audiometerKeyboard;
        private ZenveNo.HardwareControl.Audiometer.IAudiometerControl audiometerControl;
        /// <summary>
        /// Makes Activate and Deactivate return early when the state already matches, so event
        /// subscriptions are never added or removed twice in a row.
        /// </summary>
        private bool active;
        private bool ignoreKeyEvents;
        /// <summary>
        /// Tracks whether Shift is held between separate KeyDown and KeyUp events, so later keys
        /// can carry the Key.Not bit.
        /// </summary>
        private bool shiftDown;

        public AudDeviceController(MainLogic mainLogic)
        {
            this.mainLogic = mainLogic;
            mainLogic.HardwareChanged += MainLogicHardwareChanged;
            mainLogic.ActivatedChanged += MainLogicActivatedChanged;
            // Hardware is handled first: it sets active from MainLogic and subscribes, so the
            // following Activate call returns early instead of subscribing a second time.
            MainLogicHardwareChanged(mainLogic.InternalHardware);
            MainLogicActivatedChanged(mainLogic.Activated);
        }

        private void MainLogicActivatedChanged(bool activated)
        {
            if (activated)
                Activate();
            else
                Deactivate();
        }

        private void MainLogicHardwareChanged(IGeneralHardware hardware)
        {
            foreach (var audKeyboradHandler in audKeyboradHandlers.Values)
                if (audKeyboradHandler != null)
                    audKeyboradHandler.Dispose();
            foreach (var audSignalHandler in audSignalHandlers.Values)
                if (audSignalHandler != null)
                    audSignalHandler.Dispose();
            audKeyboradHandlers.Clear();
            audSignalHandlers.Clear();


            // Removed here and added back only once further down, so repeated hardware changes
            // never stack subscriptions; when the method returns early, test changes are not
            // followed.
            mainLogic.CurrentTestLogicChanged -= MainLogicCurrentTestLogicChanged;
            // ObjectInvalidException from a dropped remote connection is tolerated, so the rest of
            // the teardown still runs.
            if (audiometerKeyboard != null)
            {
                try
                {
                    audiometerKeyboard.KeyDown -= AudiometerKeyboardKeyDown;
                    audiometerKeyboard.KeyUp -= AudiometerKeyboardKeyUp;
                }
                catch (ObjectInvalidException)
                {
                    //remote connection failure - ok
                }
            }
            if (audiometerControl != null)
                audiometerControl.OnPatientResponse -= AudiometerPatientResponse;
            audiometerControl = null;

            if (hardware == null || hardware.ConnectionType == ConnectionType.None || hardware.ConnectionType == ConnectionType.Simulated)
                return;
            audiometerKeyboard = hardware.GetInterface<IAudiometerKeyboard>();
            audiometerControl = hardware.GetInterface<ZenveNo.HardwareControl.Audiometer.IAudiometerControl>();
            // active is set directly rather than through Activate, because the subscriptions are
            // made right here.
            active = mainLogic.Activated;
            if (active && audiometerKeyboard != null && 
                mainLogic.FeatureAvailability.FeatureSupported(FeatureType.AudKeyboard))
            {
                audiometerKeyboard.KeyDown += AudiometerKeyboardKeyDown;
                audiometerKeyboard.KeyUp += AudiometerKeyboardKeyUp;
            }
            if (active && audiometerControl != null)
                audiometerControl.OnPatientResponse += AudiometerPatientResponse;

            mainLogic.CurrentTestLogicChanged += MainLogicCurrentTestLogicChanged;

            // Picks handlers for the test already running, since no change event will arrive for
            // it.
            MainLogicCurrentTestLogicChanged(mainLogic.CurrentTestLogic.TestType);
        }

        private void MainLogicCurrentTestLogicChanged(TestType testType)
        {
            // Only the keyboard dictionary is checked, which is sufficient because AddTestType
            // adds to both at once.
            if (!audKeyboradHandlers.ContainsKey(testType))
                AddTestType(testType);

            currentAudKeyboardHandler = audKeyboradHandlers[testType];

            // The previous signal handler is deactivated before the new one is activated, so only
            // one signal handler is active at a time.
            if (currentAudSignalHandler != null)
                currentAudSignalHandler.Deactivate();
            currentAudSignalHandler = audSignalHandlers[testType];
            if (currentAudSignalHandler != null)
                currentAudSignalHandler.Activate();
        }

        private void AddTestType(TestType testType)
        {
            // The keyboard handler is given the hardware's HardwareId, MainLogic and the test
            // logic for this type.
            audKeyboradHandlers.Add(testType,
                                    AudKeyboardHandlerFactory.CreateTestLogicKeyboardHandler(testType,
                                                                                             mainLogic.InternalHardware.
                                                                                                 GetInterface<HardwareId>(),
                                                                                             mainLogic,
                                                                                             mainLogic.GetTestLogic(
                                                                                                 testType)));
            audSignalHandlers.Add(testType, SignalHandlerFactory.CreateSignalHandler(testType, mainLogic));
        }

        private void Activate()
        {
            if (active)
                return;
            active = true;
            if (currentAudSignalHandler != null)
                currentAudSignalHandler.Activate();
            if (audiometerKeyboard != null && 
                mainLogic.FeatureAvailability.FeatureSupported(FeatureType.AudKeyboard))
            {
                audiometerKeyboard.KeyDown += AudiometerKeyboardKeyDown;
                audiometerKeyboard.KeyUp += AudiometerKeyboardKeyUp;
            }
            if (audiometerControl != null)
                audiometerControl.OnPatientResponse += AudiometerPatientResponse;
        }

        /// <summary>
        /// The patient's buttons as the unit reports them reach the current test: the primary
        /// (or left) one as Left, the secondary (or right) one as Right.
        /// </summary>
        private void AudiometerPatientResponse(ZenveNo.GeneralHardware.Audiometer.PatientResponse response)
        {
            if (!active)
                return;
            // Starts from the current flags so that the other button's state is kept: with Left
            // already held, a Secondary event gives Left | Right.
            PatientResponse pressed = mainLogic.CurrentTestLogic.PatientResponse;
            switch (response)
            {
                case ZenveNo.GeneralHardware.Audiometer.PatientResponse.Primary:
                case ZenveNo.GeneralHardware.Audiometer.PatientResponse.LeftPress:
                    pressed |= PatientResponse.Left;
                    break;
                case ZenveNo.GeneralHardware.Audiometer.PatientResponse.NoPrimary:
                case ZenveNo.GeneralHardware.Audiometer.PatientResponse.LeftRelease:
                    pressed &= ~PatientResponse.Left;
                    break;
                case ZenveNo.GeneralHardware.Audiometer.PatientResponse.Secondary:
                case ZenveNo.GeneralHardware.Audiometer.PatientResponse.RightPress:
                    pressed |= PatientResponse.Right;
                    break;
                // Every response not listed above clears Right.
                default:
                    pressed &= ~PatientResponse.Right;
                    break;
            }
            mainLogic.CurrentTestLogic.PatientResponse = pressed;
        }

        private void AudiometerKeyboardKeyUp(Key key)
        {
            if (!active || ignoreKeyEvents)
                return;
            // Shift released clears shiftDown and is passed on as a Key.Not key-up by itself.
            if (key == Key.Shift)
            {
                shiftDown = false;
                // A key released while Shift is held carries the Key.Not bit, matching how it was
                // reported on key-down.
                key = Key.Not;
            }
            else if (shiftDown)
                key = (key | Key.Not);
            if (currentAudKeyboardHandler != null)
                currentAudKeyboardHandler.HandelKeyUpEvent(key);
        }

        private void AudiometerKeyboardKeyDown(Key key)
        {
            // Events are dropped while ignoring keys, so a Shift press or release during that time
            // does not update shiftDown.
            if (!active || ignoreKeyEvents)
                return;
            if (key == Key.Shift)
            {
                // Shift pressed sets shiftDown and reaches the handler as Key.Not alone; a later
                // key X then arrives as X | Key.Not until Shift is released.
                shiftDown = true;
                key = Key.Not;
            }else if(shiftDown)
                key = (key | Key.Not);
            if (currentAudKeyboardHandler != null)
                currentAudKeyboardHandler.HandleKeyDownEvent(key);
        }

        private void Deactivate()
        {
            if (!active)
                return;
            active = false;
            // The signal handler is deactivated but kept as current, so Activate can turn it back
            // on.
            if (currentAudSignalHandler != null)
                currentAudSignalHandler.Deactivate();
            if (audiometerKeyboard != null)
            {
                try
                {
                    audiometerKeyboard.KeyDown -= AudiometerKeyboardKeyDown;
                    audiometerKeyboard.KeyUp -= AudiometerKeyboardKeyUp;
                }
                catch (ObjectInvalidException)
                {
                    //ok
                }
            }
            // Unlike the keyboard unsubscription, this removal is not guarded against
            // ObjectInvalidException.
            if (audiometerControl != null)
                audiometerControl.OnPatientResponse -= AudiometerPatientResponse;
        }

        /// <summary>
        /// When true, both key handlers return before touching shiftDown or the current handler;
        /// patient responses are not affected.
        /// </summary>
        public bool IgnoreKeyEvents
        {
            get { return ignoreKeyEvents; }
            set { ignoreKeyEvents = value; }
        }
    }
}
