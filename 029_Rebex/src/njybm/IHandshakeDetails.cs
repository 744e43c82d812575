/*
 * Read-only handshake properties extending aulbr; Extensions is a mutable List, so callers
 * receiving it can change its contents.
 */
namespace njybm {
    internal interface IHandshakeDetails : aulbr {
        sfzux Session { get; }
        ismdz Options { get; }
        qlcvd Cipher { get; }
        bool IsResumed { get; }
        uvyyl<byte> SessionId { get; }
        System.Collections.Generic.List<yozjs> Extensions { get; }

    }
}
