// Written from its callers (the client authentication AEA in CFA.cs, the client Diffie-Hellman
// exchange MXN in KeyExchangeAlgorithm.cs, and the abstract members of the session IFM that it
// completes): no file declares DFM or the packet sender UKN.
using System;
using System.Net.Sockets;
using Rebex.Net.Protocols.Ssh.Packets;

namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// What the client key exchange needs from its session: sending a packet and handing over
	/// the server's host key.
	/// </summary>
	internal interface UKN
	{
		void BG(KEA packet);
		void FG(SshPublicKey serverKey);
	}

	/// <summary>
	/// Client-side SSH session: negotiates as the client, checks the server's host key with the
	/// given acceptor and authenticates with the given credentials for the connection service.
	/// </summary>
	internal class DFM : IFM, UKN
	{
		private readonly ZZA algorithms;

		private readonly HXN hostKeyAcceptor;

		private readonly NEA credentials;

		internal DFM(Socket socket, Type logSource, int logIndent, int id, ZZA algorithms, HXN hostKeyAcceptor, NEA credentials)
			: base(socket, logSource, logIndent, id, JEA.A)
		{
			this.algorithms = algorithms;
			this.hostKeyAcceptor = hostKeyAcceptor;
			this.credentials = credentials;
		}

		/// <summary>
		/// Raised with the server's banner text.
		/// </summary>
		public event EventHandler<ValueEventArgs<string>> BannerReceived;

		internal override XXN NF()
		{
			return new XXN(algorithms, this, JEA.A);
		}

		/// <summary>
		/// Creates the client side of the named Diffie-Hellman exchange. An unknown name returns
		/// null.
		/// </summary>
		internal override NXN PF(string name, string payload)
		{
			switch (name)
			{
				case "diffie-hellman-group-exchange-sha256":
				case "diffie-hellman-group-exchange-sha1":
					return new MXN(this, payload);
				case "diffie-hellman-group1-sha1":
					return new MXN(this, payload, 1024);
				case "diffie-hellman-group14-sha256":
				case "diffie-hellman-group14-sha1":
					return new MXN(this, payload, 2048);
				default:
					return null;
			}
		}

		internal override DEA ZF()
		{
			return new AEA(this, "ssh-connection", credentials);
		}

		/// <summary>
		/// Gets the connection service once authenticated (it opens the channels).
		/// </summary>
		internal CEA CM { get; private set; }

		internal YEA BM(string serviceName)
		{
			return CM = new CEA();
		}

		internal void XM(string banner)
		{
			BannerReceived?.Invoke(this, new ValueEventArgs<string>(banner));
		}

		void UKN.BG(KEA packet)
		{
			TA(packet);
		}

		void UKN.FG(SshPublicKey serverKey)
		{
			if (!hostKeyAcceptor.N(serverKey))
			{
				throw new AFM(true, ODM.L, "Server host key was not accepted.");
			}
		}
	}
}
