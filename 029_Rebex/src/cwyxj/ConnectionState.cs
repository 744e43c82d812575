/*
 * Connection lifecycle states, numbered 0 to 3 from None to Closed.
 */
namespace cwyxj
{
    public enum ConnectionState
  {
    None,
    Connecting,
    Connected,
    Closed,
  }
}
