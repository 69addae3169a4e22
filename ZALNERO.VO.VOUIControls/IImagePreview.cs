using ZALNERO.VO.Data;

namespace ZALNERO.VO.VOUIControls
{
    /// <summary>
    /// A strip of thumbnails of a session's captures, filled in batches (AddRange ... EndRange).
    /// </summary>
    public interface IImagePreview
    {
        event OnMouseClick OnMouseClickDelegate;

        void Clear();

        void AddRange(TestData image);

        void EndRange();

        void UpdateTooltips();
    }
}
