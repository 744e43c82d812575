/*
 * Lists phases of a process, each stored in one byte: none, started, completed.
 */
namespace Rebex.Networking.Tls13
{
    internal enum TlsPhase : byte
    {
        None = 0,
        Started = 1,
        Completed = 2,
    }
}
