using System;
using System.Resources;

namespace ZenveNo.Logic.Tools
{
    /// <summary>
    /// Holds an enum value for a list or combo box: ToString gives the display text, looked up
    /// as "EnumType_Member" in the resource manager set for T, else the member name; an explicit
    /// cast gives the value back.
    /// </summary>
    public class EnumWrapper<T>
    {
        private static ResourceManager resourceManager;
        private readonly T value;

        public EnumWrapper(T value)
        {
            this.value = value;
        }

        /// <summary> Sets the resources the display texts of every EnumWrapper&lt;T&gt; come from. </summary>
        public static void SetResourceManager(ResourceManager manager)
        {
            resourceManager = manager;
        }

        public static explicit operator T(EnumWrapper<T> wrapper)
        {
            return wrapper.value;
        }

        public override string ToString()
        {
            string name = value.ToString();
            if (resourceManager == null)
            {
                return name;
            }
            string text;
            try
            {
                text = resourceManager.GetString(typeof(T).Name + "_" + name);
            }
            catch (MissingManifestResourceException)
            {
                text = null;
            }
            return text ?? name;
        }
    }
}
