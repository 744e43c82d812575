/*
 * Wraps the platform AesGcm class behind this library's cipher interfaces. nsbcm probes whether
 * AesGcm can be constructed and returns either a new znqru or null, and each factory method then
 * builds an erxmo keyed with the caller's key. An erxmo holds the nonce, associated data and tag
 * as shared state, which the setter methods or Process fill in before uhdmw runs. Every public
 * member except Dispose checks the disposed flag first.
 */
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
        /// Constructs and at once disposes a throwaway AesGcm with a 16-byte key; any exception
        /// during that makes the method return null instead of an instance.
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

        /// <summary>
        /// These explicit implementations and the two public factories differ only in the flag
        /// passed: rnllu and srwny pass false, while tukzc and mabig pass true. Each call creates a
        /// separate erxmo with its own AesGcm.
        /// </summary>
        bulgo lbjmr.rnllu(byte[] key, vvvrn parameters)
        {
            return new erxmo(key, parameters, false);
        }

        vhcfk lbjmr.tukzc(byte[] key, vvvrn parameters)
        {
            return new erxmo(key, parameters, true);
        }

        public pbwyn mabig(byte[] key, vvvrn parameters)
        {
            return new erxmo(key, parameters, true);
        }

        public nucny srwny(byte[] key, vvvrn parameters)
        {
            return new erxmo(key, parameters, false);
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

            /// <summary>
            /// The tag size is read and passed to oyfdy.qpimz, and the block size must be exactly
            /// 16. Both checks run before AesGcm is created, so rejected parameters never allocate
            /// one. The tag buffer starts at the configured tag size.
            /// </summary>
            public erxmo(byte[] key, vvvrn parameters, bool encrypt)
            {
                _tagSize = parameters.aezia;
                oyfdy.qpimz(_tagSize, "parameters");

                if (parameters.bbxkk != 16)
                {
                    throw caavl.tomrt("parameters", parameters.bbxkk, "Unsupported block size.");
                }

                _aesGcm = new AesGcm(key);
                _encrypt = encrypt;

                _tag = new byte[_tagSize];
                _disposed = false;
            }

            #region IDisposable

            /// <summary>
            /// Repeated calls return early, so the AesGcm is disposed at most once.
            /// </summary>
            public void Dispose()
            {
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

            public void fusek(byte[] associatedData)
            {
                EnsureNotDisposed();
                _associatedData = associatedData;
            }

            /// <summary>
            /// The count must equal the configured tag size; for example, with a 16-byte tag a
            /// count of 12 throws. The bytes are copied into whatever buffer _tag currently holds,
            /// which after Process is the caller's tag.
            /// </summary>
            public void hdqtw(byte[] tag, int offset, int count)
            {
                EnsureNotDisposed();
                if (count != _tagSize)
                {
                    throw new InvalidOperationException("Invalid authentication tag size.");
                }
                Array.Copy(tag, offset, _tag.cmhcv, 0, count);
            }

            /// <summary>
            /// The returned count is _tag.jpnxx rather than _tagSize, so after Process it reflects
            /// the length of the tag passed there.
            /// </summary>
            public int vsvho(byte[] output, int offset)
            {
                EnsureNotDisposed();
                _tag.xcxdc(pgphg.adtij<byte>(output, offset));
                return _tag.jpnxx;
            }

            /// <summary>
            /// A 16-byte nonce, for example, throws ArgumentException with the parameter name
            /// "rgbIV".
            /// </summary>
            public void nvdgc(byte[] nonce)
            {
                EnsureNotDisposed();
                if (nonce.Length != 12)
                {
                    throw new ArgumentException("IV must be exactly 12 bytes long.", "rgbIV");
                }

                _nonce = nonce;
            }

            /// <summary>
            /// mhlon and qgfco pass identical arguments to Process, so on one instance they behave
            /// the same.
            /// </summary>
            public int mhlon(pwmph<byte> input, pwmph<byte> output, pwmph<byte> nonce, pwmph<byte> tag, pwmph<byte> associatedData)
            {
                return Process(input, output, nonce, tag, associatedData);
            }

            public int qgfco(pwmph<byte> input, pwmph<byte> output, pwmph<byte> nonce, pwmph<byte> tag, pwmph<byte> associatedData)
            {
                return Process(input, output, nonce, tag, associatedData);
            }

            /// <summary>
            /// Overwrites the nonce, tag and associated-data fields, replacing anything set through
            /// nvdgc, fusek or hdqtw. It then hands uhdmw the input array, offset and length and
            /// the output array and offset, and returns uhdmw's result.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private int Process(pwmph<byte> input, pwmph<byte> output, pwmph<byte> nonce, pwmph<byte> tag, pwmph<byte> associatedData)
            {
                EnsureNotDisposed();

                _nonce = nonce;
                _tag = tag;
                _associatedData = associatedData;

                var result = uhdmw(input.cmhcv, input.ypqnz, input.jpnxx, output.cmhcv, output.ypqnz);

                return result;
            }

            /// <summary>
            /// The exception carries the full name of the runtime type.
            /// </summary>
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
