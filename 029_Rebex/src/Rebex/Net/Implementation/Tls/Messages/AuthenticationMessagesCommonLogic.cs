/*
 * Builds and sends the local side's TLS Certificate, CertificateVerify and Finished handshake
 * messages, and checks fields of a received CertificateRequest. CreateCertificateMessageFields
 * picks a certificate through SelectCertificate, queues and sends a Certificate message, then
 * chains into CreateCertificateVerifyMessage, which signs the current transcript hash and sends
 * CertificateVerify. CreateFinishedMessage derives verify data from this side's traffic secret and
 * the transcript hash, sends Finished and records it. Every outgoing message goes through
 * context.Prepare and then context.Send. The caller's messageInfos list is shared across these
 * calls, gains one entry per message built, and is returned as the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using ExtensionType = global::ollck.ExtensionType;
using SignatureScheme = global::xaaom.SignatureScheme;
using ConnectionEnd = global::ccwsx.ConnectionEnd;

namespace Rebex.Net.Implementation.Tls.Messages
{
	internal static class AuthenticationMessagesCommonLogic
	{
		public const string EmptyCertificateRequestContextErrorMessage = "Certificate request context cannot be empty.";
		public const string NonEmptyCertificateRequestContextErrorMessage = "Certificate request context should have zero length.";
		private const string SignatureAlgorithmsExtensionCountErrorMessage = "Required one SignatureAlgorithms extension.";
		private const string CertificateAuthoritiesExtensionCountErrorMessage = "CertificateAuthorities extension - invalid number of extensions (expected 0 or 1).";
		private const string NoSuitableCertificateErrorMessage = "No certificate can be selected.";

		public static Result<Unit> CheckCertificateAuthorities( CertificateRequestMessage message )
		{
			// The CertificateAuthorities extension is optional, so zero occurrences pass and only
			// two or more fail; SelectCertificate relies on this because SingleOrDefault throws on
			// duplicates.
			if ( message.GetExtensions( ExtensionType.CertificateAuthorities ).Count() > 1 )
				return TlsFailure.IllegalParameter( "AuthMessagesCommonLogic/checkCertificateAuthorities - CertificateAuthorities extension - invalid number of extensions (expected 0 or 1)." );

			return Unit.Value;
		}

		public static Result<Unit> CheckSignatureAlgorithmsExtension( CertificateRequestMessage message )
		{
			// Exactly one SignatureAlgorithms extension is required: both zero and two fail, which
			// keeps the Single call in CreateCertificateVerifyMessage from throwing.
			if ( message.GetExtensions( ExtensionType.SignatureAlgorithms ).Count() != 1 )
				return TlsFailure.IllegalParameter( "AuthMessagesCommonLogic/checkSignatureAlgorithmsExtension - Required one SignatureAlgorithms extension." );

			return Unit.Value;
		}

		public static Result<Unit> CheckIsEmptyCertificateRequestContext( CertificateRequestMessage message )
		{
			// A request context of length 3 fails here but passes
			// CheckIsNonEmptyCertificateRequestContext; a length-0 context does the opposite.
			if ( message.Context.Length > 0 )
				return TlsFailure.IllegalParameter( "AuthMessagesCommonLogic/CheckIsEmptyCertificateRequestContext - Certificate request context should have zero length." );

			return Unit.Value;
		}

		public static Result<Unit> CheckIsNonEmptyCertificateRequestContext( CertificateRequestMessage message )
		{
			if ( message.Context.Length == 0 )
				return TlsFailure.IllegalParameter( "AuthMessagesCommonLogic/CheckIsNonEmptyCertificateRequestContext - Certificate request context cannot be empty." );

			return Unit.Value;
		}

		/// <summary>
		/// A client with no request returns None before anything is queued or sent, so no
		/// Certificate message goes out. Otherwise the result is the selected certificate, which is
		/// None for a client that had nothing suitable.
		/// </summary>
		public static Result<Optional<CertificateChain>> CreateCertificateMessageFields( Optional<CertificateRequestMessage> request, ReadOnlyBuffer<CertificateChain> certificates, KeySchedule keySchedule, bool isEncrypted, List<HandshakeMessageInfo> messageInfos, CertificateHandler handler, HandshakeTranscript transcript, HandshakeContext context, ReadOnlyBuffer<SignatureScheme> signatureAlgorithms, ReadOnlyBuffer<SignatureScheme> signatureAlgorithmsCert, TlsLogger logger )
		{
			var side = context.Side;

			if ( side == ConnectionEnd.Client )
			{
				if ( request.IsNone )
					return Optional.None<CertificateChain>();

				logger.Write( LogLevel.Debug, "TLS", "Client certificate authentication was requested." );
			}

			var certificate = SelectCertificate(
									handler,
									certificates,
									request,
									side,
									signatureAlgorithms,
									signatureAlgorithmsCert );

			if ( side == ConnectionEnd.Client )
			{
				// Only logging: a chain whose LeafCertificate is null is reported as no suitable
				// certificate.
				OptionExtensions.Where( certificate, c => c.LeafCertificate != null ).Handle(
					c => LoggerExtensions.Write( logger, LogLevel.Debug, "TLS", "Suitable client certificate is available ('{0}').", new object[] { c.LeafCertificate.GetSubject() } ),
					() => logger.Write( LogLevel.Debug, "TLS", "No suitable client certificate is available." )
				);
			}
			else
			{
				// A server must present a certificate, but a client carries on and sends an empty
				// Certificate message.
				if ( certificate.IsNone )
					return TlsFailure.HandshakeFailure( NoSuitableCertificateErrorMessage );
			}

			// With no certificate the entry list is empty; the context echoes the request's
			// context, or is empty when there is no request.
			var entries = certificate.Match( c => handler.GetCertificateEntries( c ), () => ReadOnlyBuffer<CertificateEntry>.Empty );
			var certificateMessage = new CertificateMessage( request.Match( r => r.Context, () => ReadOnlyBuffer<byte>.Empty ), entries );
			messageInfos.Add( new HandshakeMessageInfo( certificateMessage, keySchedule, false, isEncrypted ) );

			request.Handle(
				r =>
				{
					// For post-handshake requests the request and then the Certificate are
					// appended here, in that order, so the hash signed in CertificateVerify covers
					// both.
					if ( r.IsPostHandshake() )
					{
						transcript.Append( r.RawData );
						transcript.Append( certificateMessage.RawData );
					}
				},
				() => { }
			);

			var sent = ResultExtensions.SelectMany(
							context.Prepare( certificateMessage ),
							m => context.Send( m ),
							( prepared, written ) => new Pair<HandshakeMessage, HandshakeMessage>( prepared, written ) );

			// The message list produced by the CertificateVerify step is discarded; the caller
			// receives the selected certificate.
			return ResultExtensions.SelectMany(
						sent,
						_ => CreateCertificateVerifyMessage( messageInfos, isEncrypted, request, handler, certificate, keySchedule, transcript, context, logger ),
						( _, infos ) => certificate );
		}

		public static Optional<CertificateChain> SelectCertificate( CertificateHandler handler, ReadOnlyBuffer<CertificateChain> certificates, Optional<CertificateRequestMessage> request, ConnectionEnd side, ReadOnlyBuffer<SignatureScheme> signatureAlgorithms, ReadOnlyBuffer<SignatureScheme> signatureAlgorithmsCert )
		{
			// A server chooses by both signature algorithm lists; a client chooses only by the
			// authorities the server named.
			if ( side != ConnectionEnd.Client )
				return handler.SelectServerCertificate( certificates, signatureAlgorithms, signatureAlgorithmsCert );

			Extension extension = request.Match( r => r.GetExtensions( ExtensionType.CertificateAuthorities ).SingleOrDefault(), () => null );
			// With no request, or a request lacking the extension, the client selects from an
			// empty authority list.
			var authorities = extension != null ? extension.As<CertificateAuthoritiesExtension>().Authorities : ReadOnlyBuffer<DistinguishedName>.Empty;

			return handler.SelectClientCertificate( authorities );
		}

		/// <summary>
		/// The Finished message is sent inside ComputeFinishedMessage, and its info is added only
		/// after that step yields a message; the same list is then returned.
		/// </summary>
		public static Result<List<HandshakeMessageInfo>> CreateFinishedMessage( List<HandshakeMessageInfo> messageInfos, bool isEncrypted, Func<Secret, TranscriptHash, HashingAlgorithmId, ReadOnlyBuffer<byte>> computeVerifyData, KeySchedule keySchedule, bool isLast, HandshakeTranscript transcript, HandshakeContext context )
		{
			var added = ResultExtensions.Select(
							ComputeFinishedMessage( keySchedule.Secrets, computeVerifyData, transcript, context ),
							finished => new ItemPair<FinishedMessage, HandshakeMessageInfo>( finished, AddFinishedMessage( finished, keySchedule, messageInfos, isEncrypted, isLast ) ) );

			return ResultExtensions.Select( added, _ => messageInfos );
		}

		private static Result<List<HandshakeMessageInfo>> CreateCertificateVerifyMessage( List<HandshakeMessageInfo> messageInfos, bool isEncrypted, Optional<CertificateRequestMessage> request, CertificateHandler handler, Optional<CertificateChain> certificate, Optional<KeySchedule> keySchedule, HandshakeTranscript transcript, HandshakeContext context, TlsLogger logger )
		{
			// Without a certificate no CertificateVerify is built, and the list comes back
			// unchanged.
			if ( certificate.IsNone )
				return messageInfos;

			// With a request, the algorithms come from it; otherwise (the server side) they come
			// from the most recent ClientHello. Single throws unless exactly one extension is
			// present.
			var extension = request.Match(
									r => r.GetExtensions( ExtensionType.SignatureAlgorithms ),
									() => context.GetMessages<ClientHelloMessage>().Last().GetExtensions( ExtensionType.SignatureAlgorithms ) )
								.Single().As<SignatureAlgorithmsExtension>();

			// Intersect keeps the peer's order and drops duplicates: peer [A, B, C] with settings
			// [C, A] gives [A, C].
			var sortedSignatureAlgorithms = extension.Algorithms.Intersect( context.Settings.SignatureAlgorithms );

			if ( context.Side == ConnectionEnd.Client )
			{
				logger.Write( LogLevel.Info, "TLS", "Performing client certificate authentication." );
			}

			// The hash is taken before CertificateVerify itself is appended, so the signature
			// covers everything up to and including the Certificate message.
			SignatureResult signature = handler.Sign(
									certificate.GetValue().LeafCertificate,
									sortedSignatureAlgorithms,
									(ReadOnlyBuffer<byte>)transcript.Hash,
									context.Side );

			if ( LoggerExtensions.IsEnabled( logger, LogLevel.Debug ) )
			{
				LoggerExtensions.Write( logger, LogLevel.Debug, "TLS", "Generated CertificateVerify message with {0} signature.",
					new object[] { TlsFormatting.FormatSignatureScheme( signature.Scheme ) }
				);
			}

			var verifyMessage = new CertificateVerifyMessage( signature.Scheme, signature.Signature );
			messageInfos.Add( new HandshakeMessageInfo( verifyMessage, keySchedule, false, isEncrypted ) );

			var sent = ResultExtensions.SelectMany(
							context.Prepare( verifyMessage ),
							m => context.Send( m ),
							( prepared, written ) => new StepPair<HandshakeMessage, HandshakeMessage>( prepared, written ) );

			return ResultExtensions.SelectMany(
						sent,
						_ => UpdateTranscript( transcript, request, verifyMessage ),
						( _, unit ) => messageInfos );
		}

		/// <summary>
		/// Only post-handshake exchanges update the transcript here; otherwise the transcript is
		/// left untouched and Unit is returned.
		/// </summary>
		private static Result<Unit> UpdateTranscript( HandshakeTranscript transcript, Optional<CertificateRequestMessage> request, CertificateVerifyMessage verifyMessage )
		{
			request.Handle(
				r =>
				{
					if ( r.IsPostHandshake() )
						transcript.Append( verifyMessage.RawData );
				},
				() => { }
			);

			return Unit.Value;
		}

		private static Result<FinishedMessage> ComputeFinishedMessage( TrafficSecrets secrets, Func<Secret, TranscriptHash, HashingAlgorithmId, ReadOnlyBuffer<byte>> computeVerifyData, HandshakeTranscript transcript, HandshakeContext context )
		{
			// Each side keys its Finished with its own traffic secret: a client uses ClientSecret
			// and a server uses ServerSecret.
			Secret secret = context.Side == ConnectionEnd.Client ? (Secret)secrets.ClientSecret : secrets.ServerSecret;
			var verifyData = computeVerifyData( secret, transcript.Hash, transcript.HashAlgorithm );

			var finished = new FinishedMessage( verifyData );

			return ResultExtensions.SelectMany(
						context.Prepare( finished ),
						m => context.Send( m ),
						( prepared, written ) => finished );
		}

		/// <summary>
		/// The isLast flag is stored only on the Finished entry; Certificate and CertificateVerify
		/// entries always pass false.
		/// </summary>
		private static HandshakeMessageInfo AddFinishedMessage( FinishedMessage finished, KeySchedule keySchedule, ICollection<HandshakeMessageInfo> messageInfos, bool isEncrypted, bool isLast )
		{
			var info = new HandshakeMessageInfo( finished, keySchedule, isLast, isEncrypted );
			messageInfos.Add( info );
			return info;
		}
	}
}
