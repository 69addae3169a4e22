using System.Collections.Generic;

namespace ZALNERO.VO.Data
{
    /// <summary>
    /// The free-hand lines of an image; the last one added is the one being drawn.
    /// </summary>
    public class FreeStrokeData
    {
        public FreeStrokeData()
        {
            Strokes = new List<FreeStroke>();
        }

        public List<FreeStroke> Strokes { get; private set; }

        public FreeStroke Current
        {
            get { return Strokes.Count > 0 ? Strokes[Strokes.Count - 1] : null; }
        }

        public void Add(FreeStroke stroke)
        {
            Strokes.Add(stroke);
        }

        public void Clear()
        {
            Strokes.Clear();
        }
    }
}
