/*
 * Builds the client side of TLS certificate authentication. It validates a received
 * CertificateRequest, picks a client certificate chain, and queues and writes the Certificate,
 * CertificateVerify and Finished messages. TrySelectCertificateChain adds a Certificate message to
 * the caller's list and writes it through the handshake context. When a chain was chosen, it then
 * composes CertificateVerify. ComposeFinishedMessage is a separate step that appends Finished. The
 * caller's list and the HandshakeHash are shared mutable state: messages are appended in call
 * order, and for post-handshake requests the request, Certificate and CertificateVerify bytes are
 * folded into the hash in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using SignatureScheme = global::xaaom.SignatureScheme;

namespace Rebex.Net.Tls
{
	internal static class AuthMessagesCommonLogic
	{
		public const string CertificateRequestContextShouldEmptyError = "Certificate request context should have zero length.";
		public const string CertificateRequestContextCannotBeEmptyError = "Certificate request context cannot be empty.";
		private const string NoSignatureAlgorithmsExtensionsErrorFormat = "Required one SignatureAlgorithms extension.";
		private const string NoCertificateToSelect = "No certificate can be selected.";

		/// <summary>
		/// Returns a protocol failure when the request lacks a signature_algorithms extension.
		/// ComposeCertificateVerifyMessage reads that extension with GetValue and no check of its
		/// own.
		/// </summary>
		public static Result<Unit> CheckRequiredSignatureAlgorithmsExtensionDefined( CertificateRequest request )
		{
			Maybe<TlsExtension> signAlgs = request.GetExtension( TlsExtensionType.SignatureAlgorithms );
			if( signAlgs.IsNothing )
			{
				return (Result<Unit>)Failure.Protocol( "AuthMessagesCommonLogic/checkSignatureAlgorithmsExtension - " + NoSignatureAlgorithmsExtensionsErrorFormat );
			}
			return (Result<Unit>)Unit.Value;
		}

		/// <summary>
		/// Passes only a zero-length request context: 0 bytes succeeds, 1 byte or more fails.
		/// </summary>
		public static Result<Unit> CheckIsEmptyCertificateRequestContext( CertificateRequest request )
		{
			ReadOnlyArray<byte> certReqestContext = request.Context;
			if( certReqestContext.Length > 0 )
			{
				return (Result<Unit>)Failure.Protocol( "AuthMessagesCommonLogic/CheckIsEmptyCertificateRequestContext - " + CertificateRequestContextShouldEmptyError );
			}
			return (Result<Unit>)Unit.Value;
		}

		/// <summary>
		/// The inverse of the previous check: a zero-length context fails, any non-empty context
		/// passes.
		/// </summary>
		public static Result<Unit> CheckIsNonEmptyCertificateRequestContext( CertificateRequest request )
		{
			ReadOnlyArray<byte> certReqestContext = request.Context;
			if( certReqestContext.Length == 0 )
			{
				return (Result<Unit>)Failure.Protocol( "AuthMessagesCommonLogic/CheckIsNonEmptyCertificateRequestContext - " + CertificateRequestContextCannotBeEmptyError );
			}
			return (Result<Unit>)Unit.Value;
		}

		/// <summary>
		/// In PostHandshake mode with no request, returns Nothing and queues nothing. In other
		/// modes, finding no chain is a handshake failure. In PostHandshake mode, finding no chain
		/// still sends an empty Certificate message and skips CertificateVerify.
		/// </summary>
		public static Result<Maybe<CertificateChain>> TrySelectCertificateChain( Maybe<CertificateRequest> request,
			ReadOnlyArray<CertificateChain> certChains,
			TrafficKeys keys,
			bool isPha,
			List<OutgoingMessage> resultMessagesToSend,
			ClientCertificateHandler certificateHandler,
			HandshakeHash handshakeHash,
			ClientHandshakeContext context,
			ReadOnlyArray<SignatureScheme> clientSignatureAlgorithms,
			ReadOnlyArray<SignatureScheme> clientCertificateSignatureAlgorithms,
			ILogWriter logger )
		{
			ClientAuthenticationMode authMode = context.AuthenticationMode;
			if( authMode == ClientAuthenticationMode.PostHandshake )
			{
				if( request.IsNothing )
				{
					return (Result<Maybe<CertificateChain>>)Maybe.Nothing<CertificateChain>();
				}

				logger.Write( LogLevel.Debug, "TLS", "Client certificate authentication was requested." );
			}

			Maybe<CertificateChain> clientCert = SelectCertificateChainToUse( certificateHandler, certChains, request, authMode, clientSignatureAlgorithms, clientCertificateSignatureAlgorithms );

			if( authMode == ClientAuthenticationMode.PostHandshake )
			{
				if( clientCert.IsSomething )
				{
					Certificate leafCert = clientCert.GetValue().LeafCertificate;
					// A chain whose leaf is null is logged as unsuitable, yet it is still returned
					// and its entries are still sent below.
					if( leafCert != null )
					{
						logger.WriteFormat( LogLevel.Debug, "TLS", "Suitable client certificate is available ('{0}').", leafCert.GetSubject() );
					}
					else
					{
						logger.Write( LogLevel.Debug, "TLS", "No suitable client certificate is available." );
					}
				}
				else
				{
					logger.Write( LogLevel.Debug, "TLS", "No suitable client certificate is available." );
				}
			}
			else if( clientCert.IsNothing )
			{
				return (Result<Maybe<CertificateChain>>)Failure.Handshake( NoCertificateToSelect );
			}

			// With no chain the entry list is empty, which produces an empty Certificate message.
			ReadOnlyArray<CertificateEntry> entries = clientCert.IsSomething ? certificateHandler.GetCertificateEntries( clientCert.GetValue() ) : ReadOnlyArray<CertificateEntry>.Empty;

			// The Certificate message echoes the request's context, or carries an empty context
			// when there is no request.
			var certMsg = new CertificateMessage( request.IsSomething ? request.GetValue().Context : ReadOnlyArray<byte>.Empty, entries );

			resultMessagesToSend.Add( new OutgoingMessage( certMsg, (Maybe<TrafficKeys>)keys, false, isPha ) );

			if( request.IsSomething )
			{
				CertificateRequest requestValue = request.GetValue();
				// Only post-handshake requests add their own bytes and then the Certificate bytes
				// to the hash here. This must happen before CertificateVerify, because its
				// signature covers CurrentHash.
				if( requestValue.IsPostHandshake() )
				{
					handshakeHash.Update( requestValue.RawData );
					handshakeHash.Update( certMsg.RawData );
				}
			}

			// Prepares and writes the Certificate message, then composes CertificateVerify, and
			// yields the selected chain. The message was already added to the list before these
			// steps.
			return from prepared in context.PrepareMessage( certMsg )
				from written in context.WriteMessage( prepared )
				from messages in ComposeCertificateVerifyMessage( resultMessagesToSend, isPha, request, certificateHandler, clientCert, (Maybe<TrafficKeys>)keys, handshakeHash, context, logger )
				select clientCert;
		}

		/// <summary>
		/// Callback mode passes the handler the distinguished names from the request's
		/// certificate_authorities extension, or an empty list when there is no request or no such
		/// extension. Any other mode lets the handler choose from the configured chains using both
		/// algorithm lists.
		/// </summary>
		public static Maybe<CertificateChain> SelectCertificateChainToUse( ClientCertificateHandler certificateHandler,
			ReadOnlyArray<CertificateChain> certChains,
			Maybe<CertificateRequest> request,
			ClientAuthenticationMode authMode,
			ReadOnlyArray<SignatureScheme> clientSignatureAlgorithms,
			ReadOnlyArray<SignatureScheme> clientCertificateSignatureAlgorithms )
		{
			ClientAuthenticationMode state = authMode;
			if( state == ClientAuthenticationMode.Callback )
			{
				Maybe<TlsExtension> exts = request.IsSomething ? request.GetValue().GetExtension( TlsExtensionType.CertificateAuthorities ) : Maybe<TlsExtension>.Nothing;
				ReadOnlyArray<DistinguishedName> authorities = exts.IsSomething ? exts.GetValue().As<CertificateAuthoritiesExtension>().Authorities : ReadOnlyArray<DistinguishedName>.Empty;
				return certificateHandler.RequestCertificate( authorities );
			}
			return certificateHandler.SelectCertificate( certChains, clientSignatureAlgorithms, clientCertificateSignatureAlgorithms );
		}

		/// <summary>
		/// Computes the Finished message, appends it with the isLast flag, and returns the same
		/// list instance it was given.
		/// </summary>
		public static Result<List<OutgoingMessage>> ComposeFinishedMessage( List<OutgoingMessage> resultMessagesToSend,
			bool isPha,
			Func<Secret, TranscriptHash, HashingAlgorithmId, ReadOnlyArray<byte>> computeVerifyData,
			TrafficKeys keys,
			bool isLast,
			HandshakeHash handshakeHash,
			ClientHandshakeContext context )
		{
			return from finished in SendFinishedMessage( keys.Secrets, computeVerifyData, handshakeHash, context )
				let message = AddMessageToSend( finished, keys, resultMessagesToSend, isPha, isLast )
				select resultMessagesToSend;
		}

		private static Result<List<OutgoingMessage>> ComposeCertificateVerifyMessage( List<OutgoingMessage> resultMessagesToSend,
			bool isPha,
			Maybe<CertificateRequest> request,
			ClientCertificateHandler certificateHandler,
			Maybe<CertificateChain> clientCertificateChain,
			Maybe<TrafficKeys> keys,
			HandshakeHash handshakeHash,
			ClientHandshakeContext context,
			ILogWriter logger )
		{
			// With no chain there is nothing to sign, so the list comes back unchanged.
			if( clientCertificateChain.IsNothing )
			{
				return (Result<List<OutgoingMessage>>)resultMessagesToSend;
			}

			// Takes signature_algorithms from the passed request, or else from the request stored
			// in the context. Both paths expect the extension to be present.
			SignatureAlgorithmsExtension certRequestExtension = ( request.IsSomething ? request.GetValue().GetExtension( TlsExtensionType.SignatureAlgorithms ) : context.CertificateRequest.GetValue().GetExtension( TlsExtensionType.SignatureAlgorithms ) ).GetValue().As<SignatureAlgorithmsExtension>();
			TlsParameters parameters = context.Parameters;
			ReadOnlyArray<SignatureScheme> requestedAlgorithms = certRequestExtension.Algorithms;
			ReadOnlyArray<SignatureScheme> supportedAlgorithms = parameters.SignatureSchemes;
			// Intersect keeps the requested order and drops duplicates. For example, requested [A,
			// B, C] and supported [C, A] gives [A, C].
			IEnumerable<SignatureScheme> intersection = Enumerable.Intersect( requestedAlgorithms, supportedAlgorithms );

			if( context.AuthenticationMode == ClientAuthenticationMode.PostHandshake )
			{
				logger.Write( LogLevel.Info, "TLS", "Performing client certificate authentication." );
			}

			// The handler signs the current transcript hash with the leaf certificate, choosing a
			// scheme from the intersection, and reports that scheme in generated.Scheme.
			SignatureResult generated = certificateHandler.Sign( clientCertificateChain.GetValue().LeafCertificate, intersection, (ReadOnlyArray<byte>)handshakeHash.CurrentHash, context.AuthenticationMode );

			if( logger.IsEnabled( LogLevel.Debug ) )
			{
				logger.WriteFormat( LogLevel.Debug, "TLS", "Generated CertificateVerify message with {0} signature.", SignatureSchemeInfo.GetName( generated.Scheme ) );
			}

			var clientVerifyMsg = new CertificateVerifyMessage( generated.Scheme, generated.Signature );

			// Queued with the same keys and isPha flag as the Certificate message. It is never
			// marked last.
			resultMessagesToSend.Add( new OutgoingMessage( clientVerifyMsg, keys, false, isPha ) );

			return from prepared in context.PrepareMessage( clientVerifyMsg )
				from written in context.WriteMessage( prepared )
				from included in IncludeMessageToPostHandshakeIfPresent( handshakeHash, request, clientVerifyMsg )
				select resultMessagesToSend;
		}

		/// <summary>
		/// Adds the CertificateVerify bytes to the hash only for post-handshake requests. This runs
		/// after signing, so the signature covers the transcript only up to the Certificate
		/// message.
		/// </summary>
		private static Result<Unit> IncludeMessageToPostHandshakeIfPresent( HandshakeHash handshakeHash, Maybe<CertificateRequest> request, CertificateVerifyMessage msg )
		{
			if( request.IsNothing )
			{
				return (Result<Unit>)Unit.Value;
			}
			CertificateRequest requestValue = request.GetValue();
			if( requestValue.IsPostHandshake() )
			{
				handshakeHash.Update( msg.RawData );
			}
			return (Result<Unit>)Unit.Value;
		}

		private static Result<FinishedMessage> SendFinishedMessage( TrafficSecrets secrets,
			Func<Secret, TranscriptHash, HashingAlgorithmId, ReadOnlyArray<byte>> computeVerifyData,
			HandshakeHash handshakeHash,
			ClientHandshakeContext context )
		{
			// PostHandshake mode derives verify data from the application secret; every other mode
			// uses the handshake secret.
			Secret secret = context.AuthenticationMode == ClientAuthenticationMode.PostHandshake ? (Secret)secrets.ApplicationSecret : (Secret)secrets.HandshakeSecret;
			TranscriptHash transcriptHash = handshakeHash.CurrentHash;
			// The verify data covers the current transcript hash under the hash's own algorithm,
			// so every message hashed earlier affects it.
			ReadOnlyArray<byte> verifyData = computeVerifyData( secret, transcriptHash, handshakeHash.Algorithm );

			var finishedMsg = new FinishedMessage( verifyData );
			return from prepared in context.PrepareMessage( finishedMsg )
				from written in context.WriteMessage( prepared )
				select finishedMsg;
		}

		/// <summary>
		/// Wraps Finished with its keys and passes isLast through, so the caller can mark the final
		/// message of a flight.
		/// </summary>
		private static OutgoingMessage AddMessageToSend( FinishedMessage finishedMsg, TrafficKeys keys, ICollection<OutgoingMessage> resultMessagesToSend, bool isPha, bool isLast )
		{
			var si = new OutgoingMessage( finishedMsg, (Maybe<TrafficKeys>)keys, isLast, isPha );
			resultMessagesToSend.Add( si );
			return si;
		}
	}
}
