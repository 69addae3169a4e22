using System;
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

        /// <summary>
        /// Raised when a stroke is finished (RotateFreeStroke.NormalizeFreeStroke) and when the strokes are cleared.
        /// </summary>
        public event Action Changed;

        public List<FreeStroke> Strokes { get; private set; }

        public FreeStroke Current
        {
            get { return Strokes.Count > 0 ? Strokes[Strokes.Count - 1] : null; }
        }

        public void Add(FreeStroke stroke)
        {
            Strokes.Add(stroke);
            stroke.Owner = this;
        }

        public void Clear()
        {
            Strokes.Clear();
            OnChanged();
        }

        internal void OnChanged()
        {
            if (Changed != null)
                Changed();
        }
    }
}
