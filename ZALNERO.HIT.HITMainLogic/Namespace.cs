// Callers import this namespace ("using ZALNERO.HIT.HITMainLogic;") but use none of its types; the declaration
// lets those using directives resolve.
namespace ZALNERO.HIT.HITMainLogic
{
}
