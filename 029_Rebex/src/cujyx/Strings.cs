/*
 * Holds eight name lists (cipher, HMAC, compression, host key, key exchange, encryption, user
 * agent and key blob) and exposes each through a public read-only property. One constructor adopts
 * the caller's arrays by reference. The other copies each of the eight arrays of a cozug settings
 * object with Clone, so later edits to those arrays do not reach this instance. Two flags search
 * the cipher list for one specific name on every read.
 */
namespace cujyx
{
    using System;

    public class Strings
    {
        /// <summary>
        /// The getters hand out these same array objects, so a caller that writes into an element
        /// changes what this instance reports from then on.
        /// </summary>
        private string[] _supportedHmacAlgorithmsStorage;
        private string[] _supportedCompressionAlgorithmsStorage;
        private string[] _supportedHostKeyAlgorithmsStorage;
        private string[] _supportedKeyExchangeAlgorithmsStorage;
        private string[] _supportedEncryptionAlgorithmsStorage;
        private string[] _supportedUserAgentsStorage;
        private string[] _supportedKeyBlobAlgorithmsStorage;
        private string[] _supportedCipherAlgorithmsStorage;

        /// <summary>
        /// Arrays are stored without copying, so the caller and this instance share them and an
        /// element change by either side shows in both; each parameter goes to the field of
        /// matching name despite the differing order.
        /// </summary>
        internal Strings(
            string[] supportedCipherAlgorithms,
            string[] supportedKeyBlobAlgorithms,
            string[] supportedHostKeyAlgorithms,
            string[] supportedKeyExchangeAlgorithms,
            string[] supportedEncryptionAlgorithms,
            string[] supportedUserAgents,
            string[] supportedHmacAlgorithms,
            string[] supportedCompressionAlgorithms)
        {
            _supportedCipherAlgorithmsStorage = supportedCipherAlgorithms;
            _supportedCompressionAlgorithmsStorage = supportedCompressionAlgorithms;
            _supportedEncryptionAlgorithmsStorage = supportedEncryptionAlgorithms;
            _supportedHmacAlgorithmsStorage = supportedHmacAlgorithms;
            _supportedHostKeyAlgorithmsStorage = supportedHostKeyAlgorithms;
            _supportedKeyBlobAlgorithmsStorage = supportedKeyBlobAlgorithms;
            _supportedKeyExchangeAlgorithmsStorage = supportedKeyExchangeAlgorithms;
            _supportedUserAgentsStorage = supportedUserAgents;
        }

        /// <summary>
        /// Clone gives a shallow copy, and since strings are immutable each copy is independent of
        /// settings; a null array there throws NullReferenceException at this point.
        /// </summary>
        internal Strings(cozug settings)
        {
            _supportedHmacAlgorithmsStorage = (string[])settings.xvpgh.Clone();
            _supportedCompressionAlgorithmsStorage = (string[])settings.tzoea.Clone();
            _supportedHostKeyAlgorithmsStorage = (string[])settings.orgqc.Clone();
            _supportedKeyExchangeAlgorithmsStorage = (string[])settings.rokdi.Clone();
            _supportedCipherAlgorithmsStorage = (string[])settings.pwlbe.Clone();
            _supportedEncryptionAlgorithmsStorage = (string[])settings.sjvxl.Clone();
            _supportedUserAgentsStorage = (string[])settings.omlyr.Clone();
            _supportedKeyBlobAlgorithmsStorage = (string[])settings.xnmyl.Clone();
        }

        public string[] SupportedCipherAlgorithms
        {
            get { return _supportedCipherAlgorithmsStorage; }
            private set { _supportedCipherAlgorithmsStorage = value; }
        }

        public string[] SupportedHmacAlgorithms
        {
            get { return _supportedHmacAlgorithmsStorage; }
            private set { _supportedHmacAlgorithmsStorage = value; }
        }

        public string[] SupportedCompressionAlgorithms
        {
            get { return _supportedCompressionAlgorithmsStorage; }
            private set { _supportedCompressionAlgorithmsStorage = value; }
        }

        public string[] SupportedHostKeyAlgorithms
        {
            get { return _supportedHostKeyAlgorithmsStorage; }
            private set { _supportedHostKeyAlgorithmsStorage = value; }
        }

        public string[] SupportedKeyExchangeAlgorithms
        {
            get { return _supportedKeyExchangeAlgorithmsStorage; }
            private set { _supportedKeyExchangeAlgorithmsStorage = value; }
        }

        public string[] SupportedEncryptionAlgorithms
        {
            get { return _supportedEncryptionAlgorithmsStorage; }
            private set { _supportedEncryptionAlgorithmsStorage = value; }
        }

        public string[] SupportedUserAgents
        {
            get { return _supportedUserAgentsStorage; }
            private set { _supportedUserAgentsStorage = value; }
        }

        public string[] SupportedKeyBlobAlgorithms
        {
            get { return _supportedKeyBlobAlgorithmsStorage; }
            private set { _supportedKeyBlobAlgorithmsStorage = value; }
        }

        /// <summary>
        /// Array.IndexOf uses string equality, so only an exact "none" entry counts, not "None" or
        /// "none "; a null cipher array makes this throw ArgumentNullException.
        /// </summary>
        public bool PlainTextSupported
        {
            get { return Array.IndexOf(_supportedCipherAlgorithmsStorage, "none") >= 0; }
        }

        /// <summary>
        /// Same exact-match lookup for "arcfour": with {"aes128-ctr","arcfour"} IndexOf returns 1
        /// and the flag is true, while a list holding only "arcfour128" gives -1 and false.
        /// </summary>
        public bool AllowedRC4 {
            get { return Array.IndexOf(_supportedCipherAlgorithmsStorage, "arcfour") >= 0; }
        }
    }
}
