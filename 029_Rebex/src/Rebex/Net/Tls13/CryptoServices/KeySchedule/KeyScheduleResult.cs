/*
 * Holds the outcome of one key schedule step for one endpoint role. That outcome is the active and
 * inactive AEAD encryptor and decryptor, the secrets, hash algorithm, cipher suite, record counter
 * and an optional next schedule. Every property getter throws once the instance is disposed.
 * Disposal releases the active encryptor and decryptor only while this instance still owns them; a
 * consumer that takes one over calls NotifyEncryptorAdopted or NotifyDecryptorAdopted so Dispose
 * leaves it alone. WithDisabledDispose hands out a wrapper whose Dispose does nothing, and
 * EnableDispose on that wrapper returns this instance so the holder can still end its lifetime.
 */
using System;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.CryptoServices.KeySchedule
{
    /// <summary>
    /// Apart from the two ownership flags and the disposed state, nothing changes after
    /// construction; the fields marked ReadOnlyField are assigned only in the constructor.
    /// </summary>
    internal sealed class KeyScheduleResult : KeyScheduleResultBase
    {
        private readonly StandardCipherSuite _cipherSuite;
        [ReadOnlyField] private Optional<TlsAeadDecryptor> _decryptor;
        [ReadOnlyField] private Optional<TlsAeadEncryptor> _encryptor;
        private readonly EndPointRole _endPointRole;
        private readonly HashingAlgorithmId _hashingAlgorithmId;
        /// <summary>
        /// The inactive encryptor and decryptor are always disposed with this instance; the
        /// adoption notices only cover the active pair.
        /// </summary>
        [ReadOnlyField] private Optional<TlsAeadDecryptor> _inactiveDecryptor;
        [ReadOnlyField] private Optional<TlsAeadEncryptor> _inactiveEncryptor;
        /// <summary>
        /// Either supplied by the caller or created in the constructor; in both cases Dispose
        /// disposes it, so a counter passed in is owned by this schedule from then on.
        /// </summary>
        private readonly RecordCounter _recordCounter;
        private readonly KeyScheduleType _type;
        private readonly KeyScheduleSecrets _secrets;
        /// <summary>
        /// Link to a following schedule; Dispose does not dispose it, so whoever holds it keeps
        /// charge of its lifetime.
        /// </summary>
        [ReadOnlyField] private Optional<KeyScheduleResultBase> _nextSchedule;

        /// <summary>
        /// Both flags start true, and nothing here sets them back once an adoption notice clears
        /// them, so ownership only ever moves away from this instance.
        /// </summary>
        private bool _isEncryptorOwner;
        private bool _isDecryptorOwner;

        /// <summary>
        /// Convenience constructor for a schedule with no inactive pair and no next schedule: it
        /// passes None for both inactive slots and a null next schedule through the Optional
        /// parameter.
        /// </summary>
        public KeyScheduleResult(EndPointRole endPointRole, KeyScheduleType type, Optional<TlsAeadEncryptor> encryptor, Optional<TlsAeadDecryptor> decryptor,
            KeyScheduleSecrets keyScheduleSecrets, HashingAlgorithmId hashingAlgorithmId, StandardCipherSuite cipherSuite, RecordCounter recordCounter = null)
            : this(endPointRole, type, encryptor, decryptor, Optional<TlsAeadEncryptor>.None, Optional<TlsAeadDecryptor>.None, keyScheduleSecrets, hashingAlgorithmId, cipherSuite, (KeyScheduleResultBase) null, recordCounter)
        {
        }

        public KeyScheduleResult(EndPointRole endPointRole, KeyScheduleType type, Optional<TlsAeadEncryptor> encryptor, Optional<TlsAeadDecryptor> decryptor,
            Optional<TlsAeadEncryptor> inactiveEncryptor, Optional<TlsAeadDecryptor> inactiveDecryptor,
            KeyScheduleSecrets secrets, HashingAlgorithmId hashingAlgorithmId,
            StandardCipherSuite cipherSuite,
            Optional<KeyScheduleResultBase> nextSchedule, RecordCounter recordCounter = null)
        {
            // Only secrets and type are checked; the encryptor, the decryptor and their inactive
            // pair may all be None.
            if (secrets == null)
            {
                throw new ArgumentNullException("secrets");
            }

            // Unknown is the only rejected type value.
            if (type == KeyScheduleType.Unknown)
            {
                throw new ArgumentException("type");
            }

            _endPointRole = endPointRole;
            _type = type;
            _encryptor = encryptor;
            _inactiveEncryptor = inactiveEncryptor;
            _decryptor = decryptor;
            _inactiveDecryptor = inactiveDecryptor;
            _secrets = secrets;
            _hashingAlgorithmId = hashingAlgorithmId;
            _cipherSuite = cipherSuite;
            _nextSchedule = nextSchedule;
            // With a null counter argument a new RecordCounter is made here, so each schedule
            // built without one starts its own count.
            _recordCounter = recordCounter ?? new RecordCounter();

            IsDisposed = false;
            // The new instance owns the active encryptor and decryptor until an adoption notice
            // says otherwise.
            _isEncryptorOwner = _isDecryptorOwner = true;
        }

        public override Optional<TlsAeadEncryptor> Encryptor
        {
            get
            {
                throwIfDisposed();
                return _encryptor;
            }
        }

        public override Optional<TlsAeadDecryptor> Decryptor
        {
            get
            {
                throwIfDisposed();
                return _decryptor;
            }
        }

        public override Optional<TlsAeadEncryptor> InactiveEncryptor
        {
            get
            {
                throwIfDisposed();
                return _inactiveEncryptor;
            }
        }

        public override Optional<TlsAeadDecryptor> InactiveDecryptor
        {
            get
            {
                throwIfDisposed();
                return _inactiveDecryptor;
            }
        }

        /// <summary>
        /// Reads through the Encryptor property, so the disposed check runs twice; the result
        /// reflects only the active encryptor, not the inactive one.
        /// </summary>
        public override bool HasEncryptor
        {
            get
            {
                throwIfDisposed();
                return Encryptor.IsSome;
            }
        }

        public override bool HasDecryptor
        {
            get
            {
                throwIfDisposed();
                return Decryptor.IsSome;
            }
        }

        public override KeyScheduleType Type
        {
            get
            {
                throwIfDisposed();
                return _type;
            }
        }

        public override HashingAlgorithmId HashingAlgorithmId
        {
            get
            {
                throwIfDisposed();
                return _hashingAlgorithmId;
            }
        }

        public override StandardCipherSuite CipherSuite
        {
            get
            {
                throwIfDisposed();
                return _cipherSuite;
            }
        }

        public override RecordCounter RecordCounter
        {
            get
            {
                throwIfDisposed();
                return _recordCounter;
            }
        }

        public override KeyScheduleSecrets Secrets
        {
            get
            {
                throwIfDisposed();
                return _secrets;
            }
        }

        public override EndPointRole EndPointRole
        {
            get
            {
                throwIfDisposed();
                return _endPointRole;
            }
        }

        public override Optional<KeyScheduleResultBase> NextKeySchedule
        {
            get
            {
                throwIfDisposed();
                return _nextSchedule;
            }
        }

        /// <summary>
        /// Idempotent: a second call returns at once, and IsDisposed is set only after
        /// dispose(true) has released the owned resources.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            dispose(true);

            IsDisposed = true;
        }

        /// <summary>
        /// This instance is already the one whose Dispose releases resources, so it returns itself;
        /// only the wrapper from WithDisabledDispose returns something else.
        /// </summary>
        public override KeyScheduleResultBase EnableDispose()
        {
            return this;
        }

        /// <summary>
        /// After this call Dispose leaves the active decryptor to whoever adopted it. The call does
        /// not check the disposed state.
        /// </summary>
        public override void NotifyDecryptorAdopted()
        {
            _isDecryptorOwner = false;
        }

        public override void NotifyEncryptorAdopted()
        {
            _isEncryptorOwner = false;
        }

        /// <summary>
        /// Shared by every getter; Tls13Tools.ThrowDisposedException receives the runtime type so
        /// the exception names the concrete class.
        /// </summary>
        private void throwIfDisposed()
        {
            if (IsDisposed)
            {
                Tls13Tools.ThrowDisposedException(GetType());
            }
        }

        /// <summary>
        /// Order is the active pair (only while owned), then the inactive pair, then secrets and
        /// record counter. Each Match runs the first delegate when a value is present and the empty
        /// delegate otherwise, so None slots are skipped.
        /// </summary>
        private void dispose(bool disposing)
        {
            if (disposing)
            {
                if (_isEncryptorOwner)
                {
                    _encryptor.Match(
                        encryptor => { encryptor.Dispose(); },
                        () => { });
                }

                if (_isDecryptorOwner)
                {
                    _decryptor.Match(
                        decryptor => { decryptor.Dispose(); },
                        () => { });
                }

                _inactiveEncryptor.Match(
                    encryptor => { encryptor.Dispose(); },
                    () => { });

                _inactiveDecryptor.Match(
                    decryptor => { decryptor.Dispose(); },
                    () => { });

                _secrets.Dispose();
                _recordCounter.Dispose();
            }
        }

        /// <summary>
        /// Returns a fresh wrapper on each call. Disposing the wrapper leaves this instance
        /// untouched, so the schedule can be handed to code that disposes what it receives while
        /// the owner keeps it alive.
        /// </summary>
        internal KeyScheduleResultBase WithDisabledDispose()
        {
            return new NoDisposableKeyScheduleResult(this);
        }

        /// <summary>
        /// Every property forwards to the wrapped schedule, so reads through the wrapper still
        /// throw once that schedule itself is disposed.
        /// </summary>
        private class NoDisposableKeyScheduleResult : KeyScheduleResultBase
        {
            // This class is created only for child class which are tied to parent KeyScheduleResult class and
            // each of those child class want to work differently than regular KeyScheduleResult class

            private readonly KeyScheduleResultBase _keyScheduleResultBaseImplementation;

            public NoDisposableKeyScheduleResult(KeyScheduleResultBase keyScheduleResult)
            {
                _keyScheduleResultBaseImplementation = keyScheduleResult;
            }

            public override Optional<TlsAeadEncryptor> Encryptor
            {
                get { return _keyScheduleResultBaseImplementation.Encryptor; }
            }

            public override Optional<TlsAeadDecryptor> Decryptor
            {
                get { return _keyScheduleResultBaseImplementation.Decryptor; }
            }

            public override Optional<TlsAeadEncryptor> InactiveEncryptor
            {
                get { return _keyScheduleResultBaseImplementation.InactiveEncryptor; }
            }

            public override Optional<TlsAeadDecryptor> InactiveDecryptor
            {
                get { return _keyScheduleResultBaseImplementation.InactiveDecryptor; }
            }

            public override bool HasEncryptor
            {
                get { return _keyScheduleResultBaseImplementation.HasEncryptor; }
            }

            public override bool HasDecryptor
            {
                get { return _keyScheduleResultBaseImplementation.HasDecryptor; }
            }

            public override KeyScheduleType Type
            {
                get { return _keyScheduleResultBaseImplementation.Type; }
            }

            public override HashingAlgorithmId HashingAlgorithmId
            {
                get { return _keyScheduleResultBaseImplementation.HashingAlgorithmId; }
            }

            public override StandardCipherSuite CipherSuite
            {
                get { return _keyScheduleResultBaseImplementation.CipherSuite; }
            }

            public override RecordCounter RecordCounter
            {
                get { return _keyScheduleResultBaseImplementation.RecordCounter; }
            }

            public override KeyScheduleSecrets Secrets
            {
                get { return _keyScheduleResultBaseImplementation.Secrets; }
            }

            public override EndPointRole EndPointRole
            {
                get { return _keyScheduleResultBaseImplementation.EndPointRole; }
            }

            public override Optional<KeyScheduleResultBase> NextKeySchedule
            {
                get { return _keyScheduleResultBaseImplementation.NextKeySchedule; }
            }

            public override void Dispose()
            {
                // no code in order to dont dispose originally wrapped KeyScheduleResult class
            }

            /// <summary>
            /// Gives back the wrapped instance so the caller can dispose it for real.
            /// </summary>
            public override KeyScheduleResultBase EnableDispose()
            {
                return _keyScheduleResultBaseImplementation;
            }

            /// <summary>
            /// Forwarded so that an adoption made through the wrapper clears the ownership flag on
            /// the real schedule; otherwise the wrapped schedule would later dispose a decryptor it
            /// no longer owns.
            /// </summary>
            public override void NotifyDecryptorAdopted()
            {
                _keyScheduleResultBaseImplementation.NotifyDecryptorAdopted();
            }

            public override void NotifyEncryptorAdopted()
            {
                _keyScheduleResultBaseImplementation.NotifyEncryptorAdopted();
            }
        }
    }
}
