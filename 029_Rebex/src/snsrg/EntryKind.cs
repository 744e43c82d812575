/*
 * Byte-sized entry kind: None (0), File (1) or Directory (2).
 */
namespace snsrg
{
using System.Net.Sockets;

internal enum EntryKind : byte
{
None = 0,

File,

Directory,
}
}
