// Stand-in for the database shell's hardware row (the object IMia.GetHardwareObject returns): an
// instrument; Load finds the row by InstrumentName.
namespace ZenveNo.MIA
{
    public interface IHardware
    {
        int Id { get; }

        string InstrumentName { get; set; }

        void Load();
    }
}
