using System;
using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Security.Cryptography;
using Rebex.Utils;

// ReSharper disable once CheckNamespace
namespace Rebex.Net.Tls13.CryptoServices.KeySchedule
{
    /// <summary>
    /// Contains parameters required for the derivation
    /// of the key schedule. Immutable type.
    /// </summary>
    internal class KeyScheduleDeriverParameters
    {
        /// <summary>
        /// Length value for derivations that take their size from the hash instead of an explicit
        /// length.
        /// </summary>
        public const int UNUSED_LENGTH = 0;

        [ReadOnlyField]
        private MessagesHash _messagesHash;
        [ReadOnlyField]
        private Secret _secret;
        [ReadOnlyField]
        private Label _label;
        [ReadOnlyField]
        private Context _context;

        /// <summary>
        /// Constructs the object.
        /// </summary>
        /// <param name="secret">The secret (<see cref="PseudoRandomKey" />
        /// or <see cref="TrafficSecret" />).</param>
        /// <param name="label">The label according to
        /// the TLS 1.3 specification.</param>
        /// <param name="context">The context information
        /// for the hash/key derivation. Usually
        /// the transcript hash (hash of messages in the
        /// handshake up to the point being derived).</param>
        /// <param name="length">The length of the derived secret, or
        /// a constant <see cref="UNUSED_LENGTH"/>.</param>
        /// <param name="hmac">The HMAC algorithm used in HKDF.</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref
        ///  name="length"/> is smaller than zero.</exception>
        public KeyScheduleDeriverParameters([NotNull] Secret secret,
                                            Label label,
                                            Context context,
                                            int length,
                                            [NotNull] HashingAlgorithm hmac)
        {
            // Zero is allowed and stands for UNUSED_LENGTH; only negative lengths are rejected.
            if (length < 0)
                throw new ArgumentOutOfRangeException("length");

            _secret = secret;
            _label = label;
            _context = context;
            Length = length;
            Hmac = hmac;
        }


        /// <summary>
        /// This overload stores the hash both as the Context and as Hash, with Length fixed at
        /// UNUSED_LENGTH, to suit DeriveSecret.
        /// </summary>
        public KeyScheduleDeriverParameters([NotNull] Secret secret,
                                            Label label,
                                            MessagesHash messagesHash,
                                            [NotNull] HashingAlgorithm hmac)
            : this(secret, label, (Context)messagesHash, 0, hmac)
        {
            // This check runs after the chained constructor, so an invalid hash has already been
            // cast to a Context before it throws.
            messagesHash.ThrowIfNotValid();

            _messagesHash = messagesHash;
        }


        /// <summary>
        /// Returns the secret (<see cref="PseudoRandomKey" />
        /// or <see cref="TrafficSecret" />).
        /// </summary>
        /// <returns>The secret.</returns>
        public Secret Secret
        {
            get { return _secret; }
        }


        /// <summary>
        /// Returns the label according
        /// to the TLS 1.3 specification.
        /// </summary>
        /// <returns>The label.</returns>
        public Label Label
        {
            get { return _label; }
        }


        /// <summary>
        /// Returns the context information for
        /// the hash/key derivation.
        /// </summary>
        /// <returns>The context.</returns>
        public Context Context
        {
            get { return _context; }
        }


        /// <summary>
        /// Returns the length of the secret
        /// to derive.
        /// </summary>
        /// <returns>The size of the derived secret, or zero.</returns>
        public int Length { get; private set;  }


        /// <summary>
        /// Returns the HMAC algorithm for HKDF.
        /// </summary>
        /// <returns>The HMAC algorithm for HKDF.</returns>
        public HashingAlgorithm Hmac { get; private set; }


        /// <summary>
        /// Returns the messages hash.
        /// </summary>
        /// <returns>The messages hash.</returns>
        public MessagesHash Hash
        {
            // Null unless the MessagesHash constructor was used.
            get { return _messagesHash; }
        }
    }
}
