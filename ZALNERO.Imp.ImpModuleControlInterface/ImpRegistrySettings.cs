namespace ZALNERO.Imp.ImpModuleControlInterface
{
    /// <summary>
    /// The set of stored settings a module stage exposes with their permissions; the stages
    /// of this module expose none.
    /// </summary>
    public class ImpRegistrySettings
    {
    }
}
