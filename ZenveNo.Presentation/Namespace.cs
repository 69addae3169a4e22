// Callers import this namespace ("using ZenveNo.Presentation;") but use none of its types; the declaration lets
// those using directives resolve.
namespace ZenveNo.Presentation
{
}
