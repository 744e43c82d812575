/*
 * Wait targets: None (0), Read (1) or Write (2).
 */
namespace snsrg
{
internal enum WaitKind
{
None = 0,

Read,

Write
}
}
