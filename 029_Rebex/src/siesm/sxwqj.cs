/*
 * Holds eight lists of algorithm names: key exchange, host key, and each direction of encryption,
 * MAC and compression. Every setter is private, so only the two constructors fill the lists. Two
 * flags report whether the key exchange list contains a given name.
 */
using System;

namespace siesm
{
	public class sxwqj
	{
		/// <summary>
		/// Backing stores for the properties below; both constructors assign them through those
		/// properties rather than directly.
		/// </summary>
		private string[] compressionClientToServer;
		private string[] compressionServerToClient;
		private string[] encryptionClientToServer;
		private string[] encryptionServerToClient;
		private string[] keyExchange;
		private string[] macClientToServer;
		private string[] macServerToClient;
		private string[] hostKey;

		/// <summary>
		/// Stores the caller's arrays as they are, so later changes made through the caller's
		/// references show up here.
		/// </summary>
		internal sxwqj(string[] keyExchangeList, string[] hostKeyList, string[] encryptionClientToServerList, string[] encryptionServerToClientList, string[] macClientToServerList, string[] macServerToClientList, string[] compressionClientToServerList, string[] compressionServerToClientList)
		{
			this.npfwb = keyExchangeList;
			this.rhczv = hostKeyList;
			this.kmfyz = encryptionClientToServerList;
			this.xbpst = encryptionServerToClientList;
			this.qjdeh = macClientToServerList;
			this.siewt = macServerToClientList;
			this.tbbub = compressionClientToServerList;
			this.cpace = compressionServerToClientList;
		}

		/// <summary>
		/// Takes a shallow copy of each list from the source, so later edits to the source's arrays
		/// do not reach this instance; the strings are shared but cannot change.
		/// </summary>
		internal sxwqj(ktxgq source)
		{
			this.tbbub = (string[]) source.zgsdd.Clone();
			this.cpace = (string[]) source.qlimd.Clone();
			this.kmfyz = (string[]) source.vzkiu.Clone();
			this.xbpst = (string[]) source.jhwwv.Clone();
			this.npfwb = (string[]) source.bdjsh.Clone();
			this.qjdeh = (string[]) source.sdrwc.Clone();
			this.siewt = (string[]) source.gekas.Clone();
			this.rhczv = (string[]) source.tgnqp.Clone();
		}

		public string[] tbbub
		{
			get { return compressionClientToServer; }
			private set { compressionClientToServer = value; }
		}

		public string[] cpace
		{
			get { return compressionServerToClient; }
			private set { compressionServerToClient = value; }
		}

		public string[] kmfyz
		{
			get { return encryptionClientToServer; }
			private set { encryptionClientToServer = value; }
		}

		public string[] xbpst
		{
			get { return encryptionServerToClient; }
			private set { encryptionServerToClient = value; }
		}

		public string[] npfwb
		{
			get { return keyExchange; }
			private set { keyExchange = value; }
		}

		public string[] qjdeh
		{
			get { return macClientToServer; }
			private set { macClientToServer = value; }
		}

		public string[] siewt
		{
			get { return macServerToClient; }
			private set { macServerToClient = value; }
		}

		public string[] rhczv
		{
			get { return hostKey; }
			private set { hostKey = value; }
		}

		/// <summary>
		/// True when the key exchange list contains the name returned by go.hd; Array.IndexOf
		/// throws ArgumentNullException if that list is null.
		/// </summary>
		public bool agvwd
		{
			get { return Array.IndexOf(npfwb, go.hd(12212)) >= 0; }
		}

		/// <summary>
		/// Same membership check as agvwd, against a different name.
		/// </summary>
		public bool hjtrj
		{
			get { return Array.IndexOf(npfwb, go.hd(12254)) >= 0; }
		}
	}
}
