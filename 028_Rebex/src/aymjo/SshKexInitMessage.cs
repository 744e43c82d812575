/*
 * Models the SSH key-exchange init message: a 16-byte cookie, ten name lists and the
 * first-kex-packet-follows flag. One constructor parses these from a reader in wire order. The
 * other builds a local proposal with a random cookie and the same list for both directions. The
 * negotiation methods are called on the server's message with the client's message as argument.
 * Each picks the first client algorithm that the server also lists. Further checks look for the
 * ext-info and strict key-exchange markers carried inside the key-exchange list.
 */
using System;
using Rebex.Net.Protocols.Ssh;
using Rebex.Security.Cryptography;

namespace aymjo
{
	internal class SshKexInitMessage : zxung
	{
		public string[] KeyExchangeAlgorithms { get; private set; }

		public string[] HostKeyAlgorithms { get; private set; }

		public string[] EncryptionAlgorithmsClientToServer { get; private set; }

		public string[] EncryptionAlgorithmsServerToClient { get; private set; }

		public string[] MacAlgorithmsClientToServer { get; private set; }

		public string[] MacAlgorithmsServerToClient { get; private set; }

		public string[] CompressionAlgorithmsClientToServer { get; private set; }

		public string[] CompressionAlgorithmsServerToClient { get; private set; }

		/// <summary>
		/// Exactly 16 bytes, written raw without a length prefix.
		/// </summary>
		private readonly byte[] cookie;

		private readonly string[] languagesClientToServer;

		private readonly string[] languagesServerToClient;

		/// <summary>
		/// Only the parsing constructor sets this; a locally built message leaves it false.
		/// </summary>
		private readonly bool firstKexPacketFollows;

		protected override void pnqud(ngmaz writer)
		{
			// The write order must match the read order in the parsing constructor, because the
			// fields are read back by position.
			writer.ktybg(this.cookie, 0, this.cookie.Length);
			writer.drcti(this.KeyExchangeAlgorithms);
			writer.drcti(this.HostKeyAlgorithms);
			writer.drcti(this.EncryptionAlgorithmsClientToServer);
			writer.drcti(this.EncryptionAlgorithmsServerToClient);
			writer.drcti(this.MacAlgorithmsClientToServer);
			writer.drcti(this.MacAlgorithmsServerToClient);
			writer.drcti(this.CompressionAlgorithmsClientToServer);
			writer.drcti(this.CompressionAlgorithmsServerToClient);
			writer.drcti(this.languagesClientToServer);
			writer.drcti(this.languagesServerToClient);
			writer.ronwn(this.firstKexPacketFollows);
			// The trailing reserved value is always written as zero.
			writer.dgejf(0);
		}

		public SshKexInitMessage(ngmaz reader) : base(qvvie.ifxfl)
		{
			try
			{
				// The cookie length is fixed at 16, so no length prefix is read.
				this.cookie = reader.unzli(16);
				this.KeyExchangeAlgorithms = reader.yxtat();
				this.HostKeyAlgorithms = reader.yxtat();
				this.EncryptionAlgorithmsClientToServer = reader.yxtat();
				this.EncryptionAlgorithmsServerToClient = reader.yxtat();
				this.MacAlgorithmsClientToServer = reader.yxtat();
				this.MacAlgorithmsServerToClient = reader.yxtat();
				this.CompressionAlgorithmsClientToServer = reader.yxtat();
				this.CompressionAlgorithmsServerToClient = reader.yxtat();
				this.languagesClientToServer = reader.yxtat();
				this.languagesServerToClient = reader.yxtat();
				this.firstKexPacketFollows = reader.zfepr();
				reader.jsjnp();
			}
			catch (System.Exception ex)
			{
				throw new SshException(false, kfqro.kradi, "Error while parsing packet.", ex);
			}
		}

		public SshKexInitMessage(string[] keyExchangeAlgorithms, string[] hostKeyAlgorithms, string[] encryptionAlgorithms, string[] macAlgorithms, string[] compressionAlgorithms) : base(qvvie.ifxfl)
		{
			// A fresh random cookie is generated for every locally built proposal.
			this.cookie = CryptoHelper.GetRandomBytes(16);
			this.KeyExchangeAlgorithms = keyExchangeAlgorithms;
			this.HostKeyAlgorithms = hostKeyAlgorithms;
			this.EncryptionAlgorithmsClientToServer = encryptionAlgorithms;
			this.EncryptionAlgorithmsServerToClient = encryptionAlgorithms;
			this.MacAlgorithmsClientToServer = macAlgorithms;
			this.MacAlgorithmsServerToClient = macAlgorithms;
			this.CompressionAlgorithmsClientToServer = compressionAlgorithms;
			this.CompressionAlgorithmsServerToClient = compressionAlgorithms;
			// Both language lists share one empty array, so no languages are advertised in either
			// direction.
			this.languagesClientToServer = new string[0];
			this.languagesServerToClient = this.languagesClientToServer;
		}

		public bool FirstKexPacketFollows
		{
			get
			{
				return this.firstKexPacketFollows;
			}
		}

		public string PreferredKeyExchangeAlgorithm
		{
			get
			{
				// Returns null for an empty list, and the first entry otherwise.
				return this.KeyExchangeAlgorithms.Length == 0 ? null : this.KeyExchangeAlgorithms[0];
			}
		}

		public string PreferredHostKeyAlgorithm
		{
			get
			{
				return this.HostKeyAlgorithms.Length == 0 ? null : this.HostKeyAlgorithms[0];
			}
		}

		private static string Negotiate(string[] clientAlgorithms, string[] serverAlgorithms)
		{
			// Client order decides the result. For example, with client {a,b,c} and server {c,b},
			// this returns b because b comes before c in the client list. It returns null when the
			// lists share nothing or the client list is empty.
			foreach (string algorithm in clientAlgorithms)
			{
				if (Array.IndexOf<string>(serverAlgorithms, algorithm) >= 0)
				{
					return algorithm;
				}
			}
			return null;
		}

		public bool SupportsExtensionInfo(SshKexInitMessage client)
		{
			// Both markers are required: ext-info-s in this (server) list and ext-info-c in the
			// client's list. The negated "< 0" test is equivalent to ">= 0".
			return Array.IndexOf<string>(this.KeyExchangeAlgorithms, "ext-info-s") >= 0 && !(Array.IndexOf<string>(client.KeyExchangeAlgorithms, "ext-info-c") < 0);
		}

		public bool SupportsStrictKeyExchange(SshKexInitMessage client)
		{
			// Strict key exchange applies only when this list has the server marker and the
			// client's list has the client marker.
			return Array.IndexOf<string>(this.KeyExchangeAlgorithms, "kex-strict-s-v00@openssh.com") >= 0 && !(Array.IndexOf<string>(client.KeyExchangeAlgorithms, "kex-strict-c-v00@openssh.com") < 0);
		}

		public bool RequestsStrictKeyExchange()
		{
			// Tests only this message's own list, for the client-side marker.
			return Array.IndexOf<string>(this.KeyExchangeAlgorithms, "kex-strict-c-v00@openssh.com") >= 0;
		}

		public string NegotiateKeyExchangeAlgorithm(SshKexInitMessage client)
		{
			// The client list is passed first, so the client's preference order wins.
			return SshKexInitMessage.Negotiate(client.KeyExchangeAlgorithms, this.KeyExchangeAlgorithms);
		}

		public string NegotiateHostKeyAlgorithm(SshKexInitMessage client)
		{
			return SshKexInitMessage.Negotiate(client.HostKeyAlgorithms, this.HostKeyAlgorithms);
		}

		public string NegotiateEncryptionClientToServer(SshKexInitMessage client)
		{
			return SshKexInitMessage.Negotiate(client.EncryptionAlgorithmsClientToServer, this.EncryptionAlgorithmsClientToServer);
		}

		public string NegotiateEncryptionServerToClient(SshKexInitMessage client)
		{
			return SshKexInitMessage.Negotiate(client.EncryptionAlgorithmsServerToClient, this.EncryptionAlgorithmsServerToClient);
		}

		public string NegotiateMacClientToServer(SshKexInitMessage client)
		{
			return SshKexInitMessage.Negotiate(client.MacAlgorithmsClientToServer, this.MacAlgorithmsClientToServer);
		}

		public string NegotiateMacServerToClient(SshKexInitMessage client)
		{
			return SshKexInitMessage.Negotiate(client.MacAlgorithmsServerToClient, this.MacAlgorithmsServerToClient);
		}

		public string NegotiateCompressionClientToServer(SshKexInitMessage client)
		{
			return SshKexInitMessage.Negotiate(client.CompressionAlgorithmsClientToServer, this.CompressionAlgorithmsClientToServer);
		}

		public string NegotiateCompressionServerToClient(SshKexInitMessage client)
		{
			return SshKexInitMessage.Negotiate(client.CompressionAlgorithmsServerToClient, this.CompressionAlgorithmsServerToClient);
		}
	}
}
