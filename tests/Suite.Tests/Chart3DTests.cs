using ScaleTransforms;
using Xunit;

namespace Suite.Tests
{
    /// <summary>
    /// Part 035's 3D chart can't run under Mono (WPF); its axis scaler can: an axis maps its range
    /// onto the unit cube's edge [-0.5, 0.5] (as Axis.UpdateScale sets it), straight or by decades,
    /// and Inverse maps back.
    /// </summary>
    public class Chart3DTests
    {
        private static AxisScaler NewAxisScale(ScaleKind kind, double min, double max)
        {
            AxisScaler scaler = new AxisScaler();
            scaler.SetKind(kind);
            scaler.SetRange(min, max, 1.0, -0.5);
            return scaler;
        }

        [Fact]
        public void LinearAxisMapsItsRangeOntoTheCubeEdge()
        {
            AxisScaler scaler = NewAxisScale(ScaleKind.Linear, 10, 20);

            Assert.Equal(-0.5, scaler.Transform(10), 9);
            Assert.Equal(0.0, scaler.Transform(15), 9);
            Assert.Equal(0.5, scaler.Transform(20), 9);
            Assert.Equal(17.5, scaler.Inverse(scaler.Transform(17.5)), 9);
        }

        [Fact]
        public void LogarithmicAxisGivesEachDecadeTheSameLength()
        {
            AxisScaler scaler = NewAxisScale(ScaleKind.Logarithmic, 1, 1000);

            Assert.Equal(-0.5, scaler.Transform(1), 9);
            Assert.Equal(-0.5 + 1.0 / 3, scaler.Transform(10), 9);
            Assert.Equal(-0.5 + 2.0 / 3, scaler.Transform(100), 9);
            Assert.Equal(0.5, scaler.Transform(1000), 9);
            Assert.Equal(50.0, scaler.Inverse(scaler.Transform(50)), 9);
            // No logarithm below zero: a negative value has no place on the axis.
            Assert.True(double.IsNaN(scaler.Transform(-1)));
        }
    }
}
