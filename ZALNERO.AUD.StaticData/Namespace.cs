// Callers import this namespace ("using ZALNERO.AUD.StaticData;") but use none of its types; the declaration
// lets those using directives resolve.
namespace ZALNERO.AUD.StaticData
{
}
