// Written from its callers (SshMacCodec, kudfu, fipqp and the hash/MAC classes that implement it).
using System;

namespace przdo
{
    /// <summary>
    /// A hash or MAC computed in steps: gimdd resets, cltej adds data, vgfke returns the digest.
    /// </summary>
    public interface lhecm : IDisposable
    {
        /// <summary>
        /// Size of the digest in bits.
        /// </summary>
        int HashSize { get; }

        void cltej(byte[] data, int offset, int count);

        byte[] vgfke();

        void gimdd();
    }
}
