/*
 * Declares storage for per-user login history: read one user's history, read all histories, or
 * update one through a function that maps the old history to the new.
 */
namespace mhtpo {
    public interface IUserLoginHistoryStore {
        Rebex.SftpServer.Users.UserLoginHistory Get(string userName);
        System.Collections.Generic.IReadOnlyCollection<Rebex.SftpServer.Users.UserLoginHistory> GetAll();
        Rebex.SftpServer.Users.UserLoginHistory Update(string userName, System.Func<Rebex.SftpServer.Users.UserLoginHistory, Rebex.SftpServer.Users.UserLoginHistory> update);
    }
}
