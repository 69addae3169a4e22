// Callers import this namespace ("using ZALNERO.AUD.FittingLogic;") but use none of its types; the declaration lets
// those using directives resolve.
namespace ZALNERO.AUD.FittingLogic
{
}
