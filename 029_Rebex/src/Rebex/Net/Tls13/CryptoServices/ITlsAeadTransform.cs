#if XPLAT_TLS

using System;
using Rebex.IO;
using Rebex.Utils;
using Rebex.Net.Tls13.RecordProtocol;

namespace Rebex.Net.Tls13.CryptoServices
{
	internal interface ITlsAeadTransform : IDisposable
	{
		AuthTagSizeInBytes AuthTagSize { get; }
		PacketStream GetAuthDataWriter();
		ArrayView<byte> Iv { get; }
		ArrayView<byte> CurrentStaticIv { get; }
	}

	internal interface ITlsAeadDecryptor : ITlsAeadTransform
	{
		int Decrypt(ArrayView<byte> inputBuffer, ArrayView<byte> outputBuffer, ArrayView<byte> iv, ArrayView<byte> authTag, ArrayView<byte> aaData);
		void TransformIv(IReadRecordStatistics readRecordStatistics);
	}

	internal interface ITlsAeadEncryptor : ITlsAeadTransform
	{
		void TransformIv(IWriteRecordStatistics writeRecordStatistics);
		int Encrypt(ArrayView<byte> inputBuffer, ArrayView<byte> outputBuffer, ArrayView<byte> iv, ArrayView<byte> authTag, ArrayView<byte> aaData);
	}

	internal interface ITlsAeadClientDecryptor : ITlsAeadDecryptor
	{
		void SetIv(ClientAeadIv clientIv);
	}

	internal interface ITlsAeadClientEncryptor : ITlsAeadEncryptor
	{
		void SetIv(ClientAeadIv clientIv);
	}

	internal interface ITlsAeadServerDecryptor : ITlsAeadDecryptor
	{
		void SetIv(ServerAeadIv serverIv);
	}

	internal interface ITlsAeadServerEncryptor : ITlsAeadEncryptor
	{
		void SetIv(ServerAeadIv serverIv);
	}

	internal interface ITlsAeadInformationProvider : IDisposable
	{
		KeySize GetKeySize(StandardCipherSuite cipherSuite);
		bool IsCipherSuiteSupported(StandardCipherSuite cipherSuite);
		IvSize GetIvSize(StandardCipherSuite cipherSuite);
		BlockSizeInBytes GetBlockSize(StandardCipherSuite cipherSuite);
		AuthTagSizeInBytes GetAuthTagSize(StandardCipherSuite cipherSuite);
		ArrayView<StandardCipherSuite> GetSupportedCipherSuites();
	}

	internal interface ITlsAeadClientDecryptorProvider : ITlsAeadInformationProvider
	{
		ITlsAeadClientDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, ClientAeadKey clientKey, AeadTransformParameters transformParameters);
		ITlsAeadClientDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, ClientAeadKey clientKey);
		TlsAeadDecryptor CreateDefaultDecryptor(StandardCipherSuite cipherSuite, ClientAeadKey clientKey, AeadTransformParameters transformParameters);
		TlsAeadDecryptor CreateDefaultDecryptor(StandardCipherSuite cipherSuite, ClientAeadKey clientKey);
	}

	internal interface ITlsAeadClientEncryptorProvider : ITlsAeadInformationProvider
	{
		ITlsAeadClientEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, ClientAeadKey clientKey, AeadTransformParameters transformParameters);
		ITlsAeadClientEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, ClientAeadKey clientKey);
		TlsAeadEncryptor CreateDefaultEncryptor(StandardCipherSuite cipherSuite, ClientAeadKey clientKey, AeadTransformParameters transformParameters);
		TlsAeadEncryptor CreateDefaultEncryptor(StandardCipherSuite cipherSuite, ClientAeadKey clientKey);
	}

	internal interface ITlsAeadServerDecryptorProvider : ITlsAeadInformationProvider
	{
		ITlsAeadServerDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey, AeadTransformParameters transformParameters);
		ITlsAeadServerDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey);
		TlsAeadDecryptor CreateDefaultDecryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey, AeadTransformParameters transformParameters);
		TlsAeadDecryptor CreateDefaultDecryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey);
	}

	internal interface ITlsAeadServerEncryptorProvider : ITlsAeadInformationProvider
	{
		ITlsAeadServerEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey, AeadTransformParameters transformParameters);
		ITlsAeadServerEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey);
		TlsAeadEncryptor CreateDefaultEncryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey, AeadTransformParameters transformParameters);
		TlsAeadEncryptor CreateDefaultEncryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey);
	}
}

#endif
