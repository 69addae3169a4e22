// Callers import this namespace ("using HitRem.Common;") but use none of its types; the declaration
// lets those using directives resolve.
namespace HitRem.Common
{
}
