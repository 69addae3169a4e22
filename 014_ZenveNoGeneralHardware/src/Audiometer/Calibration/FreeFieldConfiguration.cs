/*
 * Packs a free-field speaker layout into one int. The low 16 bits hold the speaker count, which
 * CountMask extracts. The bits from 16 up hold a layout code from 0 to 3. For example,
 * Quad45Degrees is 0x10004, and 0x10004 & 0xffff gives 4 speakers.
 */
using System;

namespace ZenveNo.GeneralHardware.Audiometer.Calibration
{
  [Flags]
  public enum FreeFieldConfiguration
  {
    Undefined       = 0,
    
    Dual0Degrees    = (0  << 16) + (2 << 0),
    Dual45Degrees   = (1  << 16) + (2 << 0),
    Dual90Degrees   = (2  << 16) + (2 << 0),
    
    Single0Degrees  = (0 << 16) + (1 << 0),
    Single45Degrees = (1 << 16) + (1 << 0),
    Single90Degrees = (2 << 16) + (1 << 0),
    
    Quad0Degrees    = (0  << 16) + (4 << 0),
    Quad45Degrees   = (1  << 16) + (4 << 0),
    Quad90Degrees   = (2  << 16) + (4 << 0),

    Quad45DegreeFrontBack   = (3  << 16) + (4 << 0),

    CountMask = 0xffff
  }
}
