/*
 * Delegate that checks a username and password asynchronously and yields a boolean result.
 */
using Rebex.IO;

namespace giecv
{
internal delegate ywayb<bool> AuthenticationHandler(string username, string password);
}
