/*
 * Stands in for per-connection TLS state when no connection-scoped ITlsConnectionInfo
 * implementation has been registered. Every getter, setter and method throws an
 * InvalidOperationException whose message says to register one. Nothing is stored, so the single
 * Default instance can be shared by any caller, and the first touch of any member reports the
 * missing registration.
 */
using System;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.PresharedKey;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13 {
	internal class InvalidTlsConnectionStateInfo : ITlsConnectionInfo {

		private const string SCOPED_ITLSCONNECTIONINFO_NOT_REGISTERED_ERROR =
			"You should register ITlsConnectionInfo implementation in the TLS connection scoped services.";

		/// <summary>
		/// This is the only instance the shown code creates, and the private constructor below
		/// keeps other code from making more.
		/// </summary>
		public static readonly InvalidTlsConnectionStateInfo Default = new InvalidTlsConnectionStateInfo();

		private InvalidTlsConnectionStateInfo() { }

		public Optional<ClientServerCertificatePair> CertificatePair {
			get => throw createInvalidInstanceException();
			set => throw createInvalidInstanceException();
		}

		public Optional<TlsCipher> Cipher {
			get => throw createInvalidInstanceException();
			set => throw createInvalidInstanceException();
		}

		/// <summary>
		/// This property is get-only, so unlike the paired properties only the read throws here.
		/// </summary>
		public ThreadSafeMinimalisticList<PskSessionTicket> PskSessionTickets => throw createInvalidInstanceException();

		public PskSessionTicket LastPskSessionTicket {
			get => throw createInvalidInstanceException();
			set => throw createInvalidInstanceException();
		}

		public bool IsReadAllowed => throw createInvalidInstanceException();

		public string ApplicationProtocol {
			get => throw createInvalidInstanceException();
			set => throw createInvalidInstanceException();
		}

		public ArrayView<byte> ServerFinishedData {
			get => throw createInvalidInstanceException();
			set => throw createInvalidInstanceException();
		}

		public int Tls13ConnectionId {
			get => throw createInvalidInstanceException();
			set => throw createInvalidInstanceException();
		}

		public int? OldTlsSocketId {
			get => throw createInvalidInstanceException();
			set => throw createInvalidInstanceException();
		}

		public bool AllowReadData() {
			throw createInvalidInstanceException();
		}

		public bool DisallowReadData() {
			throw createInvalidInstanceException();
		}

		/// <summary>
		/// Each call returns a new exception with the same message. The members apply throw to the
		/// result themselves because this method only builds it.
		/// </summary>
		private static InvalidOperationException createInvalidInstanceException() {
			return new InvalidOperationException(SCOPED_ITLSCONNECTIONINFO_NOT_REGISTERED_ERROR);
		}

	}
}
