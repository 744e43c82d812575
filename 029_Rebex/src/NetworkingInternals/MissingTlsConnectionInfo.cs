/*
 * Acts as a placeholder ITlsConnectionInfo whose every property getter, setter and method throws
 * InvalidOperationException. A missing registration therefore fails loudly on first use and never
 * yields default values. The single shared Instance is reachable only through the static field,
 * because the constructor is private.
 */
using System;
using Rebex;
using Rebex.Net;

namespace NetworkingInternals
{
	internal class MissingTlsConnectionInfo : ITlsConnectionInfo
	{
		/// <summary>
		/// The message tells the caller to register a real implementation in the TLS connection
		/// scoped services.
		/// </summary>
		private const string MissingRegistrationMessage = "You should register ITlsConnectionInfo implementation in the TLS connection scoped services.";

		public static readonly MissingTlsConnectionInfo Instance = new MissingTlsConnectionInfo();

		public Optional<NegotiatedProtocol> Protocol
		{
			get
			{
				// Setters throw as well as getters, so writing to the placeholder cannot be
				// silently lost.
				throw CreateException();
			}
			set
			{
				throw CreateException();
			}
		}

		public Optional<NegotiatedCipher> Cipher
		{
			get
			{
				throw CreateException();
			}
			set
			{
				throw CreateException();
			}
		}

		public ValueList<ApplicationProtocolName> ApplicationProtocols
		{
			get
			{
				throw CreateException();
			}
		}

		public ApplicationProtocolName SelectedApplicationProtocol
		{
			get
			{
				throw CreateException();
			}
			set
			{
				throw CreateException();
			}
		}

		public bool IsSessionResumed
		{
			get
			{
				throw CreateException();
			}
		}

		public string ServerName
		{
			get
			{
				throw CreateException();
			}
			set
			{
				throw CreateException();
			}
		}

		public ArrayView<byte> SessionId
		{
			get
			{
				throw CreateException();
			}
			set
			{
				throw CreateException();
			}
		}

		public int MaxRecordSize
		{
			get
			{
				throw CreateException();
			}
			set
			{
				throw CreateException();
			}
		}

		public int? RecordSizeLimit
		{
			get
			{
				throw CreateException();
			}
			set
			{
				throw CreateException();
			}
		}

		private MissingTlsConnectionInfo()
		{
		}

		public bool IsTls13()
		{
			throw CreateException();
		}

		public bool IsServerSide()
		{
			throw CreateException();
		}

		/// <summary>
		/// Each call builds a new exception, so every throw has its own stack trace, and the text
		/// is the same as MissingRegistrationMessage.
		/// </summary>
		private static InvalidOperationException CreateException()
		{
			return new InvalidOperationException("You should register ITlsConnectionInfo implementation in the TLS connection scoped services.");
		}
	}
}
