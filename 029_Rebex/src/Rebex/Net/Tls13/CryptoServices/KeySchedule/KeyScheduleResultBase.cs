/*
 * Abstract contract for a key schedule result. It gives read-only access to the active and
 * inactive AEAD encryptor and decryptor, the secrets, hash algorithm, cipher suite, record counter
 * and an optional next schedule. Implementations pair Dispose with EnableDispose, which returns
 * the instance whose Dispose actually releases resources. They also implement the two adoption
 * notices, which tell the schedule it no longer owns the active encryptor or decryptor.
 */
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Security.Cryptography;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.CryptoServices.KeySchedule
{
    internal abstract class KeyScheduleResultBase : System.IDisposable
    {
        public abstract Optional<TlsAeadEncryptor> Encryptor
        {
            get;
        }

        public abstract Optional<TlsAeadDecryptor> Decryptor
        {
            get;
        }

        public abstract Optional<TlsAeadEncryptor> InactiveEncryptor
        {
            get;
        }

        public abstract Optional<TlsAeadDecryptor> InactiveDecryptor
        {
            get;
        }

        public abstract bool HasEncryptor
        {
            get;
        }

        public abstract bool HasDecryptor
        {
            get;
        }

        public abstract KeyScheduleType Type
        {
            get;
        }

        public abstract HashingAlgorithmId HashingAlgorithmId
        {
            get;
        }

        public abstract StandardCipherSuite CipherSuite
        {
            get;
        }

        public abstract RecordCounter RecordCounter
        {
            get;
        }

        public abstract KeyScheduleSecrets Secrets
        {
            get;
        }

        public abstract EndPointRole EndPointRole
        {
            get;
        }

        public abstract Optional<KeyScheduleResultBase> NextKeySchedule
        {
            get;
        }

        public abstract void Dispose();

        public abstract KeyScheduleResultBase EnableDispose();

        /// <summary>
        /// Only derived classes can set this; the base class itself never changes it.
        /// </summary>
        public bool IsDisposed
        {
            get;
            protected set;
        }

        public abstract void NotifyDecryptorAdopted();

        public abstract void NotifyEncryptorAdopted();
    }
}
