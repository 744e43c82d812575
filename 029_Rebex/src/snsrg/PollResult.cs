/*
 * Poll outcomes as power-of-two ints 1, 2 and 4, with None as 0.
 */
namespace snsrg
{
internal enum PollResult : int
{
None = 0,

Readable = 1,

Writable = 2,

Error = 4
}
}
