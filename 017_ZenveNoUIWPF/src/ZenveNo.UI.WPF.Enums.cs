/*
 * Declares a background color choice, and a RoundCorners flag set where each corner owns one bit
 * and All is their union, 0x0F.
 */
using System;
using System.Windows;

namespace ZenveNo.UI.WPF
{
    public enum BackgroundColors
    {
        Custom = 0,
        GreenSolid,
        GreenTransparent,
        White,
        WhiteTransparent,
        Black
    }

    [Flags]
    public enum RoundCorners
    {
        None        = 0x0000,
        TopRight    = 0x0001,
        TopLeft     = 0x0002,
        BottomRight = 0x0004,
        BottomLeft  = 0x0008,
        All         = 0x000F
    }
}
