// Stand-in for the database shell's hardware group row (the object IMia.GetHardwareGroupObject
// returns): the recording software; Load finds the row by Id, or by GroupName when Id is 0.
namespace ZenveNo.MIA
{
    public interface IHardwareGroup
    {
        int Id { get; set; }

        string GroupName { get; set; }

        void Load();
    }
}
