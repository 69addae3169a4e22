/*
 * Holds one point as a pressure and compliance pair; the constructor takes pressure first, then
 * compliance.
 */
namespace ZenveNo.Data.DataConverter
{
    using System.Runtime.CompilerServices;

    public class TympPoint
    {
        public double Compliance;
        public double Pressure;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TympPoint(double pressure, double com)
        {
            this.Compliance = com;
            this.Pressure = pressure;
        }
    }
}
