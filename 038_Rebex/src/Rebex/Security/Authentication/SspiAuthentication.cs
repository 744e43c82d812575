// Stand-in, written from its callers (the GSSAPI key exchange and user authentication of the SSH server, the IMAP
// client's NTLM/GSSAPI login): the Windows SSPI sign-in (Kerberos, NTLM through secur32.dll) is not rebuilt. Each
// step of the exchange refuses with SspiException, which the callers turn into a failed exchange, and the package
// probes (faikg, ywgrg) answer that no package is there.
using System;

namespace Rebex.Security.Authentication
{
	/// <summary>An SSPI security context of one package (Kerberos, NTLM, Negotiate).</summary>
	public class SspiAuthentication
	{
		private readonly string package;

		public SspiAuthentication(string package, SspiCredentialUsage usage, SspiDataRepresentation dataRepresentation, string targetName, SspiRequirements requirements, string userName, string password, string domain)
		{
			this.package = package;
		}

		/// <summary>The TLS channel binding given to the exchange.</summary>
		public ChannelBinding SecureChannelBinding { get; set; }

		/// <summary>Whether this machine has an SSPI package for GSSAPI: no SSPI here.</summary>
		internal static bool faikg()
		{
			return false;
		}

		/// <summary>Whether SSPI can sign the user in (NTLM, GSSAPI): no SSPI here.</summary>
		internal static bool ywgrg(string userName)
		{
			return false;
		}

		/// <summary>Takes the peer's token and gives the next token of the exchange.</summary>
		public byte[] GetNextMessage(byte[] token, out bool completed)
		{
			throw new SspiException("SSPI package '" + package + "' is not available on this platform.");
		}

		/// <summary>Signs a message with the established context.</summary>
		public byte[] MakeSignature(byte[] message)
		{
			throw new SspiException("SSPI package '" + package + "' is not available on this platform.");
		}

		/// <summary>Decrypts a message of the established context (the POP3/IMAP GSSAPI security layer).</summary>
		public byte[] Unwrap(byte[] message, out int qop)
		{
			throw new SspiException("SSPI package '" + package + "' is not available on this platform.");
		}

		/// <summary>Encrypts a message with the established context.</summary>
		public byte[] Wrap(byte[] message, int qop, out bool encrypted)
		{
			throw new SspiException("SSPI package '" + package + "' is not available on this platform.");
		}

		public void Dispose()
		{
		}
	}

	/// <summary>An SSPI call failed.</summary>
	public class SspiException : Exception
	{
		public SspiException(string message) : base(message)
		{
		}
	}
}
