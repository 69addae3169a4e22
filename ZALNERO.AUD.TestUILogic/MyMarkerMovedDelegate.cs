using ZALNERO.AUD.AUDData;

namespace ZALNERO.AUD.TestUILogic
{
    /// <summary>
    /// Raised when the user has dragged a speech curve's label: the curve whose label moved.
    /// </summary>
    public delegate void MyMarkerMovedDelegate(SpeechData speechData);
}
