/*
 * Declares contracts the rest of the namespace codes against: item and entry pair validation,
 * endpoint-based resolution, cipher transforms and TLS 1.3 cipher-suite encryptor and decryptor
 * factories, password key derivation, incremental hashing, socket observation and channel
 * creation. It also declares state and protocol-version enums and two extra SSH option flags.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

namespace qcfqf
{
	internal interface IPairValidator
	{
		bool ValidateItems(adcbe first, adcbe second, icfda context);
		bool ValidateEntries(obtsk first, obtsk second, icfda context);
		bool ValidateEntries(obtsk first, obtsk second, thzeb context);
	}

	internal delegate pjzxk<xexmd> EndPointDraterior(EndPoint targetEndPoint);

	internal interface ICipherTransform : bgkzs, IDisposable
	{
		void Initialize(fipkg parameters);
		/// <summary>
		/// The nonce, associatedData and tag parameters give this the shape of an
		/// authenticated-encryption call.
		/// </summary>
		int Process(kwasc<byte> input, kwasc<byte> output, kwasc<byte> nonce, kwasc<byte> associatedData, kwasc<byte> tag);
	}

	internal interface ITls13CipherFactory : eftef, IDisposable
	{
		ppsuk CreateEncryptor(StandardCipherSuite suite, mnvhv secret, lktmr options);
		ppsuk CreateEncryptor(StandardCipherSuite suite, mnvhv secret);
		rzafd CreateDecryptor(StandardCipherSuite suite, mnvhv secret, lktmr options);
		rzafd CreateDecryptor(StandardCipherSuite suite, mnvhv secret);
	}

	internal interface IKeyDerivation : IDisposable
	{
		vdzoj DeriveKey(kwasc<byte> password, KeyDerivationParameters parameters);
	}

	internal delegate bool SessionErrorHandler(wnuju log, int sessionObjectId, Exception error);

	internal interface IHashContext : IDisposable
	{
		ransg Value { get; }
		HashingAlgorithmId Algorithm { get; }
		nrrap Info { get; }
		/// <summary>
		/// Data can be fed in several Update calls.
		/// </summary>
		void Update(kwasc<byte> data);
		ransg Snapshot { get; }
		IHashContext Clone();
	}

	internal interface ISocketObserver
	{
		void OnSocketCreated(Socket socket);
		void Log(LogLevel level, string message, Exception error);
	}

	internal interface IChannelFactory : kvsez
	{
		niili CreateChannel(lpwja source, int id, wnuju log, tkega options);
	}

	internal enum OperationState : int
	{
		None = 0,
		Pending = 1,
		Active = 2,
		Closed = 3,
	}

	internal enum CompletionState : int
	{
		None = 0,
		Partial = 1,
		Complete = 2,
	}

	/// <summary>
	/// The values are the two-byte version codes TLS puts on the wire; for example, 0x0303 is TLS
	/// 1.2.
	/// </summary>
	internal enum ProtocolVersion : ushort
	{
		None = 0,
		Tls10 = 0x0301,
		Tls11 = 0x0302,
		Tls12 = 0x0303,
		Tls13 = 0x0304,
	}

	internal static class ExtraSshOptions
	{
		/// <summary>
		/// Each constant is a single bit, so both can be combined into one SshOptions value with
		/// bitwise OR.
		/// </summary>
		public const SshOptions First = (SshOptions)0x200000;
		public const SshOptions Second = (SshOptions)0x400000;
	}
}
