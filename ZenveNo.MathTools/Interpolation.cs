namespace ZenveNo.MathTools
{
    /// <summary>
    /// Interpolation through (x, y) points given in rising x order: the indexer gives y at x,
    /// on a natural cubic spline between the first and the last point and the end value outside
    /// them. A single point gives its value everywhere.
    /// </summary>
    public class Interpolation
    {
        public enum InterpolationTypes
        {
            Splines = 3
        }

        private readonly double[] xs;
        private readonly double[] ys;
        private readonly double[] secondDerivatives;

        public Interpolation(double[] x, double[] y, int type)
            : this(x, y, (InterpolationTypes)type)
        {
        }

        public Interpolation(double[] x, double[] y, InterpolationTypes type)
        {
            xs = x;
            ys = y;
            int n = x.Length;
            secondDerivatives = new double[n];
            if (n < 3)
            {
                return;
            }
            // Tridiagonal system of the natural spline (zero curvature at both ends).
            double[] u = new double[n];
            for (int i = 1; i < n - 1; i++)
            {
                double sig = (x[i] - x[i - 1]) / (x[i + 1] - x[i - 1]);
                double p = sig * secondDerivatives[i - 1] + 2.0;
                secondDerivatives[i] = (sig - 1.0) / p;
                double slope = (y[i + 1] - y[i]) / (x[i + 1] - x[i]) - (y[i] - y[i - 1]) / (x[i] - x[i - 1]);
                u[i] = (6.0 * slope / (x[i + 1] - x[i - 1]) - sig * u[i - 1]) / p;
            }
            for (int k = n - 2; k >= 0; k--)
            {
                secondDerivatives[k] = secondDerivatives[k] * secondDerivatives[k + 1] + u[k];
            }
        }

        public double this[double x]
        {
            get
            {
                int last = xs.Length - 1;
                if (x <= xs[0])
                {
                    return ys[0];
                }
                if (x >= xs[last])
                {
                    return ys[last];
                }
                int upper = 1;
                while (xs[upper] < x)
                {
                    upper++;
                }
                int lower = upper - 1;
                double h = xs[upper] - xs[lower];
                double a = (xs[upper] - x) / h;
                double b = (x - xs[lower]) / h;
                return a * ys[lower] + b * ys[upper]
                    + ((a * a * a - a) * secondDerivatives[lower] + (b * b * b - b) * secondDerivatives[upper]) * (h * h) / 6.0;
            }
        }
    }
}
