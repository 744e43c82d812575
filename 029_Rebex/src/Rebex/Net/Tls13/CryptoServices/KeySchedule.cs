using System;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13.CryptoServices
{
    /// <summary>
    /// Defines a pair of secrets for data sent and received respectively.
    /// </summary>
    internal abstract class KeyScheduleFlow : IDisposable
    {
        /// <summary>
        /// Set only after InternalDispose finishes, through the protected setter.
        /// </summary>
        private bool m_disposed;

        /// <summary>
        /// Gets a flag indicating whether the object has been disposed.
        /// </summary>
        public bool IsDisposed
        {
            get { return m_disposed; }
            protected set { m_disposed = value; }
        }

        /// <summary>
        /// Gets the secret for data sent to the peer.
        /// </summary>
        public abstract Deletable<SendSecret> SendKeyMaterial { get; }

        /// <summary>
        /// Gets the secret for data received from the peer.
        /// </summary>
        public abstract Deletable<ReceiveSecret> ReceiveKeyMaterial { get; }

        /// <summary>
        /// Gets the optional cached secret for data sent to the peer.
        /// </summary>
        public abstract Deletable<SendSecret> CachedSendKeyMaterial { get; }

        /// <summary>
        /// Gets the optional cached secret for data received from the peer.
        /// </summary>
        public abstract Deletable<ReceiveSecret> CachedReceiveKeyMaterial { get; }

        /// <summary>
        /// Gets a flag indicating whether the secret sent to the peer was set.
        /// </summary>
        public abstract bool IsSendKeySet { get; }

        /// <summary>
        /// Gets a flag indicating whether the secret received from the peer was set.
        /// </summary>
        public abstract bool IsReceiveKeySet { get; }

        /// <summary>
        /// Gets the <see cref="KeySchedule.KeyScheduleType"/> this flow uses.
        /// </summary>
        public abstract KeyScheduleType KeyScheduleType { get; }

        /// <summary>
        /// Gets the <see cref="HashingAlgorithmId"/> used within this key schedule flow.
        /// </summary>
        public abstract HashingAlgorithmId HashingAlgorithmId { get; }

        /// <summary>
        /// Gets the new <see cref="StandardCipherSuite"/> that the parent key schedule has been created for.
        /// </summary>
        public abstract StandardCipherSuite CipherSuite { get; }

        /// <summary>
        /// Gets the secret cache owned by this key schedule flow.
        /// </summary>
        public abstract SecretCache Cache { get; }

        /// <summary>
        /// Gets the object containing the secrets derived for this key schedule flow.
        /// </summary>
        public abstract SecretIndirection Secrets { get; }

        /// <summary>
        /// Gets the handshake context linked to this key schedule flow.
        /// </summary>
        public abstract HandshakeContext HandshakeContext { get; }

        /// <summary>
        /// Gets the optional parent key schedule flow.
        /// </summary>
        public abstract Deletable<KeyScheduleFlow> TakeoverKeySchedule { get; }

        /// <summary>
        /// Gets the optional derived early exporter secret.
        /// </summary>
        public abstract ReadOnlyMemory<byte>? EarlyExporter { get; }

        /// <inheritdoc />
        public abstract void Dispose();

        /// <summary>
        /// Returns the underlying <see cref="KeyScheduleFlow"/>.
        /// </summary>
        /// <returns>The underlying flow.</returns>
        public abstract KeyScheduleFlow Unwrap();

        /// <summary>
        /// Prevents the receive secret from being disposed together with this flow.
        /// </summary>
        public abstract void MarkSafeToUpgrade();

        /// <summary>
        /// Prevents the send secret from being disposed together with this flow.
        /// </summary>
        public abstract void MarkNoDeleteSend();
    }

    /// <inheritdoc />
    internal sealed class DecoratedKeyScheduleFlow : KeyScheduleFlow
    {
        private readonly StandardCipherSuite m_cipherSuite;
        [Sensitive]
        private Deletable<ReceiveSecret> m_receiveSecret;
        [Sensitive]
        private Deletable<SendSecret> m_sendSecret;
        private readonly HandshakeContext m_handshakeContext;
        private readonly HashingAlgorithmId m_hashingAlgorithmId;
        [Sensitive]
        private Deletable<ReceiveSecret> m_cachedReceiveSecret;
        [Sensitive]
        private Deletable<SendSecret> m_cachedSendSecret;
        private readonly SecretCache m_cache;
        private readonly KeyScheduleType m_type;
        private readonly SecretIndirection m_secrets;
        [Sensitive]
        private Deletable<KeyScheduleFlow> m_takeoverKeySchedule;
        [Sensitive]
        private readonly ReadOnlyMemory<byte>? m_earlyExporter;
        /// <summary>
        /// Both flags start true. MarkNoDeleteSend and MarkSafeToUpgrade clear them so that a
        /// secret handed on to another flow stays alive after this one is disposed.
        /// </summary>
        private bool m_deleteSend;
        private bool m_deleteReceive;

        /// <summary>
        /// Constructs the flow without cached secrets.
        /// </summary>
        /// <param name="handshakeContext">The <see cref="HandshakeContext"/> linked to this flow.</param>
        /// <param name="type">The <see cref="KeyScheduleType"/> this flow uses.</param>
        /// <param name="sendSecret">The <see cref="SendSecret"/> used for data sent to the peer.</param>
        /// <param name="receiveSecret">The <see cref="ReceiveSecret"/> used for data received from the peer.</param>
        /// <param name="secrets">The <see cref="SecretIndirection"/> containing the derived secrets. May not be null.</param>
        /// <param name="hashingAlgorithmId">A <see cref="HashingAlgorithmId"/> used within this key schedule flow.</param>
        /// <param name="cipherSuite">The new <see cref="StandardCipherSuite"/> that the parent key schedule has been created for.</param>
        /// <param name="cache">An optional <see cref="SecretCache"/>; a new one is created if null.</param>
        public DecoratedKeyScheduleFlow(HandshakeContext handshakeContext, KeyScheduleType type, Deletable<SendSecret> sendSecret, Deletable<ReceiveSecret> receiveSecret, SecretIndirection secrets, HashingAlgorithmId hashingAlgorithmId, StandardCipherSuite cipherSuite, SecretCache? cache = null)
            : this(handshakeContext, type, sendSecret, receiveSecret, Deletable<SendSecret>.Empty, Deletable<ReceiveSecret>.Empty, secrets, hashingAlgorithmId, cipherSuite, (Deletable<KeyScheduleFlow>)(KeyScheduleFlow)null, cache)
        {
        }

        /// <summary>
        /// Constructs the flow.
        /// </summary>
        /// <param name="handshakeContext">The <see cref="HandshakeContext"/> linked to this flow.</param>
        /// <param name="type">The <see cref="KeyScheduleType"/> this flow uses.</param>
        /// <param name="sendSecret">The <see cref="SendSecret"/> used for data sent to the peer.</param>
        /// <param name="receiveSecret">The <see cref="ReceiveSecret"/> used for data received from the peer.</param>
        /// <param name="cachedSendSecret">The optional cached <see cref="SendSecret"/>.</param>
        /// <param name="cachedReceiveSecret">The optional cached <see cref="ReceiveSecret"/>.</param>
        /// <param name="secrets">The <see cref="SecretIndirection"/> containing the derived secrets. May not be null.</param>
        /// <param name="hashingAlgorithmId">A <see cref="HashingAlgorithmId"/> used within this key schedule flow.</param>
        /// <param name="cipherSuite">The new <see cref="StandardCipherSuite"/> that the parent key schedule has been created for.</param>
        /// <param name="takeoverKeySchedule">An optional parent <see cref="KeyScheduleFlow"/>.</param>
        /// <param name="cache">An optional <see cref="SecretCache"/>; a new one is created if null.</param>
        /// <param name="earlyExporter">The optional derived early exporter secret.</param>
        /// <exception cref="ArgumentNullException"><paramref name="secrets"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentException"><paramref name="type"/> is <see cref="KeyScheduleType.Unknown"/>.</exception>
        public DecoratedKeyScheduleFlow(HandshakeContext handshakeContext, KeyScheduleType type, Deletable<SendSecret> sendSecret, Deletable<ReceiveSecret> receiveSecret, Deletable<SendSecret> cachedSendSecret, Deletable<ReceiveSecret> cachedReceiveSecret, SecretIndirection secrets, HashingAlgorithmId hashingAlgorithmId, StandardCipherSuite cipherSuite, Deletable<KeyScheduleFlow> takeoverKeySchedule, SecretCache? cache = null, ReadOnlyMemory<byte>? earlyExporter = null)
        {
            // The secrets are disposed unconditionally in InternalDispose, so null is rejected
            // here.
            if (secrets == null)
                throw new ArgumentNullException(nameof(secrets));

            // Unknown is refused so that every flow has a concrete schedule type.
            if (type == KeyScheduleType.Unknown)
                throw new ArgumentException(nameof(type));

            m_type = type;
            m_sendSecret = sendSecret;
            m_receiveSecret = receiveSecret;
            m_cachedSendSecret = cachedSendSecret;
            m_cachedReceiveSecret = cachedReceiveSecret;
            m_secrets = secrets;
            m_hashingAlgorithmId = hashingAlgorithmId;
            m_cipherSuite = cipherSuite;
            m_handshakeContext = handshakeContext;
            m_takeoverKeySchedule = takeoverKeySchedule;
            m_earlyExporter = earlyExporter;
            // When no cache is passed in, this flow creates one. Either way it disposes the cache,
            // including a cache the caller passed in.
            m_cache = cache ?? new SecretCache();
            IsDisposed = false;
            // By default this flow owns both secrets and deletes them on Dispose.
            m_deleteSend = m_deleteReceive = true;
        }

        /// <inheritdoc />
        public override Deletable<SendSecret> SendKeyMaterial
        {
            get
            {
                VerifyDisposed();
                return m_sendSecret;
            }
        }

        /// <inheritdoc />
        public override Deletable<ReceiveSecret> ReceiveKeyMaterial
        {
            get
            {
                VerifyDisposed();
                return m_receiveSecret;
            }
        }

        /// <inheritdoc />
        public override Deletable<SendSecret> CachedSendKeyMaterial
        {
            get
            {
                VerifyDisposed();
                return m_cachedSendSecret;
            }
        }

        /// <inheritdoc />
        public override Deletable<ReceiveSecret> CachedReceiveKeyMaterial
        {
            get
            {
                VerifyDisposed();
                return m_cachedReceiveSecret;
            }
        }
        /// <inheritdoc />
        public override bool IsSendKeySet
        {
            get
            {
                VerifyDisposed();
                // This goes through the property, so disposal is checked twice; the result is true
                // only when the send Deletable holds an object.
                return SendKeyMaterial.HasObject;
            }
        }

        /// <inheritdoc />
        public override bool IsReceiveKeySet
        {
            get
            {
                VerifyDisposed();
                return ReceiveKeyMaterial.HasObject;
            }
        }

        /// <inheritdoc />
        public override KeyScheduleType KeyScheduleType
        {
            get
            {
                VerifyDisposed();
                return m_type;
            }
        }

        /// <inheritdoc />
        public override HashingAlgorithmId HashingAlgorithmId
        {
            get
            {
                VerifyDisposed();
                return m_hashingAlgorithmId;
            }
        }

        /// <inheritdoc />
        public override StandardCipherSuite CipherSuite
        {
            get
            {
                VerifyDisposed();
                return m_cipherSuite;
            }
        }

        /// <inheritdoc />
        public override SecretCache Cache
        {
            get
            {
                VerifyDisposed();
                return m_cache;
            }
        }

        /// <inheritdoc />
        public override SecretIndirection Secrets
        {
            get
            {
                VerifyDisposed();
                return m_secrets;
            }
        }

        /// <inheritdoc />
        public override HandshakeContext HandshakeContext
        {
            get
            {
                VerifyDisposed();
                return m_handshakeContext;
            }
        }

        /// <inheritdoc />
        public override Deletable<KeyScheduleFlow> TakeoverKeySchedule
        {
            get
            {
                VerifyDisposed();
                return m_takeoverKeySchedule;
            }
        }

        /// <inheritdoc />
        public override ReadOnlyMemory<byte>? EarlyExporter
        {
            get
            {
                VerifyDisposed();
                return m_earlyExporter;
            }
        }

        /// <inheritdoc />
        public override void Dispose()
        {
            // Calling Dispose a second time does nothing. The flag is set after cleanup, so an
            // exception during cleanup leaves the flow undisposed.
            if (IsDisposed)
                return;

            InternalDispose(true);
            IsDisposed = true;
        }

        /// <inheritdoc />
        public override KeyScheduleFlow Unwrap()
        {
            // This is already the real flow; only the read-only wrapper returns something else.
            return this;
        }

        /// <inheritdoc />
        public override void MarkSafeToUpgrade()
        {
            // Only the receive-delete flag changes. The send secret is still deleted unless
            // MarkNoDeleteSend is also called.
            m_deleteReceive = false;
        }

        /// <inheritdoc />
        public override void MarkNoDeleteSend()
        {
            // Once cleared, the flag is never set back to true, so the decision holds for the
            // lifetime of the flow.
            m_deleteSend = false;
        }

        /// <summary>
        /// Returns a read-only view of this flow that does not dispose it.
        /// </summary>
        /// <returns>The read-only view.</returns>
        internal KeyScheduleFlow AsReadOnly()
        {
            // Every call returns a new wrapper. Disposing a wrapper has no effect, so the flow
            // itself still has to be disposed.
            return new ReadOnlyKeyScheduleFlow(this);
        }

        private void VerifyDisposed()
        {
            if (IsDisposed)
                ThrowHelper.ThrowObjectDisposed(GetType());
        }

        private void InternalDispose(bool disposing)
        {
            // Everything below runs only for explicit disposal, not for a finalizer-style call.
            if (!disposing)
                return;

            // Each flag protects a secret that another owner may still be using. Skipping it would
            // dispose key material out from under that owner.
            if (m_deleteSend)
                m_sendSecret.Delete(s => s.Dispose(), () => { });

            if (m_deleteReceive)
                m_receiveSecret.Delete(r => r.Dispose(), () => { });

            // Cached secrets have no opt-out flag and are always deleted with this flow.
            m_cachedSendSecret.Delete(css => css.Dispose(), () => { });
            m_cachedReceiveSecret.Delete(crs => crs.Dispose(), () => { });

            // The takeover flow is owned by this flow and is deleted with it.
            m_takeoverKeySchedule.Delete(t => t.Dispose(), () => { });
            m_secrets.Dispose();
            m_cache.Dispose();
        }

        /// <summary>
        /// Wraps a <see cref="KeyScheduleFlow"/> providing read-only access.
        /// </summary>
        private class ReadOnlyKeyScheduleFlow : KeyScheduleFlow
        {
            /// <summary>
            /// Every member forwards to this flow, so disposal checks and results are the same as
            /// for the wrapped flow.
            /// </summary>
            private readonly KeyScheduleFlow m_flow;

            /// <summary>
            /// Initializes the object wrapping a <see cref="KeyScheduleFlow"/>.
            /// </summary>
            /// <param name="flow">The <see cref="KeyScheduleFlow"/> to wrap.</param>
            public ReadOnlyKeyScheduleFlow(KeyScheduleFlow flow)
            {
                m_flow = flow;
            }

            public override Deletable<SendSecret> SendKeyMaterial
            {
                get { return m_flow.SendKeyMaterial; }
            }

            public override Deletable<ReceiveSecret> ReceiveKeyMaterial
            {
                get { return m_flow.ReceiveKeyMaterial; }
            }

            public override Deletable<SendSecret> CachedSendKeyMaterial
            {
                get { return m_flow.CachedSendKeyMaterial; }
            }

            public override Deletable<ReceiveSecret> CachedReceiveKeyMaterial
            {
                get { return m_flow.CachedReceiveKeyMaterial; }
            }

            public override bool IsSendKeySet
            {
                get { return m_flow.IsSendKeySet; }
            }

            public override bool IsReceiveKeySet
            {
                get { return m_flow.IsReceiveKeySet; }
            }

            public override KeyScheduleType KeyScheduleType
            {
                get { return m_flow.KeyScheduleType; }
            }

            public override HashingAlgorithmId HashingAlgorithmId
            {
                get { return m_flow.HashingAlgorithmId; }
            }

            public override StandardCipherSuite CipherSuite
            {
                get { return m_flow.CipherSuite; }
            }

            public override SecretCache Cache
            {
                get { return m_flow.Cache; }
            }

            public override SecretIndirection Secrets
            {
                get { return m_flow.Secrets; }
            }

            public override HandshakeContext HandshakeContext
            {
                get { return m_flow.HandshakeContext; }
            }

            public override Deletable<KeyScheduleFlow> TakeoverKeySchedule
            {
                get { return m_flow.TakeoverKeySchedule; }
            }

            public override ReadOnlyMemory<byte>? EarlyExporter
            {
                get { return m_flow.EarlyExporter; }
            }

            /// <inheritdoc />
            public override void Dispose()
            {
            }

            /// <inheritdoc />
            public override KeyScheduleFlow Unwrap()
            {
                // Gives the caller the real flow, and with it the ability to dispose that flow.
                return m_flow;
            }

            /// <inheritdoc />
            public override void MarkSafeToUpgrade()
            {
                // Forwarding this call changes the ownership flags of the real flow, even though
                // the view is read-only.
                m_flow.MarkSafeToUpgrade();
            }

            /// <inheritdoc />
            public override void MarkNoDeleteSend()
            {
                m_flow.MarkNoDeleteSend();
            }
        }
    }

    /// <summary>
    /// Holds the secrets derived within a key schedule.
    /// </summary>
    internal sealed class SecretIndirection : IDisposable
    {
        /// <summary>
        /// The fields are not readonly because Dispose resets each one to its default.
        /// </summary>
        private ExporterSecret m_exporterSecret;
        private ResumptionSecret m_resumptionSecret;
        private bool m_disposed;
        private BaseSecret m_baseSecret;
        private ClientSecret m_clientSecret;
        private ServerSecret m_serverSecret;

        /// <summary>
        /// Initializes an object instance holding the derived secrets.
        /// </summary>
        /// <param name="baseSecret">The base secret. Must be set.</param>
        /// <param name="clientSecret">The client secret. Must be set.</param>
        /// <param name="serverSecret">The server secret.</param>
        /// <param name="exporterSecret">The exporter secret.</param>
        /// <param name="resumptionSecret">The resumption secret.</param>
        /// <exception cref="ArgumentException"><paramref name="baseSecret"/> or <paramref name="clientSecret"/> is not set.</exception>
        public SecretIndirection(BaseSecret baseSecret, ClientSecret clientSecret, ServerSecret serverSecret, ExporterSecret exporterSecret, ResumptionSecret resumptionSecret)
        {
            // Only the base and client secrets are required; the server, exporter and resumption
            // secrets may be unset.
            if (!baseSecret.IsSet)
                throw new ArgumentException("baseSecret");

            if (!clientSecret.IsSet)
                throw new ArgumentException("clientSecret");

            m_baseSecret = baseSecret;
            m_clientSecret = clientSecret;
            m_serverSecret = serverSecret;
            m_exporterSecret = exporterSecret;
            m_resumptionSecret = resumptionSecret;
        }

        /// <summary>
        /// Gets the base secret.
        /// </summary>
        public BaseSecret BaseSecret
        {
            get
            {
                VerifyDisposed();
                return m_baseSecret;
            }
        }

        /// <summary>
        /// Gets the client secret.
        /// </summary>
        public ClientSecret ClientSecret
        {
            get
            {
                VerifyDisposed();
                return m_clientSecret;
            }
        }

        /// <summary>
        /// Gets the server secret.
        /// </summary>
        public ServerSecret ServerSecret
        {
            get
            {
                VerifyDisposed();
                return m_serverSecret;
            }
        }

        /// <summary>
        /// Gets the exporter secret.
        /// </summary>
        public ExporterSecret ExporterSecret
        {
            get
            {
                VerifyDisposed();
                return m_exporterSecret;
            }
        }

        /// <summary>
        /// Gets the resumption secret.
        /// </summary>
        public ResumptionSecret ResumptionSecret
        {
            get
            {
                VerifyDisposed();
                return m_resumptionSecret;
            }
        }

        /// <inheritdoc />
        public void Dispose()
        {
            if (m_disposed)
                return;
            // Fields are reset to default and nothing is disposed, so any wiping of the secret
            // bytes is left to the secret types themselves.
            m_baseSecret = default(BaseSecret);
            m_clientSecret = default(ClientSecret);
            m_serverSecret = default(ServerSecret);
            m_exporterSecret = default(ExporterSecret);
            m_resumptionSecret = default(ResumptionSecret);
            m_disposed = true;
        }

        /// <summary>
        /// Throws an <see cref="ObjectDisposedException"/> if this instance has been disposed.
        /// </summary>
        /// <exception cref="ObjectDisposedException">This instance has been disposed.</exception>
        private void VerifyDisposed()
        {
            if (m_disposed)
                ThrowHelper.ThrowObjectDisposed(GetType());
        }
    }
}
