/*
 * Read modes: Blocking (0, the default), NonBlocking or Buffered.
 */
namespace snsrg
{
internal enum ReadMode
{
Blocking = 0,

NonBlocking,

Buffered,
}
}
