namespace ZenveNo.DalneLor
{
	using ZenveNo.DalneLor.FileAccess;
	using ZenveNo.DalneLor.RegistryAccess;

	internal class SettingsRepository : ISettingsRepository
	{
		public ISettings Settings { get; private set; }

		/// <summary>
		/// Settings is built once here, so later registry or file changes are only seen through the
		/// Settings object itself.
		/// </summary>
		public SettingsRepository(IRegistryManager registryManager, IFileManager fileManager, IMolm molm)
		{
			Settings = new Settings(registryManager.SettingsEntry, fileManager, molm);
		}
	}
}
