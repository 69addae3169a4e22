namespace ZALNERO.Imp
{
    using Microsoft.Win32;
    using System.Xml.Serialization;
    using ZALNERO.Imp.ImpModuleControlInterface;

    /// <summary>
    /// Класс, содержащий настройки этакжа "Инструкция".
    /// </summary>
    public class FirstInstructionSettings : IImpInteractWithModuleSettings
    {
        /// <summary>
        /// Этап Инструкция - настройки пользователя по умолчанию 
        /// </summary>
        public FirstInstructionSettingsItem UserFirstInstructionSettings = new FirstInstructionSettingsItem();

        /// <summary>
        /// Заполнить члены класса.
        /// </summary>
        public void Fill()
        {
        }

        /// <summary>
        /// Применить значения. 
        /// </summary>
        public void Apply()
        {
        }

        /// <summary>
        /// Получить настройки с разрешениями.
        /// </summary>
        /// <returns> Настройки, имеющие разрешения. </returns>
        public ImpRegistrySettings GetALLRegistrySettings()
        {
            // Always returns an empty set, so this step contributes no registry-backed settings
            // with permissions.
            return new ImpRegistrySettings();
        }
    }
}
