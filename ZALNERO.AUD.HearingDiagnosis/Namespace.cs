// Callers import this namespace ("using ZALNERO.AUD.HearingDiagnosis;") but use none of its types; the declaration
// lets those using directives resolve.
namespace ZALNERO.AUD.HearingDiagnosis
{
}
