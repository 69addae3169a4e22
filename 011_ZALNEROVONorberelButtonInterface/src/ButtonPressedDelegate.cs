namespace ZALNERO.VO.NorberelButtonInterface {
    /// <summary>
    /// The hand button held down for at least one second.
    /// </summary>
    public delegate void ButtonPressedDelegate();
}
