namespace ZALNERO.Imp.ImpCommon
{
    using System;

    /// <summary>
    /// Display text of the module's enum values.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// The value's member name with underscores shown as spaces (e.g. "Tympanometry").
        /// </summary>
        public static string EnumWrapperString(this Enum value)
        {
            return value.ToString().Replace('_', ' ').Trim();
        }
    }
}
