/*
 * Exposes a session's current state on demand through one query method.
 */
namespace DorviFen;

public interface ISessionHandler
{
    SessionState GetState();
}
