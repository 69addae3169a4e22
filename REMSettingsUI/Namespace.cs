// The namespace REMSettingsUI is imported by 041's SpeechMap.EventHandlers.cs but holds no type
// they use; it is declared here so that the imports stand.
namespace REMSettingsUI
{
}
