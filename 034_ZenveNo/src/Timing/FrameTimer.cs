/*
 * Times repeated work with a stopwatch that Start and Stop resume and pause. It skips an initial
 * warm-up and counts completed samples so callers know when to report an average.
 */
namespace Timing {
    using System.Diagnostics;
    internal class FrameTimer
    {
        Stopwatch stopwatch;
        /// <summary>
        /// delayCount is the warm-up budget, sampleInterval is the number of samples between
        /// reports, and sampleCount counts samples since the last reset.
        /// </summary>
        int delayCount, sampleInterval, sampleCount;

        public FrameTimer()
        {
            stopwatch = new Stopwatch();
            delayCount = 20;
            sampleInterval = 100;
        }

        /// <param name="delay">延迟刷新的周期数</param>
        public FrameTimer(int delay, int displayfresh)
        {
            stopwatch = new Stopwatch();
            delayCount = 20;
            sampleInterval = 100;
            delayCount = delay;
            sampleInterval = displayfresh;
        }

        public void Start()
        {
            // During warm-up, Start and Stop each spend one unit, so a delay of 20 skips ten
            // Start/Stop pairs.
            if (delayCount <= 0)
            {
                stopwatch.Start();
            }
            else
                delayCount--;
        }

        public void Stop()
        {
            if (delayCount <= 0)
            {
                stopwatch.Stop();
                sampleCount++;
            }
            else
                delayCount--;
        }

        /// <summary>
        /// 总共消耗的时间（ms），在实行完Start()和Stop()之后才有效
        /// </summary>
        public double TotalMilliseconds()
        {
            return stopwatch.ElapsedMilliseconds;
        }

        /// <summary>
        /// 每一次函数的平均消耗
        /// </summary>
        public double AverageMilliseconds()
        {
            // Elapsed time accumulates across all samples. With no samples yet, this divides by
            // zero and yields NaN or infinity instead of throwing.
            return ((double)stopwatch.ElapsedMilliseconds)/sampleCount;
        }

        /// <summary>
        /// 判断计数是否达到刷新周期
        /// </summary>
        public bool ShouldReport()
        {
            if(sampleCount==0)
                return false;
            // With sampleInterval 100, this is true at samples 100, 200, 300 and so on.
            return sampleCount % sampleInterval == 0;
        }

        public void Sampling(bool fresh)
        {
            // Passing false clears the sample count but keeps the stopwatch's accumulated time.
            if (!fresh) sampleCount = 0;
        }

        public int SampleInterval()
        {
            return sampleInterval;
        }
    }
}
