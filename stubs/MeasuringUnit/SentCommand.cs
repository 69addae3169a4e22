// Stand-in for the measuring unit (see MeasuringUnitLink): one command as the unit received it.
using ZenveNo.StandardCommunication;

namespace MeasuringUnit
{
    public class SentCommand
    {
        public SentCommand(ushort code, Parameters parameters, byte[] data)
        {
            Code = code;
            Parameters = parameters;
            Data = data;
        }

        public ushort Code { get; private set; }

        /// <summary>
        /// The parameter block as sent, read from the start.
        /// </summary>
        public Parameters Parameters { get; private set; }

        /// <summary>
        /// Bulk data sent with the command, or null.
        /// </summary>
        public byte[] Data { get; private set; }

        /// <summary>
        /// The 16-bit values of the block (as CommandSender.SendValues writes them).
        /// </summary>
        public short[] Values16(int count)
        {
            Parameters p = Parameters;
            p.ResetPosition();
            short[] values = new short[count];
            for (int i = 0; i < count; i++)
                values[i] = p.ReadInt16();
            return values;
        }
    }
}
