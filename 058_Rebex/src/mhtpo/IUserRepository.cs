/*
 * Declares read access to users: lookup by name through the indexer or TryGet, plus listing,
 * counting and existence checks.
 */
namespace mhtpo {
    public interface IUserRepository {
        eaoeg this[string username] { get; }
        System.Collections.Generic.IReadOnlyCollection<eaoeg> GetAll();
        int Count();
        bool TryGet(string userName, out eaoeg user);
        bool Exists(string userName);
    }
}
