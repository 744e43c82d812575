/*
 * Declares an authorization check with an enabled switch and a decision per user and context.
 */
namespace mhtpo {
    public interface IAuthorizationChecker {
        bool IsEnabled { get; }
        bool IsAuthorized(eaoeg user, gfogw context);
    }
}
