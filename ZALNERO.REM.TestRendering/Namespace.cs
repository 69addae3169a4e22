// The namespace ZALNERO.REM.TestRendering is imported by 041's TubeCalibration.cs but holds no type
// they use; it is declared here so that the imports stand.
namespace ZALNERO.REM.TestRendering
{
}
