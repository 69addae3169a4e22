// The namespace ZALNERO.REM.Main.Logic is imported by 041's SpeechMap.Designer.cs but holds no type
// they use; it is declared here so that the imports stand.
namespace ZALNERO.REM.Main.Logic
{
}
