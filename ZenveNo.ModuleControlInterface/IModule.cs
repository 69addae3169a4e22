namespace ZenveNo.ModuleControlInterface
{
    /// <summary>
    /// The logic of a module, as the suite holds it. The module UIs cast it to their own logic class.
    /// </summary>
    public interface IModule
    {
    }
}
