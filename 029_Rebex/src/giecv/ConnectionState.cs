/*
 * Connection lifecycle states, moving from Idle through Connecting and Connected to Closed.
 */
namespace giecv
{
internal enum ConnectionState
{
   Idle = 0 ,
   Connecting = 1 ,
   Connected = 2 ,
   Closed = 3 ,
}
}
