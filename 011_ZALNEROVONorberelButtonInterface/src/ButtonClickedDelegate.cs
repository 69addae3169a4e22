namespace ZALNERO.VO.NorberelButtonInterface {
    /// <summary>
    /// A short press and release of the hand button.
    /// </summary>
    public delegate void ButtonClickedDelegate();
}
