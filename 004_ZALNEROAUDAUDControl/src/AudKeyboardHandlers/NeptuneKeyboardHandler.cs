/*
 * Turns key presses and releases from the audiometer keyboard into commands for whichever test is
 * running. On release, a key is resolved in this order: the commands the current protocol's
 * keyboard settings assign to it, then a fixed table for the current test type, then a table
 * shared by every test type, and finally two keys with their own release actions. The test table,
 * the settings and the command control that runs commands are all rebuilt together whenever the
 * test logic or the protocol changes. A two-second timer started on press lets a held key set up
 * for SPEAKERS_MODE or RANGE_LIMIT_DOWN run a different command. A flag then suppresses that key's
 * normal command on the later release.
 */
namespace ZALNERO.AUD.AUDControl.AudKeyboardHandlers
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Timers;
    using AUDCommon.Enums;
    using AUDControl.CommandControls;
    using AUDLogic;
    using ZenveNo.AudiogramSuiteAndModuleInterface;
    using ZenveNo.GeneralHardware.Auxiliary;
    using SettingsData;
    using SettingsData.KeyboardHandling;

    #endregion

    /// <summary>
    /// Neptune keyboard configurations
    /// </summary>
    class NeptuneKeyboardhandler : IAudKeyboardHandler, IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Fixed key-to-command tables, one per test type. MainLogicCurrentTestLogicChanged picks
        /// the table for the active test, and HandelKeyUpEvent consults it only when the protocol
        /// settings assign nothing to the released key. The same key code can mean different things
        /// per test: 4214 gives FF_DECREASE_RESPONSE under FreeFieldFunction but FF_SLOPE_DOWN
        /// under ConventionalFreeFieldSpeech and FreeFieldAidedPure. Entries built with a list
        /// carry further command ids next to the main id. Because collection initializers call Add,
        /// a key repeated inside one inner dictionary throws ArgumentException when the handler is
        /// constructed.
        /// </summary>
        private readonly Dictionary<TestType, Dictionary<Key, Command>> hardcodedKeysMap = new Dictionary<TestType, Dictionary<Key, Command>>
            {
                { TestType.FreeFieldFunction, new Dictionary<Key, Command>
                    {
                        { (Key) 4234, new Command(CommandIds.ARROW_KEY_DOWN, new List<CommandIds> { CommandIds.ARROW_KEY_LEFT, CommandIds.ARROW_KEY_RIGHT }) },
                        { (Key) 4235, new Command(CommandIds.FREQUENCY_DOWN) },
                        { (Key) 4236, new Command(CommandIds.SENSATION_DOWN) },
                        { (Key) 4237, new Command(CommandIds.DISTANCE_DOWN) },
                        { (Key) 4238, new Command(CommandIds.ARROW_KEY_DOWN, new List<CommandIds> { CommandIds.VOLUME_UP, CommandIds.VOLUME_DOWN }) },

                        { (Key) 4329, new Command(CommandIds.VOLUME_MUTE, new List<CommandIds> { CommandIds.VOLUME_MUTE_TOGGLE, CommandIds.VOLUME_MUTE_DC_TEST, CommandIds.VOLUME_MUTE_RELEASE }) },
                        { (Key) 4330, new Command(CommandIds.TRACKING_MASK_BOTH) },
                        { (Key) 4331, new Command(CommandIds.TRACK_SCOREBOARD_TOGGLE) },

                        { (Key) 4239, new Command(CommandIds.PRESENT_SWITCH, new List<CommandIds> { CommandIds.PRESENT_SWITCH_RELEASED, CommandIds.FIRST_NEXT_REVERBERATION_MUSIC }) },
                        { (Key) 4245, new Command(CommandIds.PRESENT_SWITCH, new List<CommandIds> { CommandIds.PRESENT_SWITCH_ALTERNATIVE, CommandIds.TOGGLE_RIGHT_SIGNAL }) },

                        { (Key) 4339, new Command(CommandIds.TRACK_SIG_TONE_TEST) },
                        { (Key) 4338, new Command(CommandIds.INITIALIZE) },

                        { (Key) 4246, new Command(CommandIds.FREE_FIELD_TRACKING_BUTTON_DOWN) },
                        { (Key) 4247, new Command(CommandIds.FREE_FIELD_TRACKING_BUTTON_UP) },
                        { (Key) 4248, new Command(CommandIds.FREE_FIELD_DISTANCE_LEFT, new List<CommandIds> { CommandIds.FREE_FIELD_DISTANCE_ABOVE, CommandIds.FREE_FIELD_DISTANCE_ABOVE_ALTERNATIVE }) },
                        { (Key) 4249, new Command(CommandIds.FREE_FIELD_DISTANCE_LEFT, new List<CommandIds> { CommandIds.FREE_FIELD_DISTANCE_BELOW, CommandIds.FREE_FIELD_DISTANCE_BELOW_ALTERNATIVE }) },

                        { (Key) 4332, new Command(CommandIds.DISPLAY_CONTROL_SWITCH, new List<CommandIds> { CommandIds.DISPLAY_CONTROL_SWITCH_ALTRENRATIVE, CommandIds.DISPLAY_CONTROL_SWITCH_RELEASED }) },
                        { (Key) 4333, new Command(CommandIds.FREE_FIELD_CUSTOM_MODE, new List<CommandIds> { CommandIds.FREE_FIELD_CUSTOM_MODE_BEEP_AND_ADVANCE, CommandIds.FREE_FIELD_CUSTOM_MODE_BEEP_AND_WAIT, CommandIds.FREE_FIELD_CUSTOM_MODE_BEEP }) },
                        { (Key) 4334, new Command(CommandIds.CALIBRATION_CHECK_SELECT, new List<CommandIds> { CommandIds.CALIBRATION_CHECK_SELECT_ALTERNATIVE, CommandIds.CALIBRATION_CHECK_RELEASED }) },
                        { (Key) 4335, new Command(CommandIds.CALIBRATION_CHECK_SELECT, new List<CommandIds> { CommandIds.FREE_FIELD_CALIBRATION_SERIAL_RESPONSE, CommandIds.FREE_FIELD_CALIBRATION_MANUAL_RESPONSE }) },

                        { (Key) 4250, new Command(CommandIds.TOGGLE_CROSS_HAIR_ON) },
                        { (Key) 4251, new Command(CommandIds.DRAW_CROSS_HAIR) },

                        { (Key) 4252, new Command(CommandIds.STORE_CUSTOM_FINAL_RESPONSE) },

                        { (Key) 4253, new Command(CommandIds.TOGGLE_FF_MASKING, new List<CommandIds> { CommandIds.TOGGLE_FF_MASKING_LEFT_RIGHT, CommandIds.TOGGLE_FF_MASKING_BIN }) },

                        { (Key) 4254, new Command(CommandIds.NEXT_FF_ITEM) },
                        { (Key) 4255, new Command(CommandIds.PREVIOUS_FF_ITEM) },

                        { (Key) 4340, new Command(CommandIds.EXIT_FF_ITEM) },

                        { (Key) 4336, new Command(CommandIds.SPEAKERS_MODE) },
                        { (Key) 4337, new Command(CommandIds.HEADPHONES_MODE) },

                        { (Key) 4133, new Command(CommandIds.SPEAKER_LEFT_CHANGE_LEVEL_DOWN) },
                        { (Key) 4135, new Command(CommandIds.SPEAKER_RIGHT_CHANGE_LEVEL_DOWN) },
                        { (Key) 4134, new Command(CommandIds.SPEAKER_LEFT_CHANGE_LEVEL_UP) },
                        { (Key) 4136, new Command(CommandIds.SPEAKER_RIGHT_CHANGE_LEVEL_UP) },

                        { (Key) 4129, new Command(CommandIds.CHANNEL_CHANGE_LEFT) },
                        { (Key) 4130, new Command(CommandIds.CHANNEL_CHANGE_RIGHT) },

                        { (Key) 4208, new Command(CommandIds.VOLUME_MUTE, new List<CommandIds> { CommandIds.VOLUME_MUTE_TOGGLE, CommandIds.VOLUME_MUTE_DC_TEST, CommandIds.VOLUME_MUTE_RELEASE }) },

                        { (Key) 4210, new Command(CommandIds.FF_TOGGLE_REFERENCE_SOURCE) },
                        { (Key) 4211, new Command(CommandIds.FF_CLEAR_RESPONSE) },

                        { (Key) 4212, new Command(CommandIds.FF_CUSTOM_RESPONSE_TEST, new List<CommandIds> { CommandIds.FF_LOW_LIMIT_SET, CommandIds.FF_HIGH_LIMIT_SET, CommandIds.FF_CLEAR_RESPONSE_LIMITS, CommandIds.FF_RESPONSE_LIMITS_MACRO_CHANGED }) },
                        { (Key) 4213, new Command(CommandIds.FF_TOGGLE_SHOW_TRUNCATED_RANGE) },

                        { (Key) 4214, new Command(CommandIds.FF_DECREASE_RESPONSE) },
                        { (Key) 4215, new Command(CommandIds.FF_INCREASE_RESPONSE) },
                        
                        { (Key) 37104, new Command(CommandIds.RANGE_LIMIT_DOWN) },
                        { (Key) 37105, new Command(CommandIds.RANGE_LIMIT_UP) },

                        { (Key) 37014, new Command(CommandIds.BACKWARD_RESPONSE_JOYSTICK) },
                        { (Key) 37015, new Command(CommandIds.BACKWARD_RESPONSE_JOYSTICK) },

                        { (Key) 37018, new Command(CommandIds.FORWARD_RESPONSE_JOYSTICK) },
                        { (Key) 37019, new Command(CommandIds.FORWARD_RESPONSE_JOYSTICK) },

                        { (Key) 37017, new Command(CommandIds.BACKWARD_RESPONSE_JOYSTICK) },
                        { (Key) 37021, new Command(CommandIds.FORWARD_RESPONSE_JOYSTICK) }
                    }
                },
                { TestType.ConventionalFreeFieldSpeech, new Dictionary<Key, Command>
                    {
                        { (Key) 4234, new Command(CommandIds.RECORD) },
                        { (Key) 4235, new Command(CommandIds.ARROW_KEY_DOWN, new List<CommandIds> { CommandIds.MACRO_TOGGLE_SCORE_BOARD, CommandIds.CUSTOM_CARRIER_COMMAND }) },
                        { (Key) 4236, new Command(CommandIds.ARROW_KEY_DOWN, new List<CommandIds> { CommandIds.MACRO_ADD_WORD_TO_CORRECTION_LIST, CommandIds.MACRO_REMOVE_WORD_FROM_CORRECTION_LIST }) },
                        { (Key) 4237, new Command(CommandIds.ARROW_KEY_DOWN, new List<CommandIds> { CommandIds.MACRO_ENTER_CUSTOM_IIS, CommandIds.MACRO_EXIT_CUSTOM_IIS }) },
                        { (Key) 4238, new Command(CommandIds.ARROW_KEY_DOWN, new List<CommandIds> { CommandIds.VOLUME_DOWN, CommandIds.OPERATOR_RECORDED_CORRECTIONS_ON }) },
                        { (Key) 4329, new Command(CommandIds.VOLUME_MUTE, new List<CommandIds> { CommandIds.VOLUME_MUTE_TOGGLE, CommandIds.VOLUME_MUTE_DC_TEST, CommandIds.VOLUME_MUTE_RELEASE }) },
                        { (Key) 4330, new Command(CommandIds.TRACKING_MASK_BOTH) },
                        { (Key) 4331, new Command(CommandIds.TRACK_SCOREBOARD_TOGGLE) },
                        { (Key) 4239, new Command(CommandIds.RECORD) },
                        { (Key) 4242, new Command(CommandIds.PRESENT_SWITCH, new List<CommandIds> { CommandIds.VOLUME_MUTE_FF_AIDED, CommandIds.FIRST_NEXT_REVERBERATION_MUSIC_REVERSE }) },
                        { (Key) 4243, new Command(CommandIds.PRESENT_SWITCH, new List<CommandIds> { CommandIds.PLAY_TOGGLE_TRACK_LEFT_CHANNEL, CommandIds.PLAY_TOGGLE_TRACK_LEFT_CHANNEL_RELEASED }) },
                        { (Key) 4244, new Command(CommandIds.PRESENT_SWITCH, new List<CommandIds> { CommandIds.PLAY_TOGGLE_TRACK_RIGHT_CHANNEL, CommandIds.PLAY_TOGGLE_TRACK_RIGHT_CHANNEL_RELEASED }) },
                        { (Key) 4245, new Command(CommandIds.PRESENT_SWITCH, new List<CommandIds> { CommandIds.TOGGLE_RIGHT_SIGNAL, CommandIds.SUSPEND_DISTURBING_SIGNAL }) },
                        
                        { (Key) 4339, new Command(CommandIds.TRACK_SIG_TONE_TEST) },
                        { (Key) 4338, new Command(CommandIds.INITIALIZE) },

                        { (Key) 4246, new Command(CommandIds.FREE_FIELD_TRACKING_BUTTON_DOWN) },
                        { (Key) 4247, new Command(CommandIds.FREE_FIELD_TRACKING_BUTTON_UP) },
                        
                        { (Key) 4248, new Command(CommandIds.FREE_FIELD_DISTANCE_LEFT, new List<CommandIds> { CommandIds.FREE_FIELD_DISTANCE_ABOVE, CommandIds.FREE_FIELD_DISTANCE_ABOVE_ALTERNATIVE }) },
                        { (Key) 4249, new Command(CommandIds.FREE_FIELD_DISTANCE_LEFT, new List<CommandIds> { CommandIds.FREE_FIELD_DISTANCE_BELOW, CommandIds.FREE_FIELD_DISTANCE_BELOW_ALTERNATIVE }) },
                        
                        { (Key) 4332, new Command(CommandIds.DISPLAY_CONTROL_SWITCH, new List<CommandIds> { CommandIds.DISPLAY_CONTROL_SWITCH_ALTRENRATIVE, CommandIds.DISPLAY_CONTROL_SWITCH_RELEASED }) },
                        { (Key) 4333, new Command(CommandIds.FREE_FIELD_CUSTOM_MODE, new List<CommandIds> { CommandIds.FREE_FIELD_CUSTOM_MODE_BEEP_AND_ADVANCE, CommandIds.FREE_FIELD_CUSTOM_MODE_BEEP_AND_WAIT, CommandIds.FREE_FIELD_CUSTOM_MODE_BEEP }) },
                        { (Key) 4334, new Command(CommandIds.CALIBRATION_CHECK_SELECT, new List<CommandIds> { CommandIds.CALIBRATION_CHECK_SELECT_ALTERNATIVE, CommandIds.CALIBRATION_CHECK_RELEASED }) },
                        { (Key) 4335, new Command(CommandIds.CALIBRATION_CHECK_SELECT, new List<CommandIds> { CommandIds.FREE_FIELD_CALIBRATION_SERIAL_RESPONSE, CommandIds.FREE_FIELD_CALIBRATION_MANUAL_RESPONSE }) },

                        { (Key) 4250, new Command(CommandIds.TOGGLE_CROSS_HAIR_ON) },
                        { (Key) 4251, new Command(CommandIds.DRAW_CROSS_HAIR) },

                        { (Key) 4252, new Command(CommandIds.STORE_CUSTOM_FINAL_RESPONSE) },

                        { (Key) 4253, new Command(CommandIds.TOGGLE_FF_MASKING, new List<CommandIds> { CommandIds.TOGGLE_FF_MASKING_LEFT_RIGHT, CommandIds.TOGGLE_FF_MASKING_BIN }) },

                        { (Key) 4254, new Command(CommandIds.NEXT_FF_ITEM) },
                        { (Key) 4255, new Command(CommandIds.PREVIOUS_FF_ITEM) },

                        { (Key) 4340, new Command(CommandIds.EXIT_FF_ITEM) },

                        { (Key) 4336, new Command(CommandIds.SPEAKERS_MODE) },
                        { (Key) 4337, new Command(CommandIds.TOGGLE_COMMUNICATION_MIC) },

                        { (Key) 4133, new Command(CommandIds.SPEECH_LEFT_CHANGE_LEVEL_DOWN) },
                        { (Key) 4135, new Command(CommandIds.SPEECH_RIGHT_CHANGE_LEVEL_DOWN) },
                        { (Key) 4134, new Command(CommandIds.SPEAKER_LEFT_CHANGE_LEVEL_UP) },
                        { (Key) 4136, new Command(CommandIds.SPEAKER_RIGHT_CHANGE_LEVEL_UP) },

                        { (Key) 4129, new Command(CommandIds.CHANNEL_CHANGE_LEFT) },
                        { (Key) 4130, new Command(CommandIds.CHANNEL_CHANGE_RIGHT) },

                        { (Key) 4208, new Command(CommandIds.VOLUME_MUTE, new List<CommandIds> { CommandIds.VOLUME_MUTE_TOGGLE, CommandIds.VOLUME_MUTE_DC_TEST, CommandIds.VOLUME_MUTE_RELEASE }) },

                        { (Key) 4211, new Command(CommandIds.FF_CUSTOM_RESPONSE_TEST, new List<CommandIds> { CommandIds.SPEECH_MASKING_ON_OFF, CommandIds.SPEECH_CHANGE_NOISE, CommandIds.SPEECH_TIME, CommandIds.FF_SPEECH_WITH_CARRIER, CommandIds.FF_SPEECH_WITHOUT_CARRIER, CommandIds.SPEECH_TEST_MODE_MACRO_CHANGED }) },
                        { (Key) 4212, new Command(CommandIds.MACRO_TOGGLE_SPEECH_PASS_PHRASES) },
                        { (Key) 4213, new Command(CommandIds.MACRO_RESET_SPEECH_PASS_PHRASES) },

                        { (Key) 4214, new Command(CommandIds.FF_SLOPE_DOWN) },
                        { (Key) 4215, new Command(CommandIds.FF_SLOPE_UP) },
                        
                        { (Key) 37104, new Command(CommandIds.RANGE_LIMIT_DOWN) },
                        { (Key) 37105, new Command(CommandIds.RANGE_LIMIT_UP) },

                        { (Key) 37014, new Command(CommandIds.BACKWARD_RESPONSE_JOYSTICK) },
                        { (Key) 37015, new Command(CommandIds.BACKWARD_RESPONSE_JOYSTICK) },

                        { (Key) 37018, new Command(CommandIds.FORWARD_RESPONSE_JOYSTICK) },
                        { (Key) 37019, new Command(CommandIds.FORWARD_RESPONSE_JOYSTICK) },

                        { (Key) 37017, new Command(CommandIds.BACKWARD_RESPONSE_JOYSTICK) },
                        { (Key) 37021, new Command(CommandIds.FORWARD_RESPONSE_JOYSTICK) }
                    }
                },
                { TestType.FreeFieldQuick, new Dictionary<Key, Command>
                    {
                        { (Key) 4235, new Command(CommandIds.FREQUENCY_DOWN) },
                        { (Key) 4236, new Command(CommandIds.SENSATION_DOWN) },
                        { (Key) 4237, new Command(CommandIds.DISTANCE_DOWN) },
                        { (Key) 4329, new Command(CommandIds.VOLUME_MUTE, new List<CommandIds> { CommandIds.VOLUME_MUTE_TOGGLE, CommandIds.VOLUME_MUTE_DC_TEST, CommandIds.VOLUME_MUTE_RELEASE }) },
                        { (Key) 4330, new Command(CommandIds.TRACKING_MASK_BOTH) },
                        { (Key) 4339, new Command(CommandIds.TRACK_SIG_TONE_TEST) },
                        { (Key) 4332, new Command(CommandIds.DISPLAY_CONTROL_SWITCH, new List<CommandIds> { CommandIds.DISPLAY_CONTROL_SWITCH_ALTRENRATIVE, CommandIds.DISPLAY_CONTROL_SWITCH_RELEASED }) },
                        { (Key) 4333, new Command(CommandIds.FREE_FIELD_CUSTOM_MODE, new List<CommandIds> { CommandIds.FREE_FIELD_CUSTOM_MODE_BEEP_AND_ADVANCE, CommandIds.FREE_FIELD_CUSTOM_MODE_BEEP_AND_WAIT, CommandIds.FREE_FIELD_CUSTOM_MODE_BEEP }) },
                        { (Key) 4334, new Command(CommandIds.CALIBRATION_CHECK_SELECT, new List<CommandIds> { CommandIds.CALIBRATION_CHECK_SELECT_ALTERNATIVE, CommandIds.CALIBRATION_CHECK_RELEASED }) },
                        { (Key) 4335, new Command(CommandIds.CALIBRATION_CHECK_SELECT, new List<CommandIds> { CommandIds.FREE_FIELD_CALIBRATION_SERIAL_RESPONSE, CommandIds.FREE_FIELD_CALIBRATION_MANUAL_RESPONSE }) },
                        { (Key) 4340, new Command(CommandIds.EXIT_FF_ITEM) },
                        { (Key) 4337, new Command(CommandIds.HEADPHONES_MODE) },
                        { (Key) 4133, new Command(CommandIds.SPEAKER_LEFT_CHANGE_LEVEL_DOWN) },
                        { (Key) 4135, new Command(CommandIds.SPEAKER_RIGHT_CHANGE_LEVEL_DOWN) },
                        { (Key) 4134, new Command(CommandIds.SPEAKER_LEFT_CHANGE_LEVEL_UP) },
                        { (Key) 4136, new Command(CommandIds.SPEAKER_RIGHT_CHANGE_LEVEL_UP) },
                        { (Key) 4129, new Command(CommandIds.CHANNEL_CHANGE_LEFT) },
                        { (Key) 4130, new Command(CommandIds.CHANNEL_CHANGE_RIGHT) },
                        { (Key) 4208, new Command(CommandIds.QUICK_TEST_ON_OFF) },
                        { (Key) 4209, new Command(CommandIds.QUICK_TEST_NEXT) },
                        { (Key) 4210, new Command(CommandIds.QUICK_TEST_PREVIOUS) },
                        { (Key) 4211, new Command(CommandIds.HEADPHONES_MODE) },
                        { (Key) 4212, new Command(CommandIds.TOGGLE_COMMUNICATION_MIC) }
                    }
                },
                { TestType.FreeFieldSpeechTrackingAided, new Dictionary<Key, Command>
                    {
                        { (Key) 4234, new Command(CommandIds.RECORD) },
                        { (Key) 4235, new Command(CommandIds.ARROW_KEY_DOWN, new List<CommandIds> { CommandIds.MACRO_TOGGLE_SCORE_BOARD, CommandIds.CUSTOM_CARRIER_COMMAND }) },
                        { (Key) 4236, new Command(CommandIds.ARROW_KEY_DOWN, new List<CommandIds> { CommandIds.MACRO_ADD_WORD_TO_CORRECTION_LIST, CommandIds.MACRO_REMOVE_WORD_FROM_CORRECTION_LIST }) },
                        { (Key) 4237, new Command(CommandIds.ARROW_KEY_DOWN, new List<CommandIds> { CommandIds.MACRO_ENTER_CUSTOM_IIS, CommandIds.MACRO_EXIT_CUSTOM_IIS }) },
                        { (Key) 4329, new Command(CommandIds.VOLUME_MUTE, new List<CommandIds> { CommandIds.VOLUME_MUTE_TOGGLE, CommandIds.VOLUME_MUTE_DC_TEST, CommandIds.VOLUME_MUTE_RELEASE }) },
                        { (Key) 4330, new Command(CommandIds.TRACKING_MASK_BOTH) },
                        { (Key) 4242, new Command(CommandIds.PRESENT_SWITCH, new List<CommandIds> { CommandIds.VOLUME_MUTE_FF_AIDED, CommandIds.FIRST_NEXT_REVERBERATION_MUSIC_REVERSE }) },
                        { (Key) 4243, new Command(CommandIds.PRESENT_SWITCH, new List<CommandIds> { CommandIds.PLAY_TOGGLE_TRACK_LEFT_CHANNEL, CommandIds.PLAY_TOGGLE_TRACK_LEFT_CHANNEL_RELEASED }) },
                        { (Key) 4244, new Command(CommandIds.PRESENT_SWITCH, new List<CommandIds> { CommandIds.PLAY_TOGGLE_TRACK_RIGHT_CHANNEL, CommandIds.PLAY_TOGGLE_TRACK_RIGHT_CHANNEL_RELEASED }) },
                        { (Key) 4339, new Command(CommandIds.TRACK_SIG_TONE_TEST) },
                        { (Key) 4338, new Command(CommandIds.INITIALIZE) },
                        { (Key) 4246, new Command(CommandIds.FREE_FIELD_TRACKING_BUTTON_DOWN) },
                        { (Key) 4247, new Command(CommandIds.FREE_FIELD_TRACKING_BUTTON_UP) },
                        { (Key) 4332, new Command(CommandIds.DISPLAY_CONTROL_SWITCH, new List<CommandIds> { CommandIds.DISPLAY_CONTROL_SWITCH_ALTRENRATIVE, CommandIds.DISPLAY_CONTROL_SWITCH_RELEASED }) },
                        { (Key) 4333, new Command(CommandIds.FREE_FIELD_CUSTOM_MODE, new List<CommandIds> { CommandIds.FREE_FIELD_CUSTOM_MODE_BEEP_AND_ADVANCE, CommandIds.FREE_FIELD_CUSTOM_MODE_BEEP_AND_WAIT, CommandIds.FREE_FIELD_CUSTOM_MODE_BEEP }) },
                        { (Key) 4334, new Command(CommandIds.VALIDITY_CHECK_SELECT, new List<CommandIds> { CommandIds.CALIBRATION_CHECK_SELECT_ALTERNATIVE, CommandIds.CALIBRATION_CHECK_RELEASED }) },
                        { (Key) 4340, new Command(CommandIds.EXIT_FF_ITEM) },
                        { (Key) 4134, new Command(CommandIds.SPEAKER_LEFT_CHANGE_LEVEL_UP) },
                        { (Key) 4136, new Command(CommandIds.SPEAKER_RIGHT_CHANGE_LEVEL_UP) },
                        { (Key) 4129, new Command(CommandIds.CHANNEL_CHANGE_LEFT) },
                        { (Key) 4130, new Command(CommandIds.CHANNEL_CHANGE_RIGHT) },
                        { (Key) 4208, new Command(CommandIds.FF_PULSE_ON_OFF) },
                        { (Key) 4209, new Command(CommandIds.FF_PULSE_TONE_STORE) },
                        { (Key) 4214, new Command(CommandIds.FF_SLOPE_DOWN) },
                        { (Key) 4215, new Command(CommandIds.FF_SLOPE_UP) }
                    }
                },
                { TestType.FreeFieldAidedPure, new Dictionary<Key, Command>
                    {
                        { (Key) 4234, new Command(CommandIds.RECORD) },
                        { (Key) 4235, new Command(CommandIds.ARROW_KEY_DOWN, new List<CommandIds> { CommandIds.MACRO_TOGGLE_SCORE_BOARD, CommandIds.CUSTOM_CARRIER_COMMAND }) },
                        { (Key) 4236, new Command(CommandIds.ARROW_KEY_DOWN, new List<CommandIds> { CommandIds.MACRO_ADD_WORD_TO_CORRECTION_LIST, CommandIds.MACRO_REMOVE_WORD_FROM_CORRECTION_LIST }) },
                        { (Key) 4237, new Command(CommandIds.ARROW_KEY_DOWN, new List<CommandIds> { CommandIds.MACRO_ENTER_CUSTOM_IIS, CommandIds.MACRO_EXIT_CUSTOM_IIS }) },
                        { (Key) 4329, new Command(CommandIds.VOLUME_MUTE, new List<CommandIds> { CommandIds.VOLUME_MUTE_TOGGLE, CommandIds.VOLUME_MUTE_DC_TEST, CommandIds.VOLUME_MUTE_RELEASE }) },
                        { (Key) 4330, new Command(CommandIds.TRACKING_MASK_BOTH) },
                        { (Key) 4239, new Command(CommandIds.RECORD) },
                        { (Key) 4242, new Command(CommandIds.PRESENT_SWITCH, new List<CommandIds> { CommandIds.VOLUME_MUTE_FF_AIDED, CommandIds.FIRST_NEXT_REVERBERATION_MUSIC_REVERSE }) },
                        { (Key) 4244, new Command(CommandIds.PRESENT_SWITCH, new List<CommandIds> { CommandIds.PLAY_TOGGLE_TRACK_RIGHT_CHANNEL, CommandIds.PLAY_TOGGLE_TRACK_RIGHT_CHANNEL_RELEASED }) },
                        { (Key) 4339, new Command(CommandIds.TRACK_SIG_TONE_TEST) },
                        { (Key) 4338, new Command(CommandIds.INITIALIZE) },
                        { (Key) 4246, new Command(CommandIds.FREE_FIELD_DISTANCE_LEFT, new List<CommandIds> { CommandIds.FREE_FIELD_DISTANCE_RIGHT, CommandIds.FREE_FIELD_DISTANCE_CENTER }) },
                        { (Key) 4249, new Command(CommandIds.FREE_FIELD_DISTANCE_LEFT, new List<CommandIds> { CommandIds.FREE_FIELD_DISTANCE_BELOW, CommandIds.FREE_FIELD_DISTANCE_BELOW_ALTERNATIVE }) },
                        { (Key) 4340, new Command(CommandIds.EXIT_FF_ITEM) },
                        { (Key) 4134, new Command(CommandIds.SPEAKER_LEFT_CHANGE_LEVEL_UP) },
                        { (Key) 4136, new Command(CommandIds.SPEAKER_RIGHT_CHANGE_LEVEL_UP) },
                        { (Key) 4129, new Command(CommandIds.CHANNEL_CHANGE_LEFT) },
                        { (Key) 4130, new Command(CommandIds.CHANNEL_CHANGE_RIGHT) },
                        { (Key) 4208, new Command(CommandIds.PRESENT_SWITCH_HEARING_AID_NEXT_ITEM) },
                        { (Key) 4209, new Command(CommandIds.PRESENT_SWITCH_HEARING_AID_PREVIOUS_ITEM) },
                        { (Key) 4214, new Command(CommandIds.FF_SLOPE_DOWN) },
                        { (Key) 4215, new Command(CommandIds.FF_SLOPE_UP) }
                    }
                },
                { TestType.FreeFieldAided, new Dictionary<Key, Command>
                    {
                        { (Key) 4234, new Command(CommandIds.ARROW_KEY_DOWN, new List<CommandIds> { CommandIds.ARROW_KEY_LEFT, CommandIds.ARROW_KEY_RIGHT }) },
                        { (Key) 4235, new Command(CommandIds.FREQUENCY_DOWN) },
                        { (Key) 4236, new Command(CommandIds.SENSATION_DOWN) },
                        { (Key) 4237, new Command(CommandIds.DISTANCE_DOWN) },

                        { (Key) 4329, new Command(CommandIds.VOLUME_MUTE, new List<CommandIds> { CommandIds.VOLUME_MUTE_TOGGLE, CommandIds.VOLUME_MUTE_DC_TEST, CommandIds.VOLUME_MUTE_RELEASE }) },
                        { (Key) 4330, new Command(CommandIds.TRACKING_MASK_BOTH) },
                        { (Key) 4331, new Command(CommandIds.TRACK_SCOREBOARD_TOGGLE) },

                        { (Key) 4245, new Command(CommandIds.PRESENT_SWITCH, new List<CommandIds> { CommandIds.PRESENT_SWITCH_ALTERNATIVE, CommandIds.TOGGLE_RIGHT_SIGNAL }) },

                        { (Key) 4339, new Command(CommandIds.TRACK_SIG_TONE_TEST) },
                        { (Key) 4338, new Command(CommandIds.INITIALIZE) },

                        { (Key) 4246, new Command(CommandIds.FREE_FIELD_TRACKING_BUTTON_DOWN) },
                        { (Key) 4247, new Command(CommandIds.FREE_FIELD_TRACKING_BUTTON_UP) },

                        { (Key) 4250, new Command(CommandIds.TOGGLE_CROSS_HAIR_ON) },
                        { (Key) 4251, new Command(CommandIds.DRAW_CROSS_HAIR) },

                        { (Key) 4254, new Command(CommandIds.NEXT_FF_ITEM) },
                        { (Key) 4255, new Command(CommandIds.PREVIOUS_FF_ITEM) },

                        { (Key) 4340, new Command(CommandIds.EXIT_FF_ITEM) },

                        { (Key) 4336, new Command(CommandIds.SPEAKERS_MODE) },
                        { (Key) 4337, new Command(CommandIds.HEADPHONES_MODE) },

                        { (Key) 4133, new Command(CommandIds.SPEAKER_LEFT_CHANGE_LEVEL_DOWN) },
                        { (Key) 4135, new Command(CommandIds.SPEAKER_RIGHT_CHANGE_LEVEL_DOWN) },
                        { (Key) 4134, new Command(CommandIds.SPEAKER_LEFT_CHANGE_LEVEL_UP) },
                        { (Key) 4136, new Command(CommandIds.SPEAKER_RIGHT_CHANGE_LEVEL_UP) },

                        { (Key) 4129, new Command(CommandIds.CHANNEL_CHANGE_LEFT) },
                        { (Key) 4130, new Command(CommandIds.CHANNEL_CHANGE_RIGHT) },

                        { (Key) 4208, new Command(CommandIds.AIDED_LEFT_ON_OFF) },
                        { (Key) 4209, new Command(CommandIds.AIDED_STORE_RESPONSE) },
                        { (Key) 4210, new Command(CommandIds.AIDED_BINAURAL_ON_OFF) },
                        { (Key) 4211, new Command(CommandIds.AIDED_RIGHT_ON_OFF) },

                        { (Key) 4215, new Command(CommandIds.STORE_TEST_RESULT) }
                    }
                },
                { TestType.FreeFieldDisturbingSound, new Dictionary<Key, Command>
                    {
                        { (Key) 4246, new Command(CommandIds.FREE_FIELD_TRACKING_BUTTON_DOWN) },
                        { (Key) 4247, new Command(CommandIds.FREE_FIELD_TRACKING_BUTTON_UP) },
                        { (Key) 4249, new Command(CommandIds.FF_DISTURBING_SOUND_LEVEL_STORE) },
                        { (Key) 4254, new Command(CommandIds.NEXT_FF_ITEM) },
                        { (Key) 4255, new Command(CommandIds.PREVIOUS_FF_ITEM) },
                        { (Key) 4330, new Command(CommandIds.TRACKING_MASK_BOTH) },
                        { (Key) 4339, new Command(CommandIds.TRACK_SIG_TONE_TEST) },
                        { (Key) 4338, new Command(CommandIds.INITIALIZE) },
                        { (Key) 4340, new Command(CommandIds.EXIT_FF_ITEM) },
                        { (Key) 4134, new Command(CommandIds.SPEAKER_LEFT_CHANGE_LEVEL_UP) },
                        { (Key) 4136, new Command(CommandIds.SPEAKER_RIGHT_CHANGE_LEVEL_UP) },
                        { (Key) 4129, new Command(CommandIds.CHANNEL_CHANGE_LEFT) },
                        { (Key) 4130, new Command(CommandIds.CHANNEL_CHANGE_RIGHT) },
                        { (Key) 4332, new Command(CommandIds.DISPLAY_CONTROL_SWITCH, new List<CommandIds> { CommandIds.DISPLAY_CONTROL_SWITCH_ALTRENRATIVE, CommandIds.DISPLAY_CONTROL_SWITCH_RELEASED }) },
                        { (Key) 4208, new Command(CommandIds.DISTURBING_SOUND_PULSE_ON_OFF) },
                        { (Key) 4209, new Command(CommandIds.DISTURBING_SOUND_PULSE_FREQUENCY_DOWN) },
                        { (Key) 4210, new Command(CommandIds.DISTURBING_SOUND_PULSE_FREQUENCY_UP) },
                        { (Key) 4211, new Command(CommandIds.DISTURBING_SOUND_CONFIG_ADVANCE) },
                        { (Key) 4212, new Command(CommandIds.DISTURBING_SOUND_WAVEFORM_SEQUENCE) },
                        { (Key) 4213, new Command(CommandIds.DISTURBING_SOUND_DELAY_CYCLE) },
                        { (Key) 4215, new Command(CommandIds.STORE_TEST_RESULT) }
                    }
                },
                { TestType.FreeFieldSiren, new Dictionary<Key, Command>
                    {
                        { (Key) 4234, new Command(CommandIds.ARROW_KEY_DOWN, new List<CommandIds> { CommandIds.ARROW_KEY_LEFT, CommandIds.ARROW_KEY_RIGHT }) },
                        { (Key) 4235, new Command(CommandIds.FREQUENCY_DOWN) },
                        { (Key) 4236, new Command(CommandIds.SENSATION_DOWN) },
                        { (Key) 4237, new Command(CommandIds.DISTANCE_DOWN) },
                        { (Key) 4246, new Command(CommandIds.FREE_FIELD_TRACKING_BUTTON_DOWN) },
                        { (Key) 4336, new Command(CommandIds.SPEAKERS_MODE) },
                        { (Key) 4337, new Command(CommandIds.HEADPHONES_MODE) },
                        { (Key) 4133, new Command(CommandIds.SPEAKER_LEFT_CHANGE_LEVEL_DOWN) },
                        { (Key) 4135, new Command(CommandIds.SPEAKER_RIGHT_CHANGE_LEVEL_DOWN) },
                        { (Key) 4134, new Command(CommandIds.SPEAKER_LEFT_CHANGE_LEVEL_UP) },
                        { (Key) 4136, new Command(CommandIds.SPEAKER_RIGHT_CHANGE_LEVEL_UP) },
                        { (Key) 4129, new Command(CommandIds.CHANNEL_CHANGE_LEFT) },
                        { (Key) 4130, new Command(CommandIds.CHANNEL_CHANGE_RIGHT) },
                        { (Key) 4215, new Command(CommandIds.STORE_TEST_RESULT) },
                        { (Key) 4339, new Command(CommandIds.TRACK_SIG_TONE_TEST) },
                        { (Key) 4338, new Command(CommandIds.INITIALIZE) },
                        { (Key) 4340, new Command(CommandIds.EXIT_FF_ITEM) }
                    }
                }
            };

        /// <summary>
        /// Keys tried after the per-test table for every test type, including test types with no
        /// entry in hardcodedKeysMap. Unlike the per-test path, both command controls receive only
        /// the Id of these commands, not the whole Command object.
        /// </summary>
        private readonly Dictionary<Key, Command> commonHardcodedKeys = new Dictionary<Key, Command>
            {
                { (Key) 4341, new Command(CommandIds.EXIT_TEST) },
                { (Key) 4138, new Command(CommandIds.CANCEL_TEST) },
                { (Key) 4142, new Command(CommandIds.TRUTH_CHART_BUTTON) },
                { (Key) 37109, new Command(CommandIds.TOGGLE_AUTO_STROBE_MODE) },
                { (Key) 36910, new Command(CommandIds.BRIGHTNESS) }
            };

        /// <summary>
        /// Long-press timer with a 2000 millisecond interval. A qualifying key press starts it and
        /// any key release stops it; if it elapses first, StoreNoReactionTimeOut runs the alternate
        /// command. As a System.Timers.Timer without a synchronizing object, its Elapsed handler
        /// runs on a thread pool thread, not on the thread that delivers key events.
        /// </summary>
        private readonly Timer storeNoReactionTimer = new Timer(2000);

        /// <summary>
        /// Supplies the current test type, the protocol manager and the feature flags, and raises
        /// the reset and change events this handler listens to. Dispose detaches from it again.
        /// </summary>
        private readonly ZALNERO.AUD.AUDLogic.MainLogic mainLogic;

        /// <summary>
        /// Fallback command control, created once in the constructor and never replaced. It
        /// receives a hardcoded command's Id only when the test-specific commandControl does not
        /// execute that command.
        /// </summary>
        private readonly MainCommandControl mainCommanControl;

        /// <summary>
        /// Command control for the current test type. MainLogicCurrentTestLogicChanged replaces it
        /// on every test or protocol change, and Dispose sets it to null. All commands from the
        /// settings, the special keys and the long-press timer go through whichever instance is
        /// current at that moment.
        /// </summary>
        private BaseCommandControl commandControl;

        /// <summary>
        /// Table picked from hardcodedKeysMap for the current test type. It is an empty dictionary
        /// when the test type has no entry, so only commonHardcodedKeys and the two special release
        /// keys remain for such tests.
        /// </summary>
        private Dictionary<Key, Command> hardcodedKeys;

        /// <summary>
        /// True when the hardware reports the HardwareSupportsHalOffOnly feature. It is set once in
        /// the constructor and read by CheckKey on every release to redirect key 4254 to 4255.
        /// </summary>
        private bool onlyOff;

        /// <summary>
        /// Keyboard settings from the current protocol's tone settings, consulted first on every
        /// release. While null, HandelKeyUpEvent returns false before any table is looked at, and
        /// HandleKeyDownEvent never starts the timer.
        /// </summary>
        private AudiometerKeyboardSettings settings;

        /// <summary>
        /// Command found on the press that last started the timer. StoreNoReactionTimeOut reads its
        /// Id to choose the long-press action; it is not cleared afterwards.
        /// </summary>
        private Command storeCommand;

        /// <summary>
        /// Set once the long-press action has run, so that the next SPEAKERS_MODE or
        /// RANGE_LIMIT_DOWN command met on release is skipped exactly once. While it is set, a new
        /// press cannot start the timer.
        /// </summary>
        private bool ignoreStoreCommand;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// The constructor reads mainLogic.CurrentTestLogic.TestType and mainLogic.ProtocolManager
        /// without checks. Both must therefore be non-null here, and the current protocol's
        /// ToneSettings as well, because the change handler dereferences them on this first call.
        /// </summary>
        public NeptuneKeyboardhandler(ZALNERO.AUD.AUDLogic.MainLogic mainLogic)
        {
            this.mainLogic = mainLogic;

            // A reset re-attaches only the test and protocol handlers (see
            // MainLogicEventHasBeenReset); this subscription to the reset event itself is made
            // only here.
            mainLogic.EventHasBeenReset += this.MainLogicEventHasBeenReset;
            mainLogic.CurrentTestLogicChanged += this.MainLogicCurrentTestLogicChanged;
            // Subscribing delivers only later changes, so the handler is run once by hand. Without
            // this call, hardcodedKeys, settings and commandControl would stay null until the
            // first test or protocol change.
            this.MainLogicCurrentTestLogicChanged(mainLogic.CurrentTestLogic.TestType);
            // A protocol switch must also refresh settings and the command control, because
            // settings are read from the protocol rather than from the test type.
            mainLogic.ProtocolManager.CurrentProtocolChanged += this.ProtocolManagerCurrentProtocolChanged;

            // HandleKeyDownEvent is the only place the timer is started; this wiring makes its
            // expiry run the long-press action.
            this.storeNoReactionTimer.Elapsed += this.StoreNoReactionTimeOut;

            // Created after the initial change handler call, which does not use it, and before any
            // key event can arrive.
            this.mainCommanControl = new MainCommandControl(mainLogic);

            // Read once; CheckKey relies on this stored value for the lifetime of the handler.
            this.onlyOff = mainLogic.FeatureAvailability.FeatureSupported(FeatureType.HardwareSupportsHalOffOnly);
        }

        /// <summary>
        /// Detaches every event handler the constructor attached, then stops the timer, unhooks it
        /// and disposes it. The order keeps a new expiry from being scheduled once the handler is
        /// gone.
        /// </summary>
        public void Dispose()
        {
            this.mainLogic.EventHasBeenReset -= this.MainLogicEventHasBeenReset;
            this.mainLogic.CurrentTestLogicChanged -= this.MainLogicCurrentTestLogicChanged;
            this.mainLogic.ProtocolManager.CurrentProtocolChanged -= this.ProtocolManagerCurrentProtocolChanged;
            // Stopping before unhooking ends a long press still in progress, so its alternate
            // command is not started later.
            this.storeNoReactionTimer.Stop();
            this.storeNoReactionTimer.Elapsed -= this.StoreNoReactionTimeOut;
            this.storeNoReactionTimer.Dispose();
            // Drops the current command control; the main command control and the tables stay
            // referenced by the handler.
            this.commandControl = null;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// called to handle a key down event on the keyboard interface.
        /// </summary>
        /// <param name="key">
        /// Key to be handled
        /// </param>
        /// <returns>
        /// true if the key is handled else false
        /// </returns>
        public virtual bool HandleKeyDownEvent(Key key)
        {
            // Only two special keys run commands on press. Every other press can at most start the
            // long-press timer, and its normal commands run on release. The method returns false
            // in every case.
            switch (key)
            {
                // Key 4110 is paired with a release case in HandelKeyUpEvent: the press runs
                // EXIT_DISTURBING_ITEMS, and the release runs MACRO_SUSPEND_DISTURBING_ITEMS only
                // if nothing earlier in the release path handled the key.
                case (Key) 4110:
                    this.commandControl.ExecuteCommand(CommandIds.EXIT_DISTURBING_ITEMS);
                    break;

                // Key 4111 works the same way: the press runs MACRO_ENTER_CARDIO_START_POSITION,
                // and an otherwise unhandled release runs MACRO_ENTER_CARDIO_END_POSITION.
                case (Key) 4111:
                    this.commandControl.ExecuteCommand(CommandIds.MACRO_ENTER_CARDIO_START_POSITION);
                    break;

                default:
                    // Without protocol settings no key can start the long-press timer; only the
                    // settings decide which keys have a long-press action, and the fixed tables do
                    // not.
                    if (this.settings != null)
                    {
                        // We need to start the timer so that once it gets button down event, when no button up event comes in specified time, command is executed
                        if (this.settings.GetCommands(key).Any(n => n.Id == CommandIds.SPEAKERS_MODE || n.Id == CommandIds.RANGE_LIMIT_DOWN) && !this.storeNoReactionTimer.Enabled && !this.ignoreStoreCommand)
                        {
                            // Three conditions must hold before the timer starts: the key's
                            // settings include SPEAKERS_MODE or RANGE_LIMIT_DOWN, the timer is not
                            // already running, and no earlier long press still awaits its release.
                            // A second press within the two seconds therefore does not restart the
                            // count.
                            this.storeNoReactionTimer.Start();
                            // If a key's settings contain both commands, First picks whichever
                            // comes first in the settings order, and only that one gets a
                            // long-press action. The check here uses the raw key; the 4254 to 4255
                            // redirect in CheckKey applies only on release.
                            this.storeCommand = this.settings.GetCommands(key).First(n => n.Id == CommandIds.SPEAKERS_MODE || n.Id == CommandIds.RANGE_LIMIT_DOWN);
                        }
                    }

                    break;
            }

            // The press is reported as not handled even after 4110 or 4111 ran their commands.
            return false;
        }

        /// <summary>
        /// called to handle a key release event on the keyboard interface.
        /// </summary>
        /// <param name="key">
        /// The key that need to be handled
        /// </param>
        /// <returns>
        /// true if the key is handled else false
        /// </returns>
        public virtual bool HandelKeyUpEvent(Key key)
        {
            // Stop the STORE no reaction timer, if we get a button up event
            this.storeNoReactionTimer.Stop();

            // The redirect happens after the timer is stopped and before any lookup, so the
            // settings and all tables below see the redirected key.
            this.CheckKey(ref key);

            // With no settings the method stops here, so in that state the per-test table, the
            // common keys and the special release keys are not handled either.
            if (this.settings == null)
            {
                return false;
            }

            // Records whether the settings assigned any command to the key. This holds even if the
            // only one was skipped as a long-press command; in that case the method still returns
            // true and the fixed tables are not consulted.
            var found = false;

            foreach (var command in this.settings.GetCommands(key))
            {
                found = true;
                // Example: hold a key whose settings give [SPEAKERS_MODE, X] for more than 2 s.
                // The timer runs TOGGLE_COMMUNICATION_MIC and sets the flag. On release
                // SPEAKERS_MODE is skipped and the flag cleared, while X still runs. Released
                // within 2 s, the timer was stopped above, the flag is false, and both commands
                // run.
                if (this.ignoreStoreCommand)
                {
                    if (command.Id == CommandIds.SPEAKERS_MODE || command.Id == CommandIds.RANGE_LIMIT_DOWN)
                    {
                        // Clearing here means only the first matching command per release is
                        // skipped; a second SPEAKERS_MODE or RANGE_LIMIT_DOWN in the same list
                        // runs normally.
                        this.ignoreStoreCommand = false;
                        continue;
                    }
                }

                // Every assigned command is executed in settings order. The result of
                // ExecuteCommand is not checked here, unlike in the table lookups below.
                this.commandControl.ExecuteCommand(command);
            }

            // A key handled by the settings never reaches the fixed tables, so protocol settings
            // take precedence over them for the same key code.
            if (found)
            {
                return true;
            }

            // Check if key is a hard coded key
            if (this.hardcodedKeys.ContainsKey(key))
            {
                if (key == (Key) 4341)
                {
                    this.ignoreStoreCommand = true;
                }

                // The test's command control gets the first chance with the full Command. A true
                // result clears the long-press flag and consumes the key.
                if (this.commandControl.ExecuteCommand(this.hardcodedKeys[key]))
                {
                    this.ignoreStoreCommand = false;
                    return true;
                }

                // If the test control declines, the main control tries the same command's Id. If
                // both decline, processing falls through to the common table and then the special
                // keys.
                if (this.mainCommanControl.ExecuteCommand(this.hardcodedKeys[key].Id))
                {
                    this.ignoreStoreCommand = false;
                    return true;
                }
            }

            // Also reached for keys in the per-test table that neither control executed. The
            // common keys follow the same first-test-control-then-main-control order, but without
            // touching the long-press flag.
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

            // These release actions are reached only when no settings command, per-test entry or
            // common entry handled the key.
            switch (key)
            {
                case (Key) 4110:
                    this.commandControl.ExecuteCommand(CommandIds.MACRO_SUSPEND_DISTURBING_ITEMS);
                    break;

                case (Key) 4111:
                    this.commandControl.ExecuteCommand(CommandIds.MACRO_ENTER_CARDIO_END_POSITION);
                    break;
            }

            // The special release cases also end here, so the caller is told the key was not
            // handled even when one of them ran.
            return false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Rewrites the caller's key in place. On hardware with the HardwareSupportsHalOffOnly
        /// feature, 4254 becomes 4255, so under FreeFieldFunction a release resolves to
        /// PREVIOUS_FF_ITEM instead of NEXT_FF_ITEM, and settings lookups use 4255's commands.
        /// Every other key, and every key on other hardware, passes through unchanged.
        /// </summary>
        private void CheckKey(ref Key key)
        {
            if (this.onlyOff && key == (Key) 4254)
            {
                key = (Key) 4255;
            }
        }

        /// <summary>
        /// Rebuilds all test-dependent state in one place: the fixed table, the protocol's keyboard
        /// settings and a new command control for the test type. The constructor and the protocol
        /// change handler both call it, so the three always belong to the same test and protocol.
        /// </summary>
        private void MainLogicCurrentTestLogicChanged(TestType testType)
        {
            // The ContainsKey guard avoids KeyNotFoundException for test types not listed in
            // hardcodedKeysMap; those get an empty table instead.
            this.hardcodedKeys = this.hardcodedKeysMap.ContainsKey(testType) ? this.hardcodedKeysMap[testType] : new Dictionary<Key, Command>();

            // Settings come from the current protocol, not from the test type argument, which is
            // why a protocol change reruns this whole method.
            this.settings = this.mainLogic.ProtocolManager.CurrentProtocol.ToneSettings.AudiometerKeyboardSettings;
            // A new command control is created on every call and the previous one is no longer
            // referenced by this handler.
            this.commandControl = CommandControlFactory.CreateCommandControl(testType, this.mainLogic);
        }

        /// <summary>
        /// Runs after a reset and re-attaches the test and protocol handlers. It does not call the
        /// change handler, so the current table, settings and command control keep their values
        /// until the next change event.
        /// </summary>
        private void MainLogicEventHasBeenReset()
        {
            this.mainLogic.CurrentTestLogicChanged += this.MainLogicCurrentTestLogicChanged;
            this.mainLogic.ProtocolManager.CurrentProtocolChanged += this.ProtocolManagerCurrentProtocolChanged;
        }

        /// <summary>
        /// The protocol argument is not used; MainLogicCurrentTestLogicChanged rereads the current
        /// protocol from the manager and pairs it with the current test type.
        /// </summary>
        private void ProtocolManagerCurrentProtocolChanged(Protocol protocol)
        {
            this.MainLogicCurrentTestLogicChanged(this.mainLogic.CurrentTestLogic.TestType);
        }

        /// <summary>
        /// Runs on a timer thread once a qualifying key has been held for 2000 ms without a
        /// release.
        /// </summary>
        private void StoreNoReactionTimeOut(object sender, ElapsedEventArgs e)
        {
            // Stopping first keeps the timer, which auto-resets by default, from firing again
            // every two seconds while the key stays down.
            this.storeNoReactionTimer.Stop();

            // Ignore the StoreCommand, when the button up comes in as the timer has afterwards elapsed.
            this.ignoreStoreCommand = true;

            // Maps the held command to its long-press alternative: SPEAKERS_MODE gives
            // TOGGLE_COMMUNICATION_MIC and RANGE_LIMIT_DOWN gives RANGE_LIMIT_UP.
            // HandleKeyDownEvent stores only commands with one of these two ids, so no other case
            // arises.
            switch (this.storeCommand.Id)
            {
                case CommandIds.SPEAKERS_MODE:
                    this.commandControl.ExecuteCommand(CommandIds.TOGGLE_COMMUNICATION_MIC);
                    break;

                case CommandIds.RANGE_LIMIT_DOWN:
                    this.commandControl.ExecuteCommand(CommandIds.RANGE_LIMIT_UP);
                    break;
            }
        }

        #endregion
    }
}
