/*
 * Three buffer modes; None is 0, so an unset field reads as None.
 */
namespace snsrg
{
internal enum BufferMode
{
None = 0,

Shared = 1,

Exclusive = 2
}
}
