using System;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.VO.Data
{
    /// <summary>
    /// One capture of a session: an image or a video of one ear, with its time and comment.
    /// </summary>
    public abstract class TestData
    {
        public enum TypeTest
        {
            Image,
            Video
        }

        private string comment = string.Empty;

        protected TestData(EarSide earside, TypeTest type)
        {
            Earside = earside;
            Type = type.ToString();
            CreatedDateTime = DateTime.Now;
        }

        public event ChangedDelegate Changed;

        public EarSide Earside { get; private set; }

        /// <summary>
        /// "Image" or "Video" (TypeTest.ToString(), DataType, ImageData.ImageData_Type).
        /// </summary>
        public string Type { get; private set; }

        public DateTime CreatedDateTime { get; set; }

        public string Comment
        {
            get { return comment; }
            set { comment = value ?? string.Empty; }
        }

        protected void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this);
            }
        }
    }
}
