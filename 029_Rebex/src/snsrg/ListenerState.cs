/*
 * Listener lifecycle states, from Stopped (0) through Failed (4).
 */
namespace snsrg
{
internal enum ListenerState
{
Stopped = 0,

Starting,

Listening,

Stopping,

Failed,
}
}
