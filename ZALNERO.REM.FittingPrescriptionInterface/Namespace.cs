// The namespace ZALNERO.REM.FittingPrescriptionInterface is imported by 041's ContentAreaDualScreen.CursorAndHighlight.cs but holds no type
// they use; it is declared here so that the imports stand.
namespace ZALNERO.REM.FittingPrescriptionInterface
{
}
