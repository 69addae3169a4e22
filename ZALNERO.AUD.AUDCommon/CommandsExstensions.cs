using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.Logic.Tools;

namespace ZALNERO.AUD.AUDCommon
{
    /// <summary>
    /// Texts of the AUD commands.
    /// </summary>
    public static class CommandsExstensions
    {
        /// <summary>
        /// The command's display text (its EnumWrapper text).
        /// </summary>
        public static string EnumWrapperString(CommandIds command)
        {
            return new EnumWrapper<CommandIds>(command).ToString();
        }
    }
}
