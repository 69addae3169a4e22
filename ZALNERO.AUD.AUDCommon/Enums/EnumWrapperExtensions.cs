using ZenveNo.Logic.Tools;

namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The AUD values as the lists of the settings pages show them.
    /// </summary>
    public static class EnumWrapperExtensions
    {
        public static EnumWrapper<T> GetEnumWrapper<T>(this T value)
        {
            return new EnumWrapper<T>(value);
        }
    }
}
