// Callers import this namespace ("using ZALNERO.AUD.AUDLogic.JumpStrategyBase;") but use none of its
// types; the declaration lets those using directives resolve.
namespace ZALNERO.AUD.AUDLogic.JumpStrategyBase
{
}
