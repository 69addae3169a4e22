// Stand-in for the database shell's database (ZenveNo.MIA.IMia): the examiner logged in, the
// factories of its row objects, and the notice that a module's session is done.
namespace ZenveNo.MIA
{
    public interface IMia
    {
        int CurrentExaminerId { get; }

        /// <summary>
        /// Each factory property returns a new, empty row object.
        /// </summary>
        ISession GetSessionObject { get; }

        IClient GetClientObject { get; }

        ISessionGroup GetSessionGroupObject { get; }

        IHardwareGroup GetHardwareGroupObject { get; }

        IHardware GetHardwareObject { get; }

        /// <summary>
        /// Told when a module closes, so the shell can finish the session it opened.
        /// </summary>
        void SessionFinalized();
    }
}
