// Callers import this namespace ("using ZALNERO.ModuleControlInterface;") but use none of its types; the declaration lets
// those using directives resolve.
namespace ZALNERO.ModuleControlInterface
{
}
