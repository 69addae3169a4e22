/*
 * An axis label whose text is fixed at construction; the value still places it, and Bounds
 * measures this text.
 */
namespace CustomAxisLabels
{
	using Microsoft.DirectX;
    using ZenveNo.MelleFen;
    using ZenveNo.GeneralSuiteAndModuleInterface;
    using AxisLabels;
	
    internal class CustomAxisLabel : AxisLabel
    {
        private string text;

        public CustomAxisLabel(Axis axis, double value, string text) : base(axis, value)
		{
				this.text = text;
        }
        public override string Text()
        {
            return text;
        }
    }
}
