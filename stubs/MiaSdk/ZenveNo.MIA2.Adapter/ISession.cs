// Stand-in for the newer shell's session contract (ZenveNo.MIA2.Adapter.ISession): a session of a
// client; SaveNew files it under the client given.
namespace ZenveNo.MIA2.Adapter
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

        /// <summary>
        /// The name of the software that recorded the session.
        /// </summary>
        string RecordingSoftware { get; }

        void Load();

        void Save();

        void SaveNew(int clientId);

        void Delete();

        int[] List();

        int[] GetTestList();
    }
}
