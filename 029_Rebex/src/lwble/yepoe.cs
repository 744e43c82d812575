/*
 * Represents a type-20 negotiation message: a cookie, ten name lists and a first-packet flag,
 * built from local settings or parsed from a buffer. Once both sides' instances exist, the
 * selection methods take the other instance and, per category, pick the first name in the other's
 * list that also appears in this one. They then turn that name into an algorithm object or null.
 * Ciphers, MACs and compression each have a client-to-server and a server-to-client variant.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace lwble
{
	internal class yepoe : jcsgo
	{
		internal string[] qgsja
		{
			get
			{
				return this.keyExchangeAlgorithms;
			}
			private set
			{
				this.keyExchangeAlgorithms = value;
			}
		}

		internal string[] bminc
		{
			get
			{
				return this.hostKeyAlgorithms;
			}
			private set
			{
				this.hostKeyAlgorithms = value;
			}
		}

		internal string[] vjaro
		{
			get
			{
				return this.ciphersClientToServer;
			}
			private set
			{
				this.ciphersClientToServer = value;
			}
		}

		internal string[] uuvib
		{
			get
			{
				return this.ciphersServerToClient;
			}
			private set
			{
				this.ciphersServerToClient = value;
			}
		}

		internal string[] ocvkp
		{
			get
			{
				return this.macsClientToServer;
			}
			private set
			{
				this.macsClientToServer = value;
			}
		}

		internal string[] qzwsz
		{
			get
			{
				return this.macsServerToClient;
			}
			private set
			{
				this.macsServerToClient = value;
			}
		}

		internal string[] dqtnt
		{
			get
			{
				return this.compressionClientToServer;
			}
			private set
			{
				this.compressionClientToServer = value;
			}
		}

		internal string[] sjmfh
		{
			get
			{
				return this.compressionServerToClient;
			}
			private set
			{
				this.compressionServerToClient = value;
			}
		}

		public bool yjeqa
		{
			get
			{
				return this.firstKexPacketFollows;
			}
		}

		/// <summary>
		/// True only when both key exchange lists contain "strict-kex"; one side alone is not
		/// enough.
		/// </summary>
		public bool plzka(yepoe other)
		{
			return Array.IndexOf<string>(this.qgsja, "strict-kex") >= 0 && Array.IndexOf<string>(other.qgsja, "strict-kex") >= 0;
		}

		/// <summary>
		/// Checks only this instance's key exchange list for "ext-info-s".
		/// </summary>
		public bool jbtrg()
		{
			return Array.IndexOf<string>(this.qgsja, "ext-info-s") >= 0;
		}

		public bool kmbya(yepoe other)
		{
			int i = this.qgsja.Length;
			while (i-- > 0)
			{
				int j = other.qgsja.Length;
				while (j-- > 0)
				{
					if (this.qgsja[0] == other.qgsja[0])
					{
						int k = this.bminc.Length;
						while (k-- > 0)
						{
							if (other.bminc.Length != 0)
							{
								if (this.bminc[0] != other.bminc[0])
								{
									return false;
								}
								return true;
							}
						}
						return false;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Walks preferred in order and returns the first entry also present in offered, or null
		/// when there is none. With preferred {a, b} and offered {b, a} it returns a. Comparison is
		/// ordinal and case-sensitive.
		/// </summary>
		private static string PickCommon(string[] preferred, string[] offered)
		{
			int num = 0;
			while (num < preferred.Length)
			{
				int num2 = 0;
				while (num2 < offered.Length && preferred[num] != offered[num2])
				{
					num2++;
				}
				if (num2 < offered.Length)
				{
					return offered[num2];
				}
				num++;
			}
			return null;
		}

		/// <summary>
		/// The other instance's lists set the preference order. fhgio.tvvtx also yields the hash
		/// id, group size, key size and parameter name. Group size selects the result: -1 gives
		/// muoze, 0 gives zttql, and any other value gives whjbv built with that size.
		/// </summary>
		public puzhg wpecf(yepoe other, out SshKeyExchangeAlgorithm keyExchange, out string keyExchangeName, out SshHostKeyAlgorithm hostKey, out string hostKeyName)
		{
			keyExchangeName = yepoe.PickCommon(other.qgsja, this.qgsja);
			HashingAlgorithmId hashId;
			int groupSize;
			int keySize;
			string parameterName;
			keyExchange = fhgio.tvvtx(keyExchangeName, out hashId, out groupSize, out keySize, out parameterName);
			hostKeyName = yepoe.PickCommon(other.bminc, this.bminc);
			hostKey = fhgio.giswn(hostKeyName);
			// The out parameters are already set when null comes back, so callers still see the
			// chosen names.
			if (keyExchange == 0 || hostKey == 0)
			{
				return null;
			}
			if (groupSize == -1)
			{
				return new muoze(hostKeyName, parameterName, hashId, keySize);
			}
			if (groupSize == 0)
			{
				return new zttql(hostKeyName, hashId);
			}
			return new whjbv(groupSize, hostKeyName, hashId);
		}

		/// <summary>
		/// Passes true for this direction and false in ipadl; a biygb whose zekbe is null becomes a
		/// null result.
		/// </summary>
		public biygb cyqbu(yepoe other, jwtzo settings)
		{
			biygb biygb = new biygb(yepoe.PickCommon(other.vjaro, this.vjaro), true, settings);
			if (biygb.zekbe == null)
			{
				return null;
			}
			return biygb;
		}

		public biygb ipadl(yepoe other, jwtzo settings)
		{
			biygb biygb = new biygb(yepoe.PickCommon(other.uuvib, this.uuvib), false, settings);
			if (biygb.zekbe == null)
			{
				return null;
			}
			return biygb;
		}

		public xtidl umkqi(yepoe other)
		{
			return xtidl.fcckk(yepoe.PickCommon(other.ocvkp, this.ocvkp));
		}

		public xtidl nddrq(yepoe other)
		{
			return xtidl.fcckk(yepoe.PickCommon(other.qzwsz, this.qzwsz));
		}

		public string wqqla(yepoe other)
		{
			return yepoe.FilterCompression(yepoe.PickCommon(other.dqtnt, this.dqtnt));
		}

		public string rbukv(yepoe other)
		{
			return yepoe.FilterCompression(yepoe.PickCommon(other.sjmfh, this.sjmfh));
		}

		private static string FilterCompression(string name)
		{
			if (name == "none" || name == "zlib@openssh.com")
			{
				return name;
			}
			return null;
		}

		/// <summary>
		/// Field order mirrors the buffer constructor: cookie as raw bytes (true flag), ten name
		/// lists, the flag and a trailing uint 0. Changing one side without the other breaks
		/// parsing.
		/// </summary>
		public override void csnyw(tpbsu writer)
		{
			jcsgo.dmgmj(writer, 20);
			jcsgo.tggxo(writer, this.cookie, true);
			jcsgo.uenjq(writer, this.qgsja);
			jcsgo.uenjq(writer, this.bminc);
			jcsgo.uenjq(writer, this.vjaro);
			jcsgo.uenjq(writer, this.uuvib);
			jcsgo.uenjq(writer, this.ocvkp);
			jcsgo.uenjq(writer, this.qzwsz);
			jcsgo.uenjq(writer, this.dqtnt);
			jcsgo.uenjq(writer, this.sjmfh);
			jcsgo.uenjq(writer, this.languagesClientToServer);
			jcsgo.uenjq(writer, this.languagesServerToClient);
			jcsgo.qmdxc(writer, this.firstKexPacketFollows);
			jcsgo.uqizs(writer, 0U);
		}

		/// <summary>
		/// Each direction pair of ciphers, MACs and compression is assigned one shared array, so
		/// changing an element through one property changes the other. Language lists are empty,
		/// and firstKexPacketFollows stays false.
		/// </summary>
		public yepoe(jwtzo settings, string role)
		{
			// The cookie is 16 bytes from bqhqx.cyqir, matching the 16 bytes the parser reads with
			// htvay.
			this.cookie = bqhqx.cyqir(16);
			this.bminc = settings.ktozm(SshHostKeyAlgorithm.Any, SshHostKeyAlgorithm.Any, 4096);
			this.qgsja = settings.hailv();
			string[] array = settings.fequi(role);
			this.uuvib = array;
			this.vjaro = array;
			string[] array2 = settings.lajov(role);
			array = array2;
			this.qzwsz = array2;
			this.ocvkp = array;
			string[] array3 = settings.pkqpx();
			array = array3;
			this.sjmfh = array3;
			this.dqtnt = array;
			this.languagesServerToClient = (this.languagesClientToServer = new string[0]);
		}

		public yepoe(byte[] buffer, int offset, int count, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte messageType = reader.kutwd();
			if (messageType != 20)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("vpin5gjkp{ggqr851Nwggv*4", messageType));
			}
			this.cookie = reader.htvay(16);
			this.qgsja = reader.kdpve();
			this.bminc = reader.kdpve();
			this.vjaro = reader.kdpve();
			this.uuvib = reader.kdpve();
			this.ocvkp = reader.kdpve();
			this.qzwsz = reader.kdpve();
			this.dqtnt = reader.kdpve();
			this.sjmfh = reader.kdpve();
			this.languagesClientToServer = reader.kdpve();
			this.languagesServerToClient = reader.kdpve();
			this.firstKexPacketFollows = reader.tpzao();
			// The trailing uint is read and ignored; csnyw always writes 0 there.
			reader.skime();
		}

		private byte[] cookie;

		private string[] keyExchangeAlgorithms;

		private string[] hostKeyAlgorithms;

		private string[] ciphersClientToServer;

		private string[] ciphersServerToClient;

		private string[] macsClientToServer;

		private string[] macsServerToClient;

		private string[] compressionClientToServer;

		private string[] compressionServerToClient;

		private string[] languagesClientToServer;

		private string[] languagesServerToClient;

		private bool firstKexPacketFollows;
	}
}
