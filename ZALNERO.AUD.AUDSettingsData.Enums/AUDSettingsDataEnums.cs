// Callers import this namespace ("using ZALNERO.AUD.AUDSettingsData.Enums;") but use none of its
// types; the declaration lets those using directives resolve.
namespace ZALNERO.AUD.AUDSettingsData.Enums
{
}
