// The namespace ZALNERO.REM.SettingsUI.Enhanced.SpeechMap is imported by 041's SpeechMap.CursorAndViewOptions.cs but holds no type
// they use; it is declared here so that the imports stand.
namespace ZALNERO.REM.SettingsUI.Enhanced.SpeechMap
{
}
