// Stand-in for the database shell's session row (ZenveNo.MIA.ISession): one session of a client,
// loaded and saved by its Id; List and GetTestList return raw rows (see DataExtractor).
namespace ZenveNo.MIA
{
    public interface ISession
    {
        int Id { get; set; }

        string CreateDate { get; set; }

        string UpdateDate { get; set; }

        int ExaminerId { get; set; }

        string SessionName { get; set; }

        string SessionSettings { get; set; }

        string SessionDescription { get; set; }

        int HardwareId { get; set; }

        int HardwareGroupId { get; set; }

        int SessionGroupId { get; set; }

        void Load();

        void Save();

        void SaveNew();

        void Delete();

        object List();

        object GetTestList();
    }
}
