using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Xml;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.VO.Data
{
    /// <summary>
    /// The images and videos of a session, per ear, and their XML form in the session's stored tests
    /// ("PictureIA" holds the images, "PrimaryIA" the videos; SessionData reads the Data element of
    /// the last block of each).
    /// </summary>
    public class TestDataSet
    {
        /// <summary>
        /// The four lists are created once and only their contents change. Their setters are
        /// private.
        /// </summary>
        public TestDataSet()
        {
            ImageDataLeft = new List<ZALNERO.VO.Data.ImageData>();
            ImageDataRight = new List<ZALNERO.VO.Data.ImageData>();
            VideoDataLeft = new List<ZALNERO.VO.Data.VideoData>();
            VideoDataRight = new List<ZALNERO.VO.Data.VideoData>();
        }

        public List<ZALNERO.VO.Data.ImageData> ImageDataLeft { get; private set; }

        public List<ZALNERO.VO.Data.ImageData> ImageDataRight { get; private set; }

        public List<ZALNERO.VO.Data.VideoData> VideoDataLeft { get; private set; }

        public List<ZALNERO.VO.Data.VideoData> VideoDataRight { get; private set; }

        /// <summary>
        /// True when the set holds an image.
        /// </summary>
        public bool ImageData
        {
            get { return ImageDataLeft.Count + ImageDataRight.Count > 0; }
        }

        /// <summary>
        /// True when the set holds a video.
        /// </summary>
        public bool VideoData
        {
            get { return VideoDataLeft.Count + VideoDataRight.Count > 0; }
        }

        /// <summary>
        /// True when any of the four lists holds an item.
        /// </summary>
        public bool ContainData
        {
            get { return ImageData || VideoData; }
        }

        /// <summary>
        /// Removes the item from whichever list holds it. A cast to the other type gives null,
        /// which removes nothing from lists that hold no null. Only the first match is removed.
        /// </summary>
        public void Delete(TestData testData)
        {
            ImageDataLeft.Remove(testData as ZALNERO.VO.Data.ImageData);
            ImageDataRight.Remove(testData as ZALNERO.VO.Data.ImageData);
            VideoDataLeft.Remove(testData as ZALNERO.VO.Data.VideoData);
            VideoDataRight.Remove(testData as ZALNERO.VO.Data.VideoData);
        }

        /// <summary>
        /// Every call appends a new Images block, so calling it twice on one document adds two
        /// blocks. Left images are written before right ones, and each item keeps its side in its
        /// Earside attribute.
        /// </summary>
        public void ImageDataToXML(XmlDocument document)
        {
            XmlElement data = AddBlock(document, "Images");
            foreach (ZALNERO.VO.Data.ImageData image in All(ImageDataLeft, ImageDataRight))
            {
                XmlElement item = AddItem(data, "Image", image);
                item.SetAttribute("Angle", image.Angle.ToString(CultureInfo.InvariantCulture));
                using (MemoryStream stream = new MemoryStream())
                {
                    // Stored as PNG so the picture adds no further loss. Strokes are stored beside
                    // the picture, not drawn into it.
                    image.Image.Save(stream, ImageFormat.Png);
                    item.AppendChild(document.CreateElement("Picture")).InnerText = Convert.ToBase64String(stream.ToArray());
                }
                if (image.FreeStroke == null)
                {
                    continue;
                }
                foreach (FreeStroke stroke in image.FreeStroke.Strokes)
                {
                    XmlElement line = (XmlElement)item.AppendChild(document.CreateElement("Stroke"));
                    // The colour is a signed ARGB integer (opaque red is -65536). The points are
                    // "x,y" pairs joined by spaces, e.g. "10,20 15,22".
                    line.SetAttribute("Color", stroke.LineColor.ToArgb().ToString(CultureInfo.InvariantCulture));
                    line.SetAttribute("Width", stroke.Width.ToString(CultureInfo.InvariantCulture));
                    List<string> points = new List<string>();
                    foreach (Point point in stroke.Points)
                    {
                        points.Add(point.X.ToString(CultureInfo.InvariantCulture) + "," + point.Y.ToString(CultureInfo.InvariantCulture));
                    }
                    line.InnerText = string.Join(" ", points.ToArray());
                }
            }
        }

        /// <summary>
        /// Only the path is stored. The video file stays outside the document.
        /// </summary>
        public void VideoDataToXML(XmlDocument document)
        {
            XmlElement data = AddBlock(document, "Videos");
            foreach (ZALNERO.VO.Data.VideoData video in All(VideoDataLeft, VideoDataRight))
            {
                AddItem(data, "Video", video).SetAttribute("Path", video.Video);
            }
        }

        /// <summary>
        /// Adds the stored images to the set; they are read-only.
        /// </summary>
        public void ImageDataFromXML(XmlElement data)
        {
            // Each item needs a Picture element, and Angle, Color and Width must be
            // invariant-culture integers. Otherwise reading throws, and the images read before it
            // stay added.
            foreach (XmlElement item in data.SelectNodes("Image"))
            {
                Image picture;
                using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(item["Picture"].InnerText)))
                {
                    // Copied into a new Bitmap so the image does not depend on the stream disposed
                    // below.
                    picture = new Bitmap(Image.FromStream(stream));
                }
                ZALNERO.VO.Data.ImageData image = new ZALNERO.VO.Data.ImageData(ReadEarside(item), picture);
                ReadItem(item, image);
                image.Angle = int.Parse(item.GetAttribute("Angle"), CultureInfo.InvariantCulture);
                foreach (XmlElement line in item.SelectNodes("Stroke"))
                {
                    FreeStroke stroke = new FreeStroke(Color.FromArgb(int.Parse(line.GetAttribute("Color"), CultureInfo.InvariantCulture)),
                        int.Parse(line.GetAttribute("Width"), CultureInfo.InvariantCulture));
                    // Empty entries are dropped, so doubled or trailing spaces are harmless. An
                    // empty stroke text gives a stroke without points.
                    foreach (string point in line.InnerText.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] xy = point.Split(',');
                        stroke.Add(new Point(int.Parse(xy[0], CultureInfo.InvariantCulture), int.Parse(xy[1], CultureInfo.InvariantCulture)));
                    }
                    // FreeStroke stays null for an image without strokes, which matches how
                    // ImageDataToXML skips it.
                    if (image.FreeStroke == null)
                    {
                        image.FreeStroke = new FreeStrokeData();
                    }
                    image.FreeStroke.Add(stroke);
                }
                // Items read back are read-only. Any side other than Right goes to the left list.
                image.ReadOnly = true;
                (image.Earside == EarSide.Right ? ImageDataRight : ImageDataLeft).Add(image);
            }
        }

        public void VideoDataFromXML(XmlElement data)
        {
            foreach (XmlElement item in data.SelectNodes("Video"))
            {
                ZALNERO.VO.Data.VideoData video = new ZALNERO.VO.Data.VideoData(ReadEarside(item), item.GetAttribute("Path"));
                ReadItem(item, video);
                (video.Earside == EarSide.Right ? VideoDataRight : VideoDataLeft).Add(video);
            }
        }

        /// <summary>
        /// Yields the left items, then the right ones. The lists are read lazily, so they must not
        /// change while the result is enumerated.
        /// </summary>
        private static IEnumerable<T> All<T>(List<T> left, List<T> right)
        {
            foreach (T item in left)
            {
                yield return item;
            }
            foreach (T item in right)
            {
                yield return item;
            }
        }

        /// <summary>
        /// Needs a document element. Items are added to the single Data child, which is what is
        /// returned.
        /// </summary>
        private static XmlElement AddBlock(XmlDocument document, string name)
        {
            XmlElement block = (XmlElement)document.DocumentElement.AppendChild(document.CreateElement(name));
            return (XmlElement)block.AppendChild(document.CreateElement("Data"));
        }

        private static XmlElement AddItem(XmlElement data, string name, TestData testData)
        {
            XmlElement item = (XmlElement)data.AppendChild(data.OwnerDocument.CreateElement(name));
            item.SetAttribute("Earside", testData.Earside.ToString());
            // The round-trip format "o" keeps the DateTimeKind, which ReadItem restores with
            // RoundtripKind.
            item.SetAttribute("Created", testData.CreatedDateTime.ToString("o", CultureInfo.InvariantCulture));
            item.SetAttribute("Comment", testData.Comment);
            return item;
        }

        private static EarSide ReadEarside(XmlElement item)
        {
            // The side is stored by member name, and this Enum.Parse overload is case-sensitive.
            // Renaming an EarSide member stops stored items from being read.
            return (EarSide)Enum.Parse(typeof(EarSide), item.GetAttribute("Earside"));
        }

        private static void ReadItem(XmlElement item, TestData testData)
        {
            testData.CreatedDateTime = DateTime.Parse(item.GetAttribute("Created"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            testData.Comment = item.GetAttribute("Comment");
        }
    }
}
