namespace ZenveNo.MelleFen
{
    /// <summary>
    /// How a text marker's box is drawn, under the names the module charts use. TextMarker draws
    /// the box filled (the default), framed, filled and framed, or not at all (text only); see
    /// TextMarker.TextBoxStyle for which name does which.
    /// </summary>
    public enum TextBoxStyle
    {
        Filled,
        FilledRectangle,
        FilledRoundangle,
        FilledWithoutBorder,
        FilledWithBorder,
        FilledTransparent,
        BORDER_FILLING,
        BORDER_SHADOW_FILLING,
        MarkedBanner,
        Opaque,
        Standard,
        Normal,
        Simple,
        Square,
        Round,
        RoundedCorners,
        SquaredCurved,
        Fixed,
        FixedToBottom,
        Floating,
        Arrow,
        Frame,
        FrameOnly,
        FrameArrow,
        FramedTransparent,
        Outline,
        StringWithMarkedFrame,
        StringWithColorFrameNotListedOnLegend,
        TransparentBackground,
        TransparentRectangle,
        NoLine,
        Invisible,
        None,
        Off
    }
}
