using System.Diagnostics;

namespace ZALNERO.VO.Common
{
    /// <summary>
    /// Times a piece of work (the thumbnail strip times its drawing with it).
    /// </summary>
    public class HiPerfTimer
    {
        private readonly Stopwatch stopwatch = new Stopwatch();

        public void Start()
        {
            stopwatch.Reset();
            stopwatch.Start();
        }

        public void Stop()
        {
            stopwatch.Stop();
        }
    }
}
