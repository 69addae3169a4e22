using System.Collections.Generic;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralHardware.Auxiliary;
using ZenveNo.Logic.Tools;

namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// What the keypad editor and the shortcut editor know of the commands: their texts, their
    /// group, the commands a key may run in a test, and the commands a switching command steps
    /// through (its iterators).
    /// </summary>
    public static class CommandsExstensions
    {
        private static readonly Dictionary<CommandIds, CommandIds[]> iterators = new Dictionary<CommandIds, CommandIds[]>
        {
            { CommandIds.OutputSwitchChanel1, new[] { CommandIds.OutputLeftChanel1, CommandIds.OutputRightChanel1, CommandIds.OutputBoneLeftChanel1,
                CommandIds.OutputBoneRightChanel1, CommandIds.OutputInsertLeftChanel1, CommandIds.OutputInsertRightChanel1 } },
            { CommandIds.OutputSwitchChanel2, new[] { CommandIds.OutputLeftChanel2, CommandIds.OutputRightChanel2, CommandIds.OutputBoneLeftChanel2,
                CommandIds.OutputBoneRightChanel2, CommandIds.OutputInsertLeftChanel2, CommandIds.OutputInsertRightChanel2 } },
            { CommandIds.IntensityStepSwitch, new[] { CommandIds.RegularIntensityStep, CommandIds.SmallIntensityStep, CommandIds.BigIntensityStep } },
            { CommandIds.PulsePresentationType, new[] { CommandIds.PulsePresentationTypeContinuous, CommandIds.PulsePresentationTypePulse0, CommandIds.PulsePresentationTypePulse2 } }
        };

        private static readonly Dictionary<CommandIds, CommandCatagories> categories = new Dictionary<CommandIds, CommandCatagories>
        {
            { CommandIds.OutputSwitchChanel1, CommandCatagories.Output },
            { CommandIds.OutputSwitchChanel2, CommandCatagories.Output },
            { CommandIds.OutputLeftChanel1, CommandCatagories.Output },
            { CommandIds.OutputRightChanel1, CommandCatagories.Output },
            { CommandIds.OutputBoneChanel1, CommandCatagories.Output },
            { CommandIds.InputChannel1, CommandCatagories.Input },
            { CommandIds.InputChannel2, CommandCatagories.Input },
            { CommandIds.IncreaseIntensityChannel1, CommandCatagories.Intensity },
            { CommandIds.DecreaseIntensityChannel1, CommandCatagories.Intensity },
            { CommandIds.IncreaseIntensityChannel2, CommandCatagories.Intensity },
            { CommandIds.DecreaseIntensityChannel2, CommandCatagories.Intensity },
            { CommandIds.IntensityStepSwitch, CommandCatagories.Intensity },
            { CommandIds.UseNextFrequency, CommandCatagories.Frequency },
            { CommandIds.UsePreviousFrequency, CommandCatagories.Frequency },
            { CommandIds.ExtendedRange, CommandCatagories.Frequency },
            { CommandIds.PresentationStateChannel1, CommandCatagories.Presentation },
            { CommandIds.PresentationStateChannel2, CommandCatagories.Presentation },
            { CommandIds.PulsePresentationType, CommandCatagories.Presentation },
            { CommandIds.StoreNotHeard, CommandCatagories.Store },
            { CommandIds.StoreNotHeard2, CommandCatagories.Store },
            { CommandIds.RemoveThreshold, CommandCatagories.Store }
        };

        /// <summary>
        /// The value's display text (its EnumWrapper text).
        /// </summary>
        public static string EnumWrapperString<T>(this T value)
        {
            return new EnumWrapper<T>(value).ToString();
        }

        /// <summary>
        /// The keypad key's display text (its EnumWrapper text).
        /// </summary>
        public static string ToEnumWrapperString(this Key key)
        {
            return new EnumWrapper<Key>(key).ToString();
        }

        public static CommandCatagories Catagorie(this CommandIds command)
        {
            CommandCatagories category;
            return categories.TryGetValue(command, out category) ? category : CommandCatagories.Other;
        }

        /// <summary>
        /// True for a command that steps through other commands, one a key press.
        /// </summary>
        public static bool IsIteratorCommand(this CommandIds command)
        {
            return iterators.ContainsKey(command);
        }

        /// <summary>
        /// The commands the command steps through; none for a plain command.
        /// </summary>
        public static IEnumerable<CommandIds> GetIterators(this CommandIds command, TestType testType)
        {
            CommandIds[] steps;
            return iterators.TryGetValue(command, out steps) ? steps : new CommandIds[0];
        }

        /// <summary>
        /// The commands a keypad key may run in the test.
        /// </summary>
        public static IEnumerable<CommandIds> GetAvailebelCommandIds(TestType testType)
        {
            return categories.Keys;
        }
    }
}
