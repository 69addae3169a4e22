namespace ZALNERO.AUD.SettingsUI
{
    /// <summary>
    /// Интерфейс, который должен быть у всех стартовых окон
    /// </summary>
    public interface ICustomizable
    {
        /// <summary>
        /// Предельное макс. рекомендуемое усиление
        /// </summary>
        int TalkBackMax { get; }

        /// <summary>
        /// Предельное мин рец. усиление
        /// </summary>
        int TalkBackMin { get; }
    }
}
