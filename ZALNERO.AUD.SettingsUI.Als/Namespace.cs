// Callers import this namespace ("using ZALNERO.AUD.SettingsUI.Als;") but use none of its types; the declaration lets
// those using directives resolve.
namespace ZALNERO.AUD.SettingsUI.Als
{
}
