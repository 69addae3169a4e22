using System;

namespace ZenveNo.CommonTools.ConvertTools
{
    public static class EnumHelper
    {
        /// <summary>
        /// The member of T with the same name as the given value (of another enum), or
        /// defaultValue when T has no member of that name.
        /// </summary>
        public static T TryParse<T>(Enum value, T defaultValue) where T : struct
        {
            T result;
            return Enum.TryParse(value.ToString(), out result) && Enum.IsDefined(typeof(T), result) ? result : defaultValue;
        }
    }
}
