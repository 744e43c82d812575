/*
 * Server side of the SSH transport. It passes RSI.C to the base and to the key-exchange engine,
 * and picks key-exchange handlers and services with the help of a KSI provider. RK first looks up
 * the server's private key for the negotiated host-key algorithm. It then maps the key-exchange
 * name either to an elliptic-curve handler (HRI), given a curve identifier and bit size, or to a
 * Diffie-Hellman handler (TRI), which uses group exchange or a fixed group size. UI creates the
 * transport service with the text from PB, and GB accepts only the "ssh-connection" service.
 */
using System;
using System.Net.Sockets;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Certificates;

namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// Server SSH transport.
	/// </summary>
	internal class HCB : XCB
	{
		/// <summary>
		/// Algorithm provider.
		/// </summary>
		private readonly KSI provider;

		private int settingNumber;

		private string settingText;

		/// <summary>
		/// Constructor.
		/// </summary>
		internal HCB(Socket socket, Type type, int firstValue, int secondValue, KSI provider)
			: base(socket, type, firstValue, secondValue, RSI.C)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (provider == null)
			{
				throw new ArgumentNullException("provider");
			}
			this.provider = provider;
		}

		public int NB
		{
			get
			{
				return settingNumber;
			}
			set
			{
				settingNumber = value;
			}
		}

		/// <summary>
		/// This text is handed to the transport service in UI, so it must be set before UI runs to
		/// take effect.
		/// </summary>
		public string PB
		{
			get
			{
				return settingText;
			}
			set
			{
				settingText = value;
			}
		}

		/// <summary>
		/// Return correct Diffie-Hellman exchange engine.
		/// </summary>
		internal override ZRI SK()
		{
			return new ZRI(provider.I(), this, RSI.C);
		}

		/// <summary>
		/// Initialize appropriate Diffie-Hellman exchange class for selected key exchange method.
		/// </summary>
		internal override BRI RK(string keyExchangeAlgorithm, string hostKeyAlgorithm)
		{
			ISI algorithms = provider.I();
			SignatureHashAlgorithm hashAlgorithm;
			// hashAlgorithm is returned alongside the key. If no key matches, negotiation fails
			// here before any exchange handler is built.
			SshPrivateKey serverKey = algorithms.L(hostKeyAlgorithm, out hashAlgorithm);
			if (serverKey == null)
			{
				throw new WCB(false, YUB.D, "Server key not found.");
			}
			switch (keyExchangeAlgorithm)
			{
			// The ECDH names map to the standard object identifiers of the NIST P-256, P-384 and
			// P-521 curves; Curve25519 is passed by name.
			case "ecdh-sha2-nistp256":
				return new HRI(this, algorithms, serverKey, hashAlgorithm, "1.2.840.10045.3.1.7", 256);
			case "ecdh-sha2-nistp384":
				return new HRI(this, algorithms, serverKey, hashAlgorithm, "1.3.132.0.34", 384);
			case "ecdh-sha2-nistp521":
				return new HRI(this, algorithms, serverKey, hashAlgorithm, "1.3.132.0.35", 521);
			case "curve25519-sha256@libssh.org":
				return new HRI(this, algorithms, serverKey, hashAlgorithm, "curve25519", 256);
			// Both group-exchange variants use the constructor without a size, while the fixed
			// groups pass 1024 or 2048 bits; an unrecognized name returns null.
			case "diffie-hellman-group-exchange-sha1":
			case "diffie-hellman-group-exchange-sha256":
				return new TRI(this, algorithms, serverKey, hashAlgorithm);
			case "diffie-hellman-group1-sha1":
				return new TRI(this, algorithms, serverKey, hashAlgorithm, 1024);
			case "diffie-hellman-group14-sha1":
				return new TRI(this, algorithms, serverKey, hashAlgorithm, 2048);
			default:
				return null;
			}
		}

		/// <summary>
		/// Gets SSH service instance.
		/// </summary>
		internal override TSI UI()
		{
			FSI transportService = new FSI(this, provider, null);
			transportService.WC(settingText);
			return transportService;
		}

		/// <summary>
		/// Gets an implementation of a specific SSH service.
		/// </summary>
		internal OSI GB(string serviceName, JAI context)
		{
			if (serviceName != "ssh-connection")
			{
				throw new WCB(true, YUB.N, "Service not supported by the server.");
			}
			return new SSI(context);
		}
	}
}
