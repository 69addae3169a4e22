using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.VO.Data
{
    /// <summary>
    /// A recorded video: the path of its file.
    /// </summary>
    public class VideoData : TestData
    {
        public VideoData(EarSide earside, string video)
            : base(earside, TypeTest.Video)
        {
            Video = video;
        }

        public string Video { get; private set; }
    }
}
