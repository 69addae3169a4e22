/*
 * Implements the test logic for VO images and videos: it files new captures into the right-ear or
 * left-ear lists of the current data set, deletes entries, and writes the selected image to disk.
 * Every method that changes the data set then raises TestSetChangedEvent through
 * NotifyTestsetChanged. Export goes through ImageToolEx, built from MainLogic's protocol, to
 * combine the selected ImageData into one image, and the file format is taken from the path's
 * extension.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using ZALNERO.VO.Data;
using ZALNERO.VO.Common;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.VO.Logic
{
    public class VOLogic : TestLogic
    {
        #region Constructors

        public VOLogic()
        {
        }

        public VOLogic(TestDataSet dataset) : base(dataset)
        {
        }

        #endregion

        #region VOLogic methods implementation

        public override bool RequestDeactivate()
        {
            // The running state starts as NotAvailable, so deactivation is allowed until something
            // sets RunningState to another value.
            return this.RunningState == TestRunningState.NotAvailable;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// SessionLogic.AllowedToCapture reads this to decide whether the per-ear image limit
        /// applies.
        /// </summary>
        protected CaptureType captureType;
		
		public CaptureType CaptureType
        {
            get { return this.captureType; }
            set { this.captureType = value; }
        }

        /// <summary>
        /// Callers set this, and ExportImageToFile and IsImageSelected act only when it holds data
        /// of type Image.
        /// </summary>
        protected TestData currentSelected;

        public TestData SelectedData
        {
            get { return currentSelected; }
            set { currentSelected = value; }
        }

        #endregion

        #region Public properties

        public override TestType TestType
        {
            get { return TestType.VOimages; }
        }

        public override Boolean HasValidLicense
        {
            get { return true; }
        }

        #endregion


        #region Public methods

        /// <summary>
        /// Returns false when no image is selected, when any step throws, or when the file is
        /// absent after saving. It returns true only if the file exists at the end.
        /// </summary>
        public override bool ExportImageToFile(String pathAndFile)
        {
            if (SelectedData == null || SelectedData.Type != DataType.Image)
                return false;
            try
            {
                ImageFormat format = getImageFormatByExtension(pathAndFile);
                ImageToolEx combiner = new ImageToolEx(MainLogic.Instance.Protocol);
                System.Drawing.Image temp = combiner.Combine(SelectedData as ZALNERO.VO.Data.ImageData);
                temp.Save(pathAndFile, format);
                temp.Dispose();
                temp = null;
            }
            catch (Exception)
            {
                return false;
            }
            // The result rests on the file being on disk afterwards, not only on Save returning.
            if (File.Exists(pathAndFile))
                return true;
            else return false;
        }

        private ImageFormat getImageFormatByExtension(string path)
        {
            // Lower-casing makes the match case-insensitive, so "scan.PNG" gives Png. Unknown
            // extensions such as ".gif", or a path with no extension, fall back to Bmp.
            string extension = Path.GetExtension(path).ToLower();
            ImageFormat format = ImageFormat.Bmp;
            switch (extension)
            {
                case ".jpg":
                case ".jpeg":
                    format = ImageFormat.Jpeg;
                    break;
                case ".tiff":
                case ".tif":
                    format = ImageFormat.Tiff;
                    break;
                case ".png":
                    format = ImageFormat.Png;
                    break;
                case ".bmp":
                default:
                    format = ImageFormat.Bmp;
                    break;
            }
            return format;
        }

        public override bool IsImageSelected()
        {
            if (SelectedData != null && SelectedData.Type == DataType.Image)
                return true;
            return false;
        }
        #endregion

        #region Methods for save Data
        /// <summary>
        /// Salva una imagen asociada al oído pasado al método y la añade a la estructura de datos
        /// </summary>
        public void SaveImage(EarSide earSide, System.Drawing.Image image)
        {
            ImageData image_data_tmp = new ImageData(earSide, image);

            // The item is stamped with local time at the moment of saving.
            image_data_tmp.CreatedDateTime = DateTime.Now;

            // An ear side that is neither Right nor Left still creates the item but adds it to
            // neither list, and the change event is still raised.
            if (earSide == EarSide.Right)
            {
                this.testDataset.ImageDataRight.Add(image_data_tmp);
            }
            else if (earSide == EarSide.Left)
            {
                this.testDataset.ImageDataLeft.Add(image_data_tmp);
            }

            this.NotifyTestsetChanged();
        }

        /// <summary>
        /// Elimina o borra el objeto pasado del conjunto de verdad de la estructura de datos
        /// </summary>
        public void Delete(TestData testData)
        {
            // TestDataSet.Delete does the removal itself, and the event is raised after that call
            // in every case.
            this.testDataset.Delete(testData);
            this.NotifyTestsetChanged();
        }
        #endregion



        /// <summary>
        /// Salva un vídeo asociado al oído pasado al método y lo añade a la estructura de datos
        /// </summary>
        public void SaveVideo(EarSide earSide, String filename)
        {
            // Only the given file name is handed to VideoData, and the same ear-side routing as in
            // SaveImage applies, using the video lists.
            VideoData video_data_tmp = new VideoData(earSide, filename);

            video_data_tmp.CreatedDateTime = DateTime.Now;

            if (earSide == EarSide.Right)
            {
                this.testDataset.VideoDataRight.Add(video_data_tmp);
            }
            else if (earSide == EarSide.Left)
            {
                this.testDataset.VideoDataLeft.Add(video_data_tmp);
            }

            this.NotifyTestsetChanged();
        }

    }
}
