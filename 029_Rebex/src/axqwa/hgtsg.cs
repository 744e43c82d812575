/*
 * Wraps one xfdmg handshake message together with nyoey key material and a description read once
 * from the message's rdezp, and records which of them the wrapper must dispose. Key material is
 * owned only when copyKeys was requested; if keys then hold a value, a private copy made by kyiqv
 * is kept. The message is disposed only when disposeMessage was passed. After Dispose the uubty,
 * hrxjq and nomdo accessors hand off to izgcz.cdzli.
 */
using System;

namespace axqwa
{
    internal sealed class hgtsg : IDisposable
    {
        [mnult]
        private xfdmg message;

        [mnult]
        private bool ownsMessage;

        [mnult]
        private ugmod<nyoey> keyMaterial;

        private bool disposed;

        [mnult]
        private string description;

        private bool ownsKeyMaterial;

        public hgtsg(xfdmg handshakeMessage, ugmod<nyoey> keys, bool copyKeys = false, bool disposeMessage = false)
        {
            if (handshakeMessage == null)
            {
                throw new ArgumentNullException(nameof(handshakeMessage));
            }
            // Ownership is flagged from copyKeys alone, even when keys is empty; Dispose rechecks
            // kagvq before touching them.
            xiund = copyKeys;
            message = handshakeMessage;
            ownsMessage = disposeMessage;
            if (copyKeys && keys.kagvq)
            {
                keyMaterial = (ugmod<nyoey>)keys.sezgt().kyiqv();
            }
            else
            {
                keyMaterial = keys;
            }
            description = handshakeMessage.rdezp();
            disposed = false;
        }

        public bool xiund
        {
            get
            {
                return ownsKeyMaterial;
            }
            private set
            {
                ownsKeyMaterial = value;
            }
        }
        public xfdmg uubty
        {
            get
            {
                ThrowIfDisposed();
                return message;
            }
        }
        public ugmod<nyoey> hrxjq
        {
            get
            {
                ThrowIfDisposed();
                return keyMaterial;
            }
        }
        public string nomdo
        {
            get
            {
                ThrowIfDisposed();
                return description;
            }
        }

        /// <summary>
        /// Drops key ownership so a later Dispose leaves the key material to whoever else holds it.
        /// </summary>
        public void lucpn()
        {
            ThrowIfDisposed();
            xiund = false;
        }

        public void Dispose()
        {
            // Repeat calls return here, so owned objects are disposed at most once.
            if (disposed)
            {
                return;
            }
            if (xiund && keyMaterial.kagvq)
            {
                keyMaterial.sezgt().Dispose();
            }
            if (ownsMessage)
            {
                message.Dispose();
            }
            disposed = true;
        }

        private void ThrowIfDisposed()
        {
            if (disposed)
            {
                izgcz.cdzli(GetType());
            }
        }
    }
}
