// Stand-in for the database shell's test row (ZenveNo.MIA.ITest): one test of a session, loaded and
// saved by its Id; List returns raw rows (see DataExtractor).
namespace ZenveNo.MIA
{
    public interface ITest
    {
        int Id { get; set; }

        int SessionId { get; set; }

        byte[] TestData { get; set; }

        string TestSettings { get; set; }

        string TestName { get; set; }

        void Load();

        void Save();

        void SaveNew();

        void Delete();

        object List();
    }
}
