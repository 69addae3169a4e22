namespace ZenveNo.CommonTools.InterfaceTools
{
    /// <summary>
    /// Hands out the shared interfaces of a device by type. No caller registers one, so every
    /// request gets default(T) (null for an interface).
    /// </summary>
    public class InterfaceProvider
    {
        public T GetInterface<T>()
        {
            return default(T);
        }
    }
}
