/*
 * A filter that decides whether a client connection is allowed.
 */
namespace zalbenor;

public interface IConnectionFilter
{
    bool IsAllowed(ClientConnection connection);
}
