/*
 * Carries the parameters a TLS 1.3 server settled on for one handshake: version, cipher suite and
 * its hash, client key share, resumption ticket, shared signature schemes, SNI, certificates and
 * ALPN name. It passes them to the connection state that handles it. As a pseudo message it
 * reports zero TLS length, and triggering it hands itself to the state's HandleMessage overload.
 * Every public member calls ThrowIfDisposed first. The only mutable part is the key storage,
 * filled through AddKeysForNamedGroup and wiped by DestroyKeys, which disposing also calls.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.PresharedKey;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
    internal class ServerNegotiatedParamsPseudoMessage : HandshakeMessageBase
    {
        public const string MESSAGE_NAME = "ServerNegotiatedParams";

        /// <summary>
        /// Key pairs per named group, created empty in the constructor and filled later through
        /// AddKeysForNamedGroup.
        /// </summary>
        private readonly KeysForNamedGroupsStorage _keys;
        private readonly HashingAlgorithmId _cipherSuiteHashAlgorithmId;
        private readonly ServerHandshakeStartPseudoMessage _startPseudoMessage;
        private readonly string _selectedApplicationProtocol;

        [ReadOnlyField]
        private Optional<SniExtension> _sniExtension;

        [ReadOnlyField]
        private ArrayView<CertificateChain> _selectedCertificates;

        private readonly ProtocolVersion _selectedVersion;
        private readonly StandardCipherSuite _selectedCipherSuite;

        [ReadOnlyField]
        private Optional<KeyShareEntry> _clientKeyShare;

        [ReadOnlyField]
        private Optional<PskSessionTicketClientBinderData> _selectedPskSessionTicket;

        [ReadOnlyField]
        private ArrayView<SignatureScheme> _commonSignatureAlgorithms;

        [ReadOnlyField]
        private ArrayView<SignatureScheme> _commonSignatureAlgorithmsCert;

        /// <summary>
        /// Stores each argument as given; only the application protocol is normalized.
        /// </summary>
        public ServerNegotiatedParamsPseudoMessage(
            ProtocolVersion selectedVersion,
            StandardCipherSuite selectedCipherSuite,
            HashingAlgorithmId cipherSuiteHashAlgorithmId,
            Optional<KeyShareEntry> clientKeyShare,
            Optional<PskSessionTicketClientBinderData> selectedPskSessionTicket,
            ArrayView<SignatureScheme> commonSignatureAlgorithms,
            ArrayView<SignatureScheme> commonSignatureAlgorithmsCert,
            ServerHandshakeStartPseudoMessage startPseudoMessage,
            Optional<SniExtension> sniExtension,
            ArrayView<CertificateChain> selectedCertificates,
            string selectedApplicationProtocol)
        {
            _selectedVersion = selectedVersion;
            _selectedCipherSuite = selectedCipherSuite;
            _clientKeyShare = clientKeyShare;
            _selectedPskSessionTicket = selectedPskSessionTicket;
            _commonSignatureAlgorithms = commonSignatureAlgorithms;
            _commonSignatureAlgorithmsCert = commonSignatureAlgorithmsCert;

            _keys = new KeysForNamedGroupsStorage();
            _cipherSuiteHashAlgorithmId = cipherSuiteHashAlgorithmId;
            _startPseudoMessage = startPseudoMessage; 
            _sniExtension = sniExtension;
            _selectedCertificates = selectedCertificates;
            // A null ALPN name becomes the empty string, so SelectedApplicationProtocol never
            // returns null.
            _selectedApplicationProtocol = selectedApplicationProtocol ?? String.Empty;
        }

        public ProtocolVersion SelectedVersion 
        { 
            get 
            {
                ThrowIfDisposed();
                
                return _selectedVersion; 
            } 
        }
        
        public StandardCipherSuite SelectedCipherSuite 
        {
            get
            {
                ThrowIfDisposed();
                
                return _selectedCipherSuite; 
            }
        }

        public Optional<KeyShareEntry> ClientKeyShare 
        {
            get
            {
                ThrowIfDisposed();
                
                return _clientKeyShare; 
            }
        }

        public NamedGroup SelectedNamedGroup 
        {
            get
            {
                ThrowIfDisposed();
                
                // Returns NamedGroup.Invalid when no client key share was selected.
                return ClientKeyShare.Match(entry => entry.Group, () => NamedGroup.Invalid); 
            }

        }

        
        public Optional<PskSessionTicketClientBinderData> SelectedPskSessionTicket 
        {
            get
            {
                ThrowIfDisposed();
                
                return _selectedPskSessionTicket; 
            }
        }

        public bool UsingPskSessionTicket 
        {
            get
            {
                ThrowIfDisposed();
                
                // True when a session-ticket PSK was chosen; ShouldRequestClientCertificate uses
                // this.
                return SelectedPskSessionTicket.IsSome; 
            }
        }

        public ArrayView<SignatureScheme> CommonSignatureAlgorithms 
        {
            get
            {
                ThrowIfDisposed();
                
                return _commonSignatureAlgorithms; 
            }
        }

        /// <summary>
        /// CommonSignatureAlgorithmsCert contains an intersection of the supported certificate chain signature schemes (TLS1.3+)
        /// </summary>
        public ArrayView<SignatureScheme> CommonSignatureAlgorithmsCert
        {
            get
            {
                ThrowIfDisposed();

                return _commonSignatureAlgorithmsCert;
            }
        }

        public override string GetMessageName()
        {
            ThrowIfDisposed();
            
            return MESSAGE_NAME;
        }

        public override bool IsPseudoMessage
        {
            get
            {
                ThrowIfDisposed();
                
                return true;
            }
        }


        public IEnumerable<PrivatePublicKeyForNamedGroup> KeyForNamedGroups 
        {
            get
            {
                ThrowIfDisposed();
                
                return _keys.KeyForNamedGroups; 
            }
        }


        public HashingAlgorithmId CipherSuiteHashAlgorithmId 
        {
            get
            {
                ThrowIfDisposed();
                
                return _cipherSuiteHashAlgorithmId; 
            }     
        }

        public ServerHandshakeStartPseudoMessage StartPseudoMessage
        {
            get 
            {
                ThrowIfDisposed();
                
                return _startPseudoMessage; 
            }
        }

        public Optional<SniExtension> SniExtension
        {
            get 
            {
                ThrowIfDisposed();
                
                return _sniExtension; 
            }
        }

        public ArrayView<CertificateChain> SelectedCertificates
        {
            get 
            {
                ThrowIfDisposed();
                
                return _selectedCertificates; 
            }
        }

        public string SelectedApplicationProtocol
        {
            get 
            {
                ThrowIfDisposed();

                return _selectedApplicationProtocol; 
            }
        }

        public virtual bool ShouldRequestClientCertificate()
        {
            ThrowIfDisposed();

            // A handshake using a PSK session ticket never requests a client certificate;
            // otherwise the start pseudo message decides.
            if (UsingPskSessionTicket)
            {
                return false;
            }

            return StartPseudoMessage.ShouldRequestClientCertificate();
        }

        /// <summary> Return True when client must send authentication certificate. </summary>
        public virtual bool IsClientCertificateRequired()
        {
            ThrowIfDisposed();
            
            // Delegates to the start message without the PSK check that
            // ShouldRequestClientCertificate makes.
            return StartPseudoMessage.IsClientCertificateRequired();
        }

        public void AddKeysForNamedGroup(PrivatePublicKeyForNamedGroup keysForNamedGroup)
        {
            ThrowIfDisposed();
            
            _keys.AddKeysForNamedGroup(keysForNamedGroup); 
        }

        public PrivatePublicKeyForNamedGroup GetKeysForNamedGroup(NamedGroup namedGroup)
        {
            ThrowIfDisposed();
            
            return _keys.GetKeysForNamedGroup(namedGroup); 
        }

        public bool HasKeyForNamedGroup(NamedGroup namedGroup)
        {
            ThrowIfDisposed();
            
            return _keys.HasKeyForNamedGroup(namedGroup); 
        }

        /// <summary>
        /// Wipes the stored key pairs; like the other members, it throws once the message is
        /// disposed.
        /// </summary>
        public void DestroyKeys()
        {
            ThrowIfDisposed();
            
            _keys.DestroyKeys(); 
        }


        protected override int GetTlsLength()
        {
            // A pseudo message contributes no bytes to the TLS stream.
            return 0;
        }

        protected override HandshakeMessageType GetMessageType()
        {
            return HandshakeMessageType.ServerNegotiatedParamsPseudoMessage;
        }

        protected override Tls13Result<HandshakeTransitionResult> DoTriggerTransition(IHandshakeConnectionState connectionState)
        {
            // Double dispatch: the state's overload for this message type runs, and its result is
            // the transition.
            return connectionState.HandleMessage(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Keys are wiped only on the disposing path; with disposing false this method does
            // nothing.
            if (disposing)
            {
                DestroyKeys();
            }
        }
    }
}
