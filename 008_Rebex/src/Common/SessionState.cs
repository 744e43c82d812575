/*
 * Connection lifecycle states, ordered from Closed through Authenticated with values 0 to 3.
 */
namespace Common {
  internal enum SessionState /* : int */ {
    Closed,
    Connecting,
    Connected,
    Authenticated
  }

}
