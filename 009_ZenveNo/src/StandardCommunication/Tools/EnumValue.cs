/*
 * Pairs a decimal value with a description string; both are set once in the constructor and then
 * only read.
 */
namespace ZenveNo.StandardCommunication.Tools
{
    public class EnumValue
    {
        decimal value;
        public decimal Value
        {
            get { return value; }
        }

        string discription;
        public string Discription
        {
            get { return discription; }
        }

        public EnumValue(decimal value, string discription)
        {
            this.value = value;
            this.discription = discription;
        }

        public override string ToString()
        {
            // The brackets wrap only the description, so a description of "Off" gives "[Off]" and
            // the numeric value never appears.
            return "[" + discription + "]";
        }
    }

}
