using System.Collections.Generic;

namespace ZenveNo.Data.DataConverter
{
    /// <summary>
    /// One tympanogram: ear (0 left, 1 right), probe tone in Hz, ear canal volume, peak
    /// compliance and pressure, gradient, and the pressure/compliance curve. Volumes and
    /// compliances are held in mm3 (thousandths of a ml), pressures in daPa.
    /// </summary>
    public class TympData
    {
        public int Ear;
        public int ProbeToneFrequency;
        public int Volume;
        public int Compliance;
        public int Pressure;
        public int Gradient;
        /// <summary> Unit of Gradient, an eGradientType value. </summary>
        public int GradientUnit;
        public List<TympPoint> TympPoints;

        public TympData()
        {
            TympPoints = new List<TympPoint>();
        }
    }
}
