/*
 * Holds eight lists of algorithm names, one for key exchange, one for host keys, and encryption,
 * MAC and compression for each direction. They are filled once by either constructor, since every
 * setter is private. Two flags then search the key-exchange list for specific names.
 */
using System;

namespace txvsw
{
	public class wuocn
	{
		private string[] compressionClientToServer;

		private string[] compressionServerToClient;

		private string[] encryptionClientToServer;

		private string[] encryptionServerToClient;

		private string[] keyExchangeAlgorithms;

		private string[] macClientToServer;

		private string[] macServerToClient;

		private string[] hostKeyAlgorithms;
		/// <summary>
		/// Stores the caller's arrays by reference, so later edits by the caller show through here.
		/// Each "Out" array becomes the client-to-server list and each "In" array the
		/// server-to-client list.
		/// </summary>
		internal wuocn(string[] keyExchange, string[] hostKey, string[] encryptionOut, string[] encryptionIn, string[] macOut, string[] macIn, string[] compressionOut, string[] compressionIn)
		{
			this.sizlg = keyExchange;
			this.mgglg = hostKey;
			this.vuuks = encryptionOut;
			this.bxjxg = encryptionIn;
			this.vnjui = macOut;
			this.dpsqv = macIn;
			this.sdqgm = compressionOut;
			this.qzwmu = compressionIn;
		}

		/// <summary>
		/// Takes shallow copies of each of the source's arrays, so later changes to the source's
		/// arrays do not reach this object, and the reverse.
		/// </summary>
		internal wuocn(rgiyu source)
		{
			this.sdqgm = (string[])source.afetm.Clone();
			this.qzwmu = (string[])source.gnayv.Clone();
			this.vuuks = (string[])source.irwis.Clone();
			this.bxjxg = (string[])source.fbbmj.Clone();
			this.sizlg = (string[])source.esvoe.Clone();
			this.vnjui = (string[])source.lfbjc.Clone();
			this.dpsqv = (string[])source.pukxn.Clone();
			this.mgglg = (string[])source.ileyw.Clone();
		}

		/// <summary>
		/// Getters hand out the stored array itself, so callers can change its elements even though
		/// the reference cannot be reassigned.
		/// </summary>
		public string[] sdqgm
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

		public string[] qzwmu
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

		public string[] vuuks
		{
			get
			{
				return this.encryptionClientToServer;
			}
			private set
			{
				this.encryptionClientToServer = value;
			}
		}

		public string[] bxjxg
		{
			get
			{
				return this.encryptionServerToClient;
			}
			private set
			{
				this.encryptionServerToClient = value;
			}
		}

		public string[] sizlg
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

		public string[] vnjui
		{
			get
			{
				return this.macClientToServer;
			}
			private set
			{
				this.macClientToServer = value;
			}
		}

		public string[] dpsqv
		{
			get
			{
				return this.macServerToClient;
			}
			private set
			{
				this.macServerToClient = value;
			}
		}

		public string[] mgglg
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

		/// <summary>
		/// Array.IndexOf returns -1 when the name is absent, so the flag is false then; a null
		/// sizlg throws ArgumentNullException.
		/// </summary>
		public bool judmk
		{
			get
			{
				return Array.IndexOf<string>(this.sizlg, global::go.hd(50242)) >= 0;
			}
		}

		/// <summary>
		/// Same test as judmk, for a different name.
		/// </summary>
		public bool guavh
		{
			get
			{
				return Array.IndexOf<string>(this.sizlg, global::go.hd(50284)) >= 0;
			}
		}
	}
}
