/*
 * Delegate that takes a username and a password string and asynchronously returns a bool.
 */
using global::System.Threading.Tasks;

namespace qkgxu;

internal delegate Task<bool> jjvej(string username, string password);
