/*
 * Signature for passing status text with prompt and calibration-warning flags.
 */
namespace ZALNERO.Landetor.FirmwareUpdateAffinityEquinox
{
    delegate void UpdateTextDelegate(string text, bool prompt, bool calibrationWarning);
}
