/*
 * Holds one registry-described item: its id, installed flag, name and icon path, all set once in
 * the constructor and read-only afterwards.
 */
namespace ZenveNo.DalneLor.RegistryAccess {
    internal class RegistryEntry : IRegistryEntry {
        public RegistryEntry(string measurementId, bool installed, string name, string icon) {
            this.Id = measurementId;
            this.Installed = installed;
            this.Name = name;
            this.Icon = icon;
        }

        public string Id { get; private set; }
        public bool Installed { get; private set; }
        public string Name { get; private set; }
        public string Icon { get; private set; }
    }
}
