/*
 * Adds write operations (add, remove, update) to the read-only user repository.
 */
namespace zalbenor;

public interface IUserManager : IUserRepository
{
    void Add(UserAccount user);
    bool Remove(string username);
    void Update(UserAccount user);
}
