using System.Drawing;
using Xunit;
using ZALNERO.VO.Common;

namespace Suite.Tests
{
    public class VOCommonTests
    {
        // The angle runs clockwise from straight above the centre, 0 to 360; a point on an axis
        // is nudged off it, so the four axis points come out within a hair of the quarter turns.
        [Fact]
        public void CalculateAlphaTurnsClockwiseFromTheTopAroundTheCentre()
        {
            var size = new Size(100, 100);

            Assert.Equal(0, Alpha.CalculateAlpha(size, new Point(50, 0)), 1);
            Assert.Equal(90, Alpha.CalculateAlpha(size, new Point(100, 50)), 1);
            Assert.Equal(180, Alpha.CalculateAlpha(size, new Point(50, 100)), 1);
            Assert.Equal(270, Alpha.CalculateAlpha(size, new Point(0, 50)), 1);
            Assert.Equal(45, Alpha.CalculateAlpha(size, new Point(100, 0)), 1);
        }
    }
}
