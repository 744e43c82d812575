/*
 * CLO subclass built with AWO.N that picks key-exchange and authentication objects from a ROO
 * provider. ST finds the host key for the requested host-key algorithm and creates or clears a GSS
 * context depending on the algorithm name. It then returns a PWO, CWO or GWO. DX builds an FOO
 * with that same context and the banner, so ST must run before DX for the context to match the
 * chosen exchange. RO accepts only the ssh-connection service.
 */
using Rebex.Net.Protocols.Ssh.Packets;
using System;
using System.Net.Sockets;

namespace Rebex.Net.Protocols.Ssh
{
	internal class PLO : CLO
	{
		private readonly ROO provider;

		private int number;

		private string banner;

		private GOO gssContext;

		internal PLO(Socket socket, Type type, int parameter1, int parameter2, ROO provider) : base(socket, type, parameter1, parameter2, AWO.N)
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

		public int HO
		{
			get
			{
				return this.number;
			}
			set
			{
				this.number = value;
			}
		}

		public string UO
		{
			get
			{
				return this.banner;
			}
			set
			{
				this.banner = value;
			}
		}

		internal override FWO IT()
		{
			return new FWO(this.provider.T(), this, AWO.N);
		}

		internal override UWO ST(string algorithm, string hostKeyAlgorithm)
		{
			HOO algorithms = this.provider.T();
			// A missing host key throws before any exchange object is created.
			KOO serverKey = algorithms.U(hostKeyAlgorithm);
			if (serverKey == null)
			{
				throw new ELO(false, OLO.B, "Server key not found.");
			}
			// The context is stored for DX. It is set even if the name then matches no case and
			// null is returned.
			if (algorithm.StartsWith("gss-", StringComparison.Ordinal))
			{
				this.gssContext = new GOO("Kerberos", "host/kerberos.example");
			}
			else
			{
				this.gssContext = null;
			}
			// Elliptic-curve names give PWO a curve identifier and a bit size. Diffie-Hellman
			// names give CWO, and gss- names give GWO together with the context; both pass a group
			// number for fixed groups. Names not listed return null.
			switch (algorithm)
			{
				case "ecdh-sha2-nistp256":
					return new PWO(this, algorithms, serverKey, "1.2.840.10045.3.1.7", 256);
				case "ecdh-sha2-nistp384":
					return new PWO(this, algorithms, serverKey, "1.3.132.0.34", 384);
				case "ecdh-sha2-nistp521":
					return new PWO(this, algorithms, serverKey, "1.3.132.0.35", 521);
				case "curve25519-sha256@libssh.org":
					return new PWO(this, algorithms, serverKey, "curve25519", 256);
				case "diffie-hellman-group-exchange-sha256":
				case "diffie-hellman-group-exchange-sha1":
					return new CWO(this, algorithms, serverKey);
				case "diffie-hellman-group1-sha1":
					return new CWO(this, algorithms, serverKey, 2);
				case "diffie-hellman-group14-sha256":
				case "diffie-hellman-group14-sha1":
					return new CWO(this, algorithms, serverKey, 14);
				case "diffie-hellman-group15-sha512":
					return new CWO(this, algorithms, serverKey, 15);
				case "diffie-hellman-group16-sha512":
					return new CWO(this, algorithms, serverKey, 16);
				case "diffie-hellman-group17-sha512":
					return new CWO(this, algorithms, serverKey, 17);
				case "diffie-hellman-group18-sha512":
					return new CWO(this, algorithms, serverKey, 18);
				case "gss-gex-sha256-toWM5Slw5Ew8Mqkay+al2g==":
				case "gss-gex-sha1-toWM5Slw5Ew8Mqkay+al2g==":
					return new GWO(this, this.gssContext, algorithms, serverKey);
				case "gss-group1-sha1-toWM5Slw5Ew8Mqkay+al2g==":
					return new GWO(this, this.gssContext, algorithms, serverKey, 2);
				case "gss-group14-sha256-toWM5Slw5Ew8Mqkay+al2g==":
				case "gss-group14-sha1-toWM5Slw5Ew8Mqkay+al2g==":
					return new GWO(this, this.gssContext, algorithms, serverKey, 14);
				case "gss-group15-sha512-toWM5Slw5Ew8Mqkay+al2g==":
					return new GWO(this, this.gssContext, algorithms, serverKey, 15);
				case "gss-group16-sha512-toWM5Slw5Ew8Mqkay+al2g==":
					return new GWO(this, this.gssContext, algorithms, serverKey, 16);
				case "gss-group17-sha512-toWM5Slw5Ew8Mqkay+al2g==":
					return new GWO(this, this.gssContext, algorithms, serverKey, 17);
				case "gss-group18-sha512-toWM5Slw5Ew8Mqkay+al2g==":
					return new GWO(this, this.gssContext, algorithms, serverKey, 18);
			}
			return null;
		}

		internal override COO DX()
		{
			FOO authentication = new FOO(this, this.provider, this.gssContext);
			// The banner set through UO is passed as it is, and it is null if UO was never set.
			authentication.LN(this.banner);
			return authentication;
		}

		internal TWO RO(string serviceName, YTO session)
		{
			if (serviceName != "ssh-connection")
			{
				throw new ELO(true, OLO.A, "Service not supported by the server.");
			}
			// Each call creates a new LWO that wraps the given session.
			return new LWO(session);
		}
	}
}
