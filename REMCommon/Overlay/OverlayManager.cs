using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Xml;

namespace REMCommon.Overlay
{
    /// <summary>
    /// The phoneme and picture marks the user keeps for the speech map (part of the general
    /// settings). They are stored as XML: one Overlay element each, a picture as base64 PNG.
    /// </summary>
    public class OverlayManager
    {
        /// <summary>
        /// New marks start at frequency 1000 and intensity 50.
        /// </summary>
        private const int NewFrequency = 1000;

        private const int NewIntensity = 50;

        private readonly List<Overlay> overlays = new List<Overlay>();

        public List<Overlay> GetOverlays()
        {
            // Returns a copy of the list, so adding to or removing from it leaves the manager's
            // list unchanged. The Overlay objects themselves are shared.
            return new List<Overlay>(overlays);
        }

        /// <summary>
        /// The marks with the given keys (a key of no mark is skipped).
        /// </summary>
        public List<Overlay> GetOverlays(IEnumerable<Guid> keys)
        {
            List<Overlay> result = new List<Overlay>();
            if (keys == null)
            {
                return result;
            }
            foreach (Guid key in keys)
            {
                // The result follows the order of the keys, and a key given twice adds its mark
                // twice.
                Overlay overlay = overlays.Find(o => o.Guid == key);
                if (overlay != null)
                {
                    result.Add(overlay);
                }
            }
            return result;
        }

        public List<Overlay> GetImageOverlays()
        {
            return overlays.FindAll(o => o.GetType == Overlay.Type.Image);
        }

        public List<Overlay> GetPhonemeOverlays()
        {
            return overlays.FindAll(o => o.GetType == Overlay.Type.Phoneme);
        }

        public Overlay AddPhoneme()
        {
            return Add(new Overlay(Overlay.Type.Phoneme));
        }

        public Overlay AddImage()
        {
            return Add(new Overlay(Overlay.Type.Image));
        }

        public void DeleteOverlay(Overlay overlay)
        {
            // Removal is by reference; a mark the manager does not hold is ignored.
            overlays.Remove(overlay);
        }

        public XmlElement GetAsXML()
        {
            XmlDocument doc = new XmlDocument();
            // The root belongs to a new XmlDocument, so callers must import it before appending it
            // to another document, or the append throws.
            XmlElement root = doc.CreateElement("Overlays");
            doc.AppendChild(root);
            foreach (Overlay overlay in overlays)
            {
                XmlElement element = doc.CreateElement("Overlay");
                element.SetAttribute("Guid", overlay.Guid.ToString());
                element.SetAttribute("Type", overlay.GetType.ToString());
                // "R" with the invariant culture round-trips the double exactly and always uses
                // '.', matching the invariant double.Parse in LoadFromXML.
                element.SetAttribute("Frequency", overlay.Frequency.ToString("R", CultureInfo.InvariantCulture));
                element.SetAttribute("Intensity", overlay.Intensity.ToString("R", CultureInfo.InvariantCulture));
                element.SetAttribute("Phoneme", overlay.Phoneme ?? string.Empty);
                // bool.ToString writes "True" or "False", which bool.Parse reads back.
                element.SetAttribute("FactoryDefined", overlay.FactoryDefined.ToString());
                // A mark without a picture gets empty inner text, which LoadFromXML reads as no
                // image.
                if (overlay.Image != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        overlay.Image.Save(stream, ImageFormat.Png);
                        element.InnerText = Convert.ToBase64String(stream.ToArray());
                    }
                }
                root.AppendChild(element);
            }
            return root;
        }

        /// <summary>
        /// Replaces the marks with those of an element written by GetAsXML.
        /// </summary>
        public void LoadFromXML(XmlElement element)
        {
            // Marks are cleared before the null check, so a null element leaves none. A malformed
            // child throws midway and keeps the marks read so far.
            overlays.Clear();
            if (element == null)
            {
                return;
            }
            foreach (XmlElement child in element.SelectNodes("Overlay"))
            {
                // The stored Guid is reused so that keys held elsewhere still find their marks
                // after a reload.
                Overlay overlay = new Overlay((Overlay.Type)Enum.Parse(typeof(Overlay.Type), child.GetAttribute("Type")), new Guid(child.GetAttribute("Guid")));
                overlay.Frequency = double.Parse(child.GetAttribute("Frequency"), CultureInfo.InvariantCulture);
                overlay.Intensity = double.Parse(child.GetAttribute("Intensity"), CultureInfo.InvariantCulture);
                overlay.Phoneme = child.GetAttribute("Phoneme");
                overlay.FactoryDefined = bool.Parse(child.GetAttribute("FactoryDefined"));
                if (child.InnerText.Length > 0)
                {
                    using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(child.InnerText)))
                    {
                        // A copy is made because an Image read from a stream needs that stream
                        // kept open. The Bitmap copy lets the stream be disposed.
                        overlay.Image = new Bitmap(Image.FromStream(stream));
                    }
                }
                overlays.Add(overlay);
            }
        }

        private Overlay Add(Overlay overlay)
        {
            overlay.Frequency = NewFrequency;
            overlay.Intensity = NewIntensity;
            overlays.Add(overlay);
            return overlay;
        }
    }
}
