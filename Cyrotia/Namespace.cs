// Callers import this namespace ("using Cyrotia;") but use none of its types; the declaration lets
// those using directives resolve.
namespace Cyrotia
{
}
