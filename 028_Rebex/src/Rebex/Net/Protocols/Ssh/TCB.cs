using System;
using System.Net.Sockets;
using System.Threading;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Certificates;

namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// Client SSH transport.
	/// </summary>
	internal class TCB : XCB
	{
		/// <summary>
		/// Algorithm provider.
		/// </summary>
		private readonly ISI algorithmProvider;

		/// <summary>
		/// Service.
		/// </summary>
		private readonly OSI service;

		/// <summary>
		/// Client credentials provider.
		/// </summary>
		private readonly CRI credentials;

		/// <summary>
		/// Private callback that receives server's public key information.
		/// </summary>
		private WRI serverKeyVerifier;

		/// <summary>
		/// Handlers of the message event.
		/// </summary>
		private System.EventHandler<SshMessageEventArgs> messageReceived;

		/// <summary>
		/// Constructor.
		/// </summary>
		internal TCB(Socket socket, Type type, int firstValue, int secondValue, ISI algorithmProvider, OSI service, CRI credentials)
			: base(socket, type, firstValue, secondValue, RSI.U)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (algorithmProvider == null)
			{
				throw new ArgumentNullException("algorithmProvider");
			}
			if (service == null)
			{
				throw new ArgumentNullException("service");
			}
			if (credentials == null)
			{
				throw new ArgumentNullException("credentials");
			}
			this.algorithmProvider = algorithmProvider;
			this.service = service;
			this.credentials = credentials;
		}

		/// <summary>
		/// Occurs when message of a specific type arrives.
		/// </summary>
		public event EventHandler<SshMessageEventArgs> ZK
		{
			add
			{
				EventHandler<SshMessageEventArgs> current = messageReceived;
				EventHandler<SshMessageEventArgs> original;
				do
				{
					original = current;
					EventHandler<SshMessageEventArgs> combined = (EventHandler<SshMessageEventArgs>)Delegate.Combine(original, value);
					// Lock-free add: retry until no other thread replaced the handler list between
					// the read and the swap, so concurrent subscribers are never lost.
					current = Interlocked.CompareExchange(ref messageReceived, combined, original);
				}
				while (current != original);
			}
			remove
			{
				EventHandler<SshMessageEventArgs> current = messageReceived;
				EventHandler<SshMessageEventArgs> original;
				do
				{
					original = current;
					// Same compare-and-swap retry as add; removing a handler that is not
					// subscribed leaves the list unchanged.
					EventHandler<SshMessageEventArgs> combined = (EventHandler<SshMessageEventArgs>)Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref messageReceived, combined, original);
				}
				while (current != original);
			}
		}

		/// <summary>
		/// Gets or sets the callback that verifies the server's public key.
		/// </summary>
		public WRI ZB
		{
			get
			{
				return serverKeyVerifier;
			}
			set
			{
				serverKeyVerifier = value;
			}
		}

		/// <summary>
		/// Verifies the supplied server's key using the verification callback, if any.
		/// </summary>
		protected internal virtual void TI(SshPublicKey serverKey)
		{
			if (serverKey == null)
			{
				throw new ArgumentNullException("serverKey");
			}
			// With no verifier set, any server key is accepted; a verifier that returns false
			// aborts the handshake.
			if (serverKeyVerifier != null && !serverKeyVerifier.U(serverKey))
			{
				throw new WCB(false, YUB.I, "Server key was rejected.");
			}
		}

		/// <summary>
		/// Raises the message event.
		/// </summary>
		internal void FB(string message)
		{
			// Copy to a local first so a concurrent unsubscribe between the null check and the
			// call cannot leave a null handler.
			EventHandler<SshMessageEventArgs> handler = messageReceived;
			if (handler != null)
			{
				handler(this, new SshMessageEventArgs(message));
			}
		}

		/// <summary>
		/// Return correct Diffie-Hellman exchange engine.
		/// </summary>
		internal override ZRI SK()
		{
			return new ZRI(algorithmProvider, this, RSI.U);
		}

		/// <summary>
		/// Initialize appropriate Diffie-Hellman exchange class for selected key exchange method.
		/// </summary>
		internal override BRI RK(string keyExchangeAlgorithm, string hostKeyAlgorithm)
		{
			// Group-exchange names negotiate the group size with the server, so no bit length is
			// passed; the fixed groups pass 1024 or 2048 bits.
			switch (keyExchangeAlgorithm)
			{
			case "diffie-hellman-group-exchange-sha1":
			case "diffie-hellman-group-exchange-sha256":
				return new XRI(this, hostKeyAlgorithm);
			case "diffie-hellman-group1-sha1":
				return new XRI(this, hostKeyAlgorithm, 1024);
			case "diffie-hellman-group14-sha1":
				return new XRI(this, hostKeyAlgorithm, 2048);
			// Null means the client has no engine for this method; the caller decides how to fail.
			default:
				return null;
			}
		}

		/// <summary>
		/// Gets SSH service instance.
		/// </summary>
		internal override TSI UI()
		{
			return new WSI(this, service.N, credentials);
		}

		/// <summary>
		/// Gets an implementation of a specific SSH service.
		/// </summary>
		internal OSI GB(string serviceName)
		{
			// The client only speaks the one service it was built with; any other name requested
			// by the peer is a protocol error.
			if (serviceName != service.N)
			{
				throw new WCB(true, YUB.C, "Service name mismatch.");
			}
			return service;
		}
	}
}
