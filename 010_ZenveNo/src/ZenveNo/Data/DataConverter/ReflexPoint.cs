/*
 * Holds one reflex sample as a compliance value and a time, both integers set by the constructor
 * and changeable through the properties.
 */
namespace ZenveNo.Data.DataConverter
{
    public class ReflexPoint
    {
        private int compliance;
        private int time;

        public int Compliance
        {
            get { return compliance; }
            set { compliance = value; }
        }
        public int Time
        {
            get { return time; }
            set { time = value; }
        }

        public ReflexPoint(int com, int tim)
        {
            compliance = com;
            time = tim;
        }
    }
}
