namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// A battery simulator the unit can feed the hearing instrument from: its name, internal
    /// impedance (ohm) and voltage (V), and whether it is a built-in one or one the user made.
    /// </summary>
    public class BatterySimulatorType
    {
        public BatterySimulatorType(BatterySimulatorTypes type, string text, double voltage, double impedance)
        {
            Text = text;
            Impedance = impedance;
            Voltage = voltage;
            Type = type;
        }

        public string Text { get; set; }

        public double Impedance { get; set; }

        public double Voltage { get; set; }

        public BatterySimulatorTypes Type { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
