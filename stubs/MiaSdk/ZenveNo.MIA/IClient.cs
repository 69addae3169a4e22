// Stand-in for the database shell's client row (the object IMia.GetClientObject returns): a client
// loaded by its Id, with the session groups it holds.
namespace ZenveNo.MIA
{
    public interface IClient
    {
        int Id { get; set; }

        void Load();

        /// <summary>
        /// The id of the client's newest session group, or 0 when it has none.
        /// </summary>
        int GetLastSessionGroupId();

        void AddSessionGroup(int groupId, int examinerId);
    }
}
