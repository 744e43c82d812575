/*
 * Groups the five secrets of one key schedule (base, client, server, binder, resumption) behind
 * getters that throw after disposal. The constructor requires only the base and client secrets to
 * be valid; the server, binder and resumption secrets are stored as given. Dispose replaces every
 * stored secret with its default value and marks the object disposed, so later reads fail instead
 * of returning old values.
 */
using System;
using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.CryptoServices.KeySchedule
{
    internal sealed class KeyScheduleSecrets : IDisposable
    {
        private BinderSecret _binderSecret;
        private ResumptionSecret _resumptionSecret;

        private bool _disposed;
        private BaseSecret _baseSecret;
        private ClientSecret _clientSecret;
        private ServerSecret _serverSecret;

        public KeyScheduleSecrets(BaseSecret baseSecret, ClientSecret clientSecret, ServerSecret serverSecret, BinderSecret binderSecret, ResumptionSecret resumptionSecret)
        {
            // Server, binder and resumption secrets skip this kind of check, so they are stored in
            // whatever state the caller passes.
            if (!baseSecret.IsValid)
            {
                throw new ArgumentException("baseSecret");
            }

            if (!clientSecret.IsValid)
            {
                throw new ArgumentException("clientSecret");
            }

            _baseSecret = baseSecret;
            _clientSecret = clientSecret;
            _serverSecret = serverSecret;
            _binderSecret = binderSecret;
            _resumptionSecret = resumptionSecret;
        }

        public BaseSecret BaseSecret
        {
            get
            {
                throwIfDisposed();
                return _baseSecret;
            }
        }

        public ClientSecret ClientSecret
        {
            get
            {
                throwIfDisposed();
                return _clientSecret;
            }
        }

        public ServerSecret ServerSecret
        {
            get
            {
                throwIfDisposed();
                return _serverSecret;
            }
        }

        public BinderSecret BinderSecret
        {
            get
            {
                throwIfDisposed();
                return _binderSecret;
            }
        }

        public ResumptionSecret ResumptionSecret
        {
            get
            {
                throwIfDisposed();
                return _resumptionSecret;
            }
        }

        /// <summary>
        /// Idempotent. The reset only replaces this object's stored values by assignment; it calls
        /// no dispose method on the secrets themselves.
        /// </summary>
        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            _baseSecret = default(BaseSecret);
            _clientSecret = default(ClientSecret);
            _serverSecret = default(ServerSecret);
            _binderSecret = default(BinderSecret);
            _resumptionSecret = default(ResumptionSecret);

            _disposed = true;
        }

        private void throwIfDisposed()
        {
            if (_disposed)
            {
                Tls13Tools.ThrowDisposedException(GetType());
            }
        }
    }
}
