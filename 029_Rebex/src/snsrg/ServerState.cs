/*
 * Server lifecycle states numbered 0 to 5, with Stopped first and Disposed last.
 */
namespace snsrg
{
internal enum ServerState
{
Stopped,

Starting,

Running,

Stopping,

Faulted,

Disposed
}
}
