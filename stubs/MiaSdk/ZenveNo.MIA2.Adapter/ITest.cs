// Stand-in for the newer shell's test contract (ZenveNo.MIA2.Adapter.ITest): a test of a session.
namespace ZenveNo.MIA2.Adapter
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

        int[] List();
    }
}
