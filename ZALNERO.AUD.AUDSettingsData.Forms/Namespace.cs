// Callers import this namespace ("using ZALNERO.AUD.AUDSettingsData.Forms;") but use none of its types; the declaration lets
// those using directives resolve.
namespace ZALNERO.AUD.AUDSettingsData.Forms
{
}
