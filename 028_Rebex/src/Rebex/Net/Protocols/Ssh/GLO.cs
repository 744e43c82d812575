/*
 * CLO subclass built with AWO.D that supplies the objects a session needs: key-exchange objects
 * chosen by algorithm name, an FWO from the given algorithm provider, and a POO built from the
 * fixed service and credentials. It also checks the server's key through an optional verifier. It
 * raises the VT event for text passed to KO. The constructor checks its required arguments for
 * null, and RO returns the same service instance whenever its name is requested.
 */
using Rebex.Net.Protocols.Ssh.Packets;
using System;
using System.Net.Sockets;
using System.Threading;

namespace Rebex.Net.Protocols.Ssh
{
	internal class GLO : CLO
	{
		private readonly HOO algorithmProvider;

		private readonly TWO service;

		private readonly KWO credentials;

		private EWO serverKeyVerifier;

		private EventHandler<SshMessageEventArgs> messageHandler;

		internal GLO(Socket socket, Type type, int parameter1, int parameter2, HOO algorithmProvider, TWO service, KWO credentials)
			: base(socket, type, parameter1, parameter2, AWO.D)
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

		public event EventHandler<SshMessageEventArgs> VT
		{
			add
			{
				// Lock-free add: if another thread changes the handler between the read and
				// CompareExchange, the loop retries with the new value.
				EventHandler<SshMessageEventArgs> eventHandler = this.messageHandler;
				EventHandler<SshMessageEventArgs> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<SshMessageEventArgs> value2 = (EventHandler<SshMessageEventArgs>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<SshMessageEventArgs>>(ref this.messageHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<SshMessageEventArgs> eventHandler = this.messageHandler;
				EventHandler<SshMessageEventArgs> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<SshMessageEventArgs> value2 = (EventHandler<SshMessageEventArgs>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<SshMessageEventArgs>>(ref this.messageHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		public EWO VO
		{
			get
			{
				return this.serverKeyVerifier;
			}
			set
			{
				this.serverKeyVerifier = value;
			}
		}

		protected internal virtual void JX(SshPublicKey serverKey)
		{
			if (serverKey == null)
			{
				throw new ArgumentNullException("serverKey");
			}
			// With no verifier set, any non-null key passes without a check.
			if (this.serverKeyVerifier == null)
			{
				return;
			}
			if (!this.serverKeyVerifier.D(serverKey))
			{
				throw new ELO(false, OLO.T, "Server key was rejected.");
			}
		}

		internal void KO(string message)
		{
			// Copying the field first keeps a concurrent remove from nulling it between the check
			// and the call.
			EventHandler<SshMessageEventArgs> eventHandler = this.messageHandler;
			if (eventHandler != null)
			{
				eventHandler(this, new SshMessageEventArgs(message));
			}
		}

		internal override FWO IT()
		{
			return new FWO(this.algorithmProvider, this, AWO.D);
		}

		internal override UWO ST(string algorithm, string hostKeyAlgorithm)
		{
			// Group-exchange names use the BWO constructor without a group number. Fixed-group
			// names pass one; for example, group14 passes 14 and group1 passes 2. Names not listed
			// return null.
			switch (algorithm)
			{
				case "diffie-hellman-group-exchange-sha256":
				case "diffie-hellman-group-exchange-sha1":
					return new BWO(this, hostKeyAlgorithm);
				case "diffie-hellman-group1-sha1":
					return new BWO(this, hostKeyAlgorithm, 2);
				case "diffie-hellman-group14-sha1":
				case "diffie-hellman-group14-sha256":
					return new BWO(this, hostKeyAlgorithm, 14);
				case "diffie-hellman-group15-sha512":
					return new BWO(this, hostKeyAlgorithm, 15);
				case "diffie-hellman-group16-sha512":
					return new BWO(this, hostKeyAlgorithm, 16);
				case "diffie-hellman-group17-sha512":
					return new BWO(this, hostKeyAlgorithm, 17);
				case "diffie-hellman-group18-sha512":
					return new BWO(this, hostKeyAlgorithm, 18);
			}
			return null;
		}

		internal override COO DX()
		{
			return new POO(this, this.service.A, this.credentials);
		}

		internal TWO RO(string serviceName)
		{
			// Only the service given to the constructor is served; any other name throws with the
			// first flag set.
			if (serviceName != this.service.A)
			{
				throw new ELO(true, OLO.N, "Service name mismatch.");
			}
			return this.service;
		}
	}
}
