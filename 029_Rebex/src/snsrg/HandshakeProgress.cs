/*
 * Handshake progress: NotStarted (0), InProgress (1), Completed (2).
 */
namespace snsrg
{
internal enum HandshakeProgress
{
NotStarted = 0,

InProgress,

Completed
}
}
