using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace xaaom
{
    // Implementation of GCM authenticated encryption using the .NET AesGcm class available in .NET Core 3.0 and newer.
    internal partial class znqru : lbjmr
    {
        /// <summary>
        /// Returns null instead of throwing when the platform lacks AES-GCM, so callers must check
        /// for null. Any exception from the probe counts as unsupported. A 16-byte key is a valid
        /// AES-128 length, so a failure points to the platform.
        /// </summary>
        public static lbjmr nsbcm()
        {
            try
            {
                // AesGcm class is not always available.
                // Detect its existence in a controlled manner - trying to create it.
                using var aesGcm = new AesGcm(new byte[16]);
            }
            catch (Exception)
            {
                return null; // not supported on this system
            }

            return new znqru();
        }

        bulgo lbjmr.rnllu(byte[] p0, vvvrn p1)
        {
            // Decryption direction: the final constructor argument is true only for encryption.
            return new erxmo(p0, p1, false);
        }

        vhcfk lbjmr.tukzc(byte[] p0, vvvrn p1)
        {
            return new erxmo(p0, p1, true);
        }

        public pbwyn mabig(byte[] p0, vvvrn p1)
        {
            return new erxmo(p0, p1, true);
        }

        public nucny srwny(byte[] p0, vvvrn p1)
        {
            return new erxmo(p0, p1, false);
        }

        public partial class erxmo : vhcfk, atarx, IDisposable, bulgo, pbwyn, nucny
        {
            private const int SizeLimit = 16640;

            private readonly AesGcm _aesGcm;
            private readonly bool _encrypt;
            private readonly int _tagSize;

            private pwmph<byte> _tag;
            private pwmph<byte> _associatedData;
            private pwmph<byte> _nonce;
            private bool _disposed;

            public erxmo(byte[] p0, vvvrn p1, bool p2)
            {
                _tagSize = p1.aezia;
                oyfdy.qpimz(_tagSize, "parameters");

                // AES has a fixed 16-byte block, so other block sizes are rejected. This check
                // runs before the AesGcm instance is created, so a rejected size leaves no
                // instance to dispose.
                if (p1.bbxkk != 16)
                {
                    throw caavl.tomrt("parameters", p1.bbxkk, "Unsupported block size.");
                }

                _aesGcm = new AesGcm(p0);
                _encrypt = p2;

                // Sized to the tag length so hdqtw can copy into it and vsvho reports that length.
                _tag = new byte[_tagSize];
                _disposed = false;
            }

            #region IDisposable

            public void Dispose()
            {
                // Repeated Dispose calls are no-ops.
                if (_disposed)
                {
                    return;
                }

                _aesGcm.Dispose();

                _disposed = true;
            }

            #endregion

            public int InputBlockSize
            {
                get
                {
                    EnsureNotDisposed();
                    return 16;
                }
            }

            public void fusek(byte[] p0)
            {
                EnsureNotDisposed();
                _associatedData = p0;
            }

            public void hdqtw(byte[] p0, int p1, int p2)
            {
                EnsureNotDisposed();
                // The tag must match the configured size exactly. A shorter or longer tag is
                // rejected before copying.
                if (p2 != _tagSize)
                {
                    throw new InvalidOperationException("Invalid authentication tag size.");
                }
                Array.Copy(p0, p1, _tag.cmhcv, 0, p2);
            }

            public int vsvho(byte[] p0, int p1)
            {
                EnsureNotDisposed();
                _tag.xcxdc(pgphg.adtij<byte>(p0, p1));
                return _tag.jpnxx;
            }

            public void nvdgc(byte[] p0)
            {
                EnsureNotDisposed();
                if (p0.Length != 12)
                {
                    throw new ArgumentException("IV must be exactly 12 bytes long.", "rgbIV");
                }

                _nonce = p0;
            }

            public int mhlon(pwmph<byte> p0, pwmph<byte> p1, pwmph<byte> p2, pwmph<byte> p3, pwmph<byte> p4)
            {
                return Process(p0, p1, p2, p3, p4);
            }

            public int qgfco(pwmph<byte> p0, pwmph<byte> p1, pwmph<byte> p2, pwmph<byte> p3, pwmph<byte> p4)
            {
                return Process(p0, p1, p2, p3, p4);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private int Process(pwmph<byte> input, pwmph<byte> output, pwmph<byte> nonce, pwmph<byte> tag, pwmph<byte> associatedData)
            {
                EnsureNotDisposed();

                // Each call replaces the nonce, tag and associated data set through nvdgc, hdqtw
                // and fusek with the arguments given here.
                _nonce = nonce;
                _tag = tag;
                _associatedData = associatedData;

                var result = uhdmw(input.cmhcv, input.ypqnz, input.jpnxx, output.cmhcv, output.ypqnz);

                return result;
            }

            private void EnsureNotDisposed()
            {
                if (_disposed)
                {
                    throw new ObjectDisposedException(GetType().FullName);
                }
            }
        }
    }
}
