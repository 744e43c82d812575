/*
 * Caches resumable sessions in one static Hashtable keyed by string, each holding a master secret,
 * certificate chains, an extended-master-secret flag or a PSK ticket. Reserve claims a key with a
 * placeholder that has no master secret. Get treats that placeholder as a miss, and Store may
 * replace it but refuses to overwrite an entry that already has an Id. Every table access locks
 * SyncRoot, and Cleanup prunes entries using the access times and use counts that Touch records.
 */
using System;
using System.Collections;

namespace dcaic
{
	public class lyake
	{
		private string id;

		/// <summary>
		/// Holds an Environment.TickCount value; differences are taken in unchecked int arithmetic,
		/// so they survive the wrap: last = int.MaxValue - 1000 and now = int.MinValue + 500 give
		/// 1501.
		/// </summary>
		private int lastAccessTime;

		private int creationTime;

		private byte[] sessionId;
		private byte[] masterSecret;
		private iejli clientCertificateChain;
		private iejli serverCertificateChain;
		private bool extendedMasterSecret;
		private int useCount;

		[epqgg]
		private cfncz<byojy> pskTicket;

		internal string Id => id;

		public override string ToString() => id;

		internal int LastAccessTime => lastAccessTime;

		internal int CreationTime => creationTime;

		internal void Touch()
		{
			// The count saturates at int.MaxValue instead of wrapping negative.
			if (useCount < int.MaxValue)
			{
				useCount++;
			}
			lastAccessTime = Environment.TickCount;
		}

		private static Hashtable cache = new Hashtable();

		private static int lastCleanupTime = Environment.TickCount;

		internal static object SyncRoot => cache.SyncRoot;

		internal static bool Contains(string p0)
		{
			lock (SyncRoot)
			{
				return cache.ContainsKey(p0);
			}
		}

		internal static void Store(string p0, lyake p1)
		{
			lock (SyncRoot)
			{
				// A placeholder from Reserve has a null Id and may be replaced; an entry with a
				// real Id makes Store throw.
				if (((cache[p0] as lyake)?.Id) != null)
				{
					throw new ArgumentException(ex.fm(46093));
				}
				cache[p0] = p1;
			}
		}

		internal static void Reserve(string p0)
		{
			lock (SyncRoot)
			{
				// Add throws when the key already exists, so only one caller can reserve a given
				// key.
				cache.Add(p0, new lyake(null, null, null, null, null, false));
			}
		}

		internal static lyake Get(string p0)
		{
			lyake lyake2;
			lock (SyncRoot)
			{
				lyake2 = cache[p0] as lyake;
			}
			if (lyake2 != null)
			{
				// Placeholders return null without a Touch, so their use count stays zero and
				// Cleanup drops them after five idle minutes.
				if (lyake2.masterSecret == null)
				{
					return null;
				}
				lyake2.Touch();
			}
			return lyake2;
		}

		internal static string GetId(byte[] p0)
		{
			if ((p0 == null) || (p0.Length == 0))
			{
				return null;
			}
			// Example: a 32-byte id encodes to 44 Base64 characters ending in one '=', trimmed to
			// 43.
			return Convert.ToBase64String(p0, 0, p0.Length).TrimEnd('=');
		}

		internal static void Cleanup()
		{
			lock (SyncRoot)
			{
				int tickCount = Environment.TickCount;
				// Pruning runs at most once a minute and only when the table holds at least 100
				// entries.
				if (tickCount - lastCleanupTime < 60000)
				{
					return;
				}
				if (cache.Count < 100)
				{
					return;
				}
				lastCleanupTime = tickCount;
				ArrayList arrayList = new ArrayList();
				foreach (DictionaryEntry entry in cache)
				{
					lyake value = (lyake)entry.Value;
					int num = tickCount - value.LastAccessTime;
					// Never-used entries expire after 5 idle minutes. Used ones expire after 30
					// idle minutes, 24 hours from creation, or when the ticket's mtvpx is true.
					// With no ticket, the fallback lambda yields false.
					if (value.UseCount == 0)
					{
						if (num > 300000)
						{
							arrayList.Add(entry.Key);
						}
					}
					else if (num > 1800000)
					{
						arrayList.Add(entry.Key);
					}
					else if (tickCount - value.CreationTime > 86400000)
					{
						arrayList.Add(entry.Key);
					}
					else if (value.PskTicket.ahfwt((byojy s) => s.mtvpx, () => false))
					{
						arrayList.Add(entry.Key);
					}
				}
				// Keys are collected first because removing from a Hashtable while enumerating its
				// entries would throw.
				string[] array = (string[])arrayList.ToArray(typeof(string));
				for (int i = 0; i < array.Length; i++)
				{
					cache.Remove(array[i]);
				}
			}
		}

		internal byte[] SessionId => sessionId;

		internal byte[] MasterSecret => masterSecret;

		internal iejli ClientCertificateChain => clientCertificateChain;

		internal iejli ServerCertificateChain => serverCertificateChain;

		internal bool ExtendedMasterSecret => extendedMasterSecret;

		internal int UseCount => useCount;

		internal cfncz<byojy> PskTicket => pskTicket;

		internal bool HasPskTicket => PskTicket.ccald;

		internal lyake(byte[] ID, byte[] masterSecret, iejli serverCertificateChain, iejli clientCertificateChain, bool extendedMasterSecret)
			: this(GetId(ID), ID, masterSecret, serverCertificateChain, clientCertificateChain, extendedMasterSecret)
		{
		}

		private lyake(string id, byte[] ID, byte[] masterSecret, iejli serverCertificateChain, iejli clientCertificateChain, bool extendedMasterSecretEnabled)
		{
			this.id = id;
			lastAccessTime = (creationTime = Environment.TickCount);
			sessionId = ID;
			this.masterSecret = masterSecret;
			this.serverCertificateChain = serverCertificateChain;
			this.clientCertificateChain = clientCertificateChain;
			extendedMasterSecret = extendedMasterSecretEnabled;
			useCount = 0;
			// Starts with the empty ticket value; only the ticket constructor replaces it.
			pskTicket = cfncz<byojy>.bynqh;
		}

		/// <summary>
		/// The key comes from the ticket's nadzr value rather than a Base64 session id.
		/// </summary>
		internal lyake(byojy pskSessionTicket)
			: this(pskSessionTicket.nadzr, null, null, null, null, false)
		{
			if (pskSessionTicket == null)
			{
				throw new ArgumentNullException("pskSessionTicket");
			}
			pskTicket = pskSessionTicket;
		}
	}
}
