// The namespace ZALNERO.REM.Settings.Data is imported by 041's SpeechMap.Designer.cs but holds no type
// they use; it is declared here so that the imports stand.
namespace ZALNERO.REM.Settings.Data
{
}
