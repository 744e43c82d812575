using System;
using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;

namespace Rebex.Net.Tls13.CryptoServices.KeySchedule
{
    /// <summary>
    /// Derives a key schedule.
    /// </summary>
    internal class KeyScheduleDeriver : IKeyScheduleDeriver
    {
        private bool _disposed;


        /// <summary>
        /// Constructs the object.
        /// </summary>
        public KeyScheduleDeriver()
        {
            _disposed = false;
        }


        /// <summary>
        /// Derives a secret for a given label.
        /// </summary>
        /// <param name="keyScheduleDeriverParameters">The key schedule derive parameters.</param>
        /// <returns>A new derived secret.</returns>
        /// <exception cref="ObjectDisposedException">The object is disposed.</exception>
        public Secret DeriveSecret(KeyScheduleDeriverParameters keyScheduleDeriverParameters)
        {
            ThrowIfDisposed();

            // DeriveSecret uses the messages hash, which is set only by the constructor that takes
            // a MessagesHash; parameters built with a plain Context have a null Hash here.
            return KeyDerivationFunctions.DeriveSecret(keyScheduleDeriverParameters.Secret,
                                                       keyScheduleDeriverParameters.Label,
                                                       keyScheduleDeriverParameters.Hash,
                                                       keyScheduleDeriverParameters.Hmac);
        }


        /// <summary>
        /// Derives a secret for a given label and context.
        /// </summary>
        /// <param name="keyScheduleDeriverParameters">The key schedule derive parameters.</param>
        /// <returns>A new derived secret.</returns>
        /// <exception cref="ObjectDisposedException">The object is disposed.</exception>
        public Secret ExpandLabel(KeyScheduleDeriverParameters keyScheduleDeriverParameters)
        {
            ThrowIfDisposed();

            // ExpandLabel uses Context and Length instead; Length may be UNUSED_LENGTH when the
            // parameters come from the MessagesHash constructor.
            return KeyDerivationFunctions.ExpandLabel(keyScheduleDeriverParameters.Secret,
                                                      keyScheduleDeriverParameters.Label,
                                                      keyScheduleDeriverParameters.Context,
                                                      keyScheduleDeriverParameters.Length,
                                                      keyScheduleDeriverParameters.Hmac);
        }


        /// <summary>
        /// HKDF extractor <seealso cref="HkdfFunctions.Extract" />.
        /// Derivates a <see cref="PseudoRandomKey"/> from Ikm, from IKM (Input Keying Material) and the
        /// salt (<see cref="PreBaseSecret"/>) with a <see cref="HashingAlgorithm"/> ad its arguments.
        /// </summary>
        /// <param name="keyScheduleExtractParameters">The key schedule extract parameters.</param>
        /// <returns>A new derived <see cref="PseudoRandomKey"/>.</returns>
        /// <exception cref="ObjectDisposedException">The object is disposed.</exception>
        public PseudoRandomKey Extract(KeyScheduleExtractParameters keyScheduleExtractParameters)
        {
            ThrowIfDisposed();

            // The salt is the HMAC key and the IKM is the message, so HKDF-Extract yields
            // HMAC(salt, IKM) of HashSizeInBytes bytes.
            return HkdfFunctions.Extract((ArrayView<byte>)keyScheduleExtractParameters.Salt,
                                         keyScheduleExtractParameters.Ikm,
                                         (int)keyScheduleExtractParameters.HashSizeInBytes,
                                         (salt, ikm) =>
                                         {
                                             // The caller's HashingAlgorithm instance is changed
                                             // in place: its key mode and key stay set after
                                             // Extract returns.
                                             var hmac = keyScheduleExtractParameters.HashingAlgorithm;

                                             // Key mode is switched first so that SetKey is
                                             // accepted on this algorithm.
                                             hmac.KeyMode = HashingAlgorithmKeyMode.AllowKeyInterface;
                                             hmac.SetKey(salt.AsArray());

                                             return (ArrayView<byte>)hmac.ComputeHash(ikm.AsArray());
                                         });
        }


        public void Dispose()
        {
            if (_disposed) return;
            // No resources are held; disposal only makes later calls throw.
            _disposed = true;
        }

        protected void Dispose(bool disposed)
        {
        }

        protected virtual void ThrowIfDisposed()
        {
            if (_disposed)
                Tls13Tools.ThrowDisposedException(GetType());
        }
    }
}
