#if XPLAT_TLS && ENABLE_NET_SECURITY

using System;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Utils;
using Rebex.Utils.Functional;
using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using System.Collections.Generic;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Tls13.CryptoServices
{
	internal interface ICertificateService : IDisposable
	{
		ArrayView<CertificateEntry> CreateCertificateList(CertificateChain chain, ChainExportMode chainMode);
		ArrayView<CertificateEntry> CreateCertificateList(CertificateChain chain);
		TranscriptHashSignatureAlgorithmPair SignTranscriptHash(Certificate cert, IEnumerable<SignatureScheme> algorithm, ArrayView<byte> transcriptHash, EndPointRole role);
		Optional<CertificateChain> GetCertificateChain(ArrayView<CertificateEntry> certificateList);
		bool VerifySignature(Certificate cert, ArrayView<byte> signature, SignatureScheme algorithm, ArrayView<byte> transcriptHash, EndPointRole role);
		Optional<CertificateChain> GetClientCertificate(ArrayView<DistinguishedName> distinguishedNames);
		Optional<CertificateChain> GetServerCertificate(ArrayView<CertificateChain> availableCertificates, ArrayView<SignatureScheme> allowedSignatureSchemes, ArrayView<SignatureScheme> allowedKeySchemes);
		TlsCertificateAcceptance VerifyCertificate(CertificateChain certificateChain, ServerName serverName);
		bool IsValidCertificateVerifySignatureScheme(SignatureScheme signatureScheme);
		bool IsSignatureSchemeMatchingCertificate(CertificateChain chain, SignatureScheme signatureScheme);
	}

	internal interface IHandshakeSecretDeriver : IDisposable
	{
		Secret DeriveSecret(ArrayView<byte> otherPublicKey, KeyDerivationParameters parameters);
	}

	internal interface IHandshakeSecretDeriverProvider : IDisposable
	{
		IHandshakeSecretDeriver CreateDeriver(NamedGroup namedGroup, Optional<AsymmetricKeyAlgorithm> privateKey);
		bool IsNamedGroupSupported(NamedGroup namedGroup);
	}

	internal interface IHashService : IDisposable
	{
		MessagesHash CurrentHash { get; }
		HashingAlgorithmId HashingAlgorithmId { get; }
		HashSizeInBytes HashSizeInBytes { get; }
		void HashData(ArrayView<byte> hashData);
		MessagesHash EmptyArrayHash { get; }
		IHashService Clone();
	}

	internal interface IHashServiceProvider : IDisposable
	{
		IHashService         CreateHashService(StandardCipherSuite cipherSuite);
		IHashService         CreateHashService(HashingAlgorithmId hahAlgorithmId);
		bool                 IsCipherSuiteSupported(StandardCipherSuite cipherSuite);
		HashingAlgorithm     CreateHashingAlgorithm(HashingAlgorithmId hahAlgorithmId);
		HashingAlgorithmId   GetHashAlgorithmIdForCipherSuite(StandardCipherSuite cipherSuite);
	}

	internal interface IPrivatePublicKeyPairGenerator : IDisposable
	{
		PrivatePublicKeyForNamedGroup GeneratePair(NamedGroup namedGroup);
		bool                          IsValidPublicKey(NamedGroup serverShareGroup, ArrayView<byte> publicKey);
	}

	internal interface IRandomBytesGenerator : IDisposable
	{
		ArrayView<byte> GenerateRandomBytes(int numberOfBytes);
		uint            GetRandomUint();
		uint            GetRandomUint(uint maxValue);
	}

	internal interface IServerCertificateService : ICertificateService, IDisposable
	{
		ArrayView<DistinguishedName> GetAllowedAuthoritiesFor(ServerName serverName);
	}
}

#endif
