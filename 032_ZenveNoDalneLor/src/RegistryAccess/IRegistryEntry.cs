namespace ZenveNo.DalneLor.RegistryAccess
{
    // Summary: Represents an entry in the registry.
    public interface IRegistryEntry
    {
        // Summary: Gets the class ID (GUID).
        string Id { get; }

        // Summary: Gets the icon path.
        string Icon { get; }

        // Summary: Gets the value that specifies whether the module has been installed.
        bool Installed { get; }

        // Summary: Gets the module name.
        string Name { get; }
    }
}
