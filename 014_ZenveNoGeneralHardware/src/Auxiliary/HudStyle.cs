/*
 * Display modes for the HUD, with Undefined as 0.
 */
namespace ZenveNo.GeneralHardware.Auxiliary
{
  public enum HudStyle
  {
    Undefined = 0,
    Tone = 1,
    Speech = 2,
    Auto = 3,
    MHA = 4,
    SISI = 5,
    Weber = 6,
    HLS = 7,
    MLD = 8,
    QuickSin = 9
  }
}
