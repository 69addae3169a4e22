// Callers import this namespace ("using ZALNERO.AUD.ExternalHW;") but use none of its types; the declaration
// lets those using directives resolve.
namespace ZALNERO.AUD.ExternalHW
{
}
