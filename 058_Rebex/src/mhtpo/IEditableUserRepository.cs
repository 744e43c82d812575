/*
 * Extends the read-only user repository with add, remove-by-name and update operations.
 */
namespace mhtpo {
    public interface IEditableUserRepository : IUserRepository {
        void Add(eaoeg user);
        bool Remove(string userName);
        void Update(eaoeg user);
    }
}
