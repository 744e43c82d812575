/*
 * Acts as a placeholder ITlsConnectionInfo in which every property accessor and method throws
 * InvalidOperationException, telling the caller to register a real implementation in the
 * connection scoped services. The private constructor makes the static Instance the only object. A
 * fresh exception is built on each access.
 */
using System;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Tls13.Services
{
	/// <summary>
	/// Stands in for a connection info that has not been registered; every member throws.
	/// </summary>
	internal class UnregisteredTlsConnectionInfo : ITlsConnectionInfo
	{
		private const string ErrorMessage = "You should register ITlsConnectionInfo implementation in the TLS connection scoped services.";

		private UnregisteredTlsConnectionInfo()
		{
		}

		public Repository<CipherSuiteDefinition> CipherSuiteDefinitions
		{
			// The getter and setter are expression-bodied throws, so both fail at once and no
			// state is ever stored.
			get => throw CreateException();
			set => throw CreateException();
		}

		public Repository<TlsCipher> Ciphers
		{
			get => throw CreateException();
			set => throw CreateException();
		}

		public ReadOnlyRepository<NamedGroup> SupportedGroups => throw CreateException();

		public NamedGroup SelectedGroup
		{
			get => throw CreateException();
			set => throw CreateException();
		}

		public bool IsEstablished => throw CreateException();

		public string ServerName
		{
			get => throw CreateException();
			set => throw CreateException();
		}

		public ReadOnlySpan<byte> SessionId
		{
			get => throw CreateException();
			set => throw CreateException();
		}

		public int MaxRecordSize
		{
			get => throw CreateException();
			set => throw CreateException();
		}

		public int? MaxEarlyDataSize
		{
			get => throw CreateException();
			set => throw CreateException();
		}

		public bool IsClient()
		{
			throw CreateException();
		}

		public bool IsServer()
		{
			throw CreateException();
		}

		/// <summary>
		/// Builds a new exception on every call, so no exception object is shared between throws.
		/// </summary>
		private static InvalidOperationException CreateException()
		{
			return new InvalidOperationException(ErrorMessage);
		}

		public static readonly UnregisteredTlsConnectionInfo Instance = new UnregisteredTlsConnectionInfo();
	}
}
