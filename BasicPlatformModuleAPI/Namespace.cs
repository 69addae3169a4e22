// Callers import this namespace ("using BasicPlatformModuleAPI;") but use none of its types; the declaration lets
// those using directives resolve.
namespace BasicPlatformModuleAPI
{
}
