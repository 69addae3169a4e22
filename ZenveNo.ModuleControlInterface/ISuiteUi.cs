namespace ZenveNo.ModuleControlInterface
{
    /// <summary>
    /// The suite's user interface, as a module UI reaches it.
    /// </summary>
    public interface ISuiteUi
    {
        /// <summary>
        /// Returns the suite UI service of the given interface type.
        /// </summary>
        T GetInterface<T>();

        void Minimize();

        void Maximize();
    }
}
