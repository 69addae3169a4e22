using ZenveNo.XmlTools;

namespace ZenveNo.Data.DataConverter {
	/// <summary>
	/// A single ETF2 point
	/// </summary>
	public class Etf2Point {
		public int Time;
		public int Pressure;

		/// <summary>
		/// The constructor takes pressure first and time second, the reverse of the field order.
		/// </summary>
		public Etf2Point(int pressure, int time) {
			Time = time;
			Pressure = pressure;
		}
	}
}
