namespace ZALNERO.VO.NorberelButtonInterface {
    /// <summary>
    /// The hand button as the camera control sees it: Connect/Disconnect and the two events.
    /// </summary>
    public interface INorberelButton {
        bool Connect();
        bool Disconnect();
        event ButtonClickedDelegate ButtonClicked;
        event ButtonPressedDelegate ButtonPressed;
    }
}
