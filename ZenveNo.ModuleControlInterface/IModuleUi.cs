namespace ZenveNo.ModuleControlInterface
{
    /// <summary>
    /// The user interface of a module, as the suite holds it.
    /// </summary>
    public interface IModuleUi
    {
    }
}
