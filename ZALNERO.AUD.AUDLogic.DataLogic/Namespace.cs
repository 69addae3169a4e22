// Callers import this namespace ("using ZALNERO.AUD.AUDLogic.DataLogic;") but use none of its types; the declaration lets
// those using directives resolve.
namespace ZALNERO.AUD.AUDLogic.DataLogic
{
}
