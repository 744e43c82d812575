/*
 * Channel request kinds whose values skip 3, so Signal is 5.
 */
namespace snsrg
{
internal enum ChannelRequestKind
{
None = 0,

Shell = 1,

Exec = 2,

Subsystem = 4,

Signal = 5,

ExitStatus = 6
}
}
