// Stand-in for the database shell's session group row (the object IMia.GetSessionGroupObject
// returns): the sessions of one visit; SaveNew sets the new row's Id.
namespace ZenveNo.MIA
{
    public interface ISessionGroup
    {
        int Id { get; set; }

        string CreateDate { get; set; }

        string UpdateDate { get; set; }

        string Description { get; set; }

        void Load();

        void SaveNew();
    }
}
