/*
 * Two abstract bases for an SSH session. hxbju turns the SshParameters returned by the abstract
 * sreux() into algorithm lists and per-algorithm settings, calling sreux() again on every call
 * instead of keeping the result, and maps key exchange names to hash algorithms with a fixed
 * table. hfpgn is a base for authentication methods: it defines the four method-name strings,
 * leaves request handling to subclasses, and disposes at most once through a thread-safe counter,
 * with a debug-only guard against use after disposal.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using uasit = System.Threading.Tasks.Task;

namespace idwzl
{
    internal abstract class hxbju : erkss
    {
        protected abstract Rebex.Net.SshParameters sreux();

        public abstract string[] dlryi(string name);

        public bool qagrq
        {
            get
            {
                return sreux().UseStrictKeyExchange;
            }
        }

        public virtual string[] mgnlr()
        {
            Rebex.Net.SshParameters parameters = sreux();
            // Passes Any for both host key arguments and 4096 as the size argument, then copies
            // the result into a new array with ToArray.
            return parameters.ozjpa(Rebex.Net.SshHostKeyAlgorithm.Any, Rebex.Net.SshHostKeyAlgorithm.Any, 4096).ToArray();
        }

        /// <summary>
        /// Throws NotSupportedException unless a subclass overrides it.
        /// </summary>
        public virtual pavfb ffemw(string name)
        {
            throw new NotSupportedException();
        }

        public string[] oqlxv(string name)
        {
            Rebex.Net.SshParameters parameters = sreux();
            return parameters.tyglr(name);
        }

        public rfxep nwklf(string name, bool flag)
        {
            // A null name yields null instead of an rfxep, so callers must handle a missing
            // algorithm.
            if (name == null)
            {
                return null;
            }

            Rebex.Net.SshParameters parameters = sreux();
            return new rfxep(name, flag, parameters);
        }

        public string[] ncyjk(string name)
        {
            Rebex.Net.SshParameters parameters = sreux();
            return parameters.ljwqr(name);
        }

        public awdhv jzdeu(string name)
        {
            return awdhv.zpxmj(name);
        }

        public Rebex.Security.Cryptography.HashingAlgorithm iwkyh(string keyExchangeAlgorithm)
        {
            Rebex.Security.Cryptography.HashingAlgorithmId id;
            switch (keyExchangeAlgorithm)
            {
                case "diffie-hellman-group1-sha1":
                case "diffie-hellman-group14-sha1":
                case "diffie-hellman-group-exchange-sha1":
                    id = Rebex.Security.Cryptography.HashingAlgorithmId.SHA1;
                    break;

                case "ecdh-sha2-nistp256":
                case "ecdh-sha2-1.3.132.0.10":
                case "curve25519-sha256":
                case "curve25519-sha256@libssh.org":
                case "diffie-hellman-group-exchange-sha256":
                case "diffie-hellman-group14-sha256":
                    id = Rebex.Security.Cryptography.HashingAlgorithmId.SHA256;
                    break;

                case "ecdh-sha2-nistp384":
                    id = Rebex.Security.Cryptography.HashingAlgorithmId.SHA384;
                    break;

                case "ecdh-sha2-nistp521":
                case "diffie-hellman-group15-sha512":
                case "diffie-hellman-group16-sha512":
                case "diffie-hellman-group17-sha512":
                case "diffie-hellman-group18-sha512":
                    id = Rebex.Security.Cryptography.HashingAlgorithmId.SHA512;
                    break;

                default:
                    return null;
            }

            return new Rebex.Security.Cryptography.HashingAlgorithm(id);
        }

        public string[] bidyx()
        {
            Rebex.Net.SshParameters parameters = sreux();
            List<string> list = new List<string>();
            // "none" is always offered and always first. "zlib" follows only when Compression is
            // enabled, so the list has one or two entries.
            list.Add("none");

            if (parameters.Compression)
            {
                list.Add("zlib");
            }

            return list.ToArray();
        }

        public int? gbgkr(string algorithm)
        {
            // Only "zlib" has a level; "none" or any other name returns null, so a null result
            // means no level applies.
            if (algorithm != "zlib")
            {
                return null;
            }

            Rebex.Net.SshParameters parameters = sreux();
            return parameters.CompressionLevel;
        }

        public string[] xcdgm()
        {
            Rebex.Net.SshParameters parameters = sreux();
            return parameters.owfoa();
        }

        /// <summary>
        /// Like ffemw and vgozj, this fails with NotSupportedException until a subclass overrides
        /// it.
        /// </summary>
        public virtual bool nboik(int size, out Rebex.Security.Cryptography.DiffieHellmanParameters parameters)
        {
            throw new NotSupportedException();
        }

        public virtual int[] vgozj()
        {
            throw new NotSupportedException();
        }
    }

    internal abstract class hfpgn : dfofa
    {
        public const string wyubf = "none";
        public const string vyaqp = "keyboard-interactive";
        public const string hjzlg = "password";
        public const string cdxcq = "publickey";

        private const int NotDisposed = 0;
        private const int Disposed = 1;

        /// <summary>
        /// Counts calls to fjvuz; any value of 1 or more means disposal has started.
        /// </summary>
        private int disposeCount;

        public abstract System.Threading.Tasks.Task<bool> hhtck(vrked request, hhquf context);

        public abstract scatu jektc();

        public virtual uasit msrvz()
        {
            return uasit.CompletedTask;
        }

        public virtual string xgpbf
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Interlocked.Increment lets only the first call run hslke. Any later or concurrent call
        /// returns at once, even while the first is still awaiting. If hslke throws,
        /// GC.SuppressFinalize is skipped, and a retry will not run hslke again.
        /// </summary>
        public async uasit fjvuz()
        {
            if (Interlocked.Increment(ref disposeCount) != 1)
            {
                return;
            }

            await hslke().ConfigureAwait(false);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Subclasses put their asynchronous cleanup here; fjvuz calls it at most once.
        /// </summary>
        protected virtual uasit hslke()
        {
            return uasit.CompletedTask;
        }

        /// <summary>
        /// Because of Conditional("DEBUG"), calls to this check are dropped from code compiled
        /// without DEBUG, so those builds get no disposal check.
        /// </summary>
        [Conditional("DEBUG")]
        protected void qqdfp()
        {
            if (disposeCount >= 1)
            {
                throw new ObjectDisposedException("Authentication");
            }
        }
    }
}
