/*
 * A thread-safe property bag mapping string keys to arbitrary objects, backed by a
 * ConcurrentDictionary. It also defines the constant key names used for well-known entries. Reads
 * come in a throwing form (the indexer) and non-throwing forms (kaqqs, gvzte). Writes through
 * hvbao or the indexer overwrite any existing value.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System;

namespace xaaom
{
	class rjogi : IEnumerable, xmawv
	{
		/// <summary>
		/// Well-known entry keys; the bag itself gives them no special handling and stores them
		/// like any other key.
		/// </summary>
		public const string zsdvp = "___Rebex.Vfs_Attributes___";

		public const string qpmvd = "___Rebex.Vfs____DateTimeInfo";

		public const string qagnc = "___Rebex.Vfs___IsRootDirectory";

		public const string uxxxp = "___Rebex.MountContext";

		public const string bzlro = "___Rebex.CanLinkHideExistingNode";

		public const string lbqss = "___Rebex.OriginaFsToVfsAdapter_ItemInfoKey__";

		private const string DisplayName = "VFS - Extended properties";

		public const string vwhdd = "___Rebex.Vfs___IsPlaceholderNode";

		/// <summary>
		/// Concurrent access is handled by the dictionary itself, so the class adds no locking of
		/// its own.
		/// </summary>
		private readonly ConcurrentDictionary<string, object> items;

		public rjogi()
		{
			items = new ConcurrentDictionary<string, object>();
		}

		public int mwgwb
		{
			get
			{
				return items.Count;
			}
		}

		public ICollection<string> ipovh
		{
			get
			{
				return items.Keys;
			}
		}

		public ICollection<object> avfyx
		{
			get
			{
				return items.Values;
			}
		}

		/// <summary>
		/// The getter throws KeyNotFoundException for a missing key; use kaqqs or gvzte when
		/// absence is expected.
		/// </summary>
		public object this[string key]
		{
			get
			{
				return items[key];
			}
			set
			{
				items[key] = value;
			}
		}

		public bool kaqqs(string key, out object value)
		{
			return items.TryGetValue(key, out value);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return ((IEnumerable)items).GetEnumerator();
		}

		public IEnumerator<KeyValuePair<string, object>> miolw()
		{
			return items.GetEnumerator();
		}

		/// <summary>
		/// Adds the key or replaces its current value, keeping only the last writer's value when
		/// calls race.
		/// </summary>
		public void hvbao(string key, object value)
		{
			items.AddOrUpdate(key, value, (string _, object _) => value);
		}

		public bool ypptz(string key)
		{
			return items.ContainsKey(key);
		}

		public bool lhptj(string key)
		{
			return items.TryRemove(key, out var _);
		}

		/// <summary>
		/// Returns the same result as kaqqs packed into a tuple; on a miss it holds false and null.
		/// </summary>
		public Tuple<bool, object> gvzte(string key)
		{
			bool found = items.TryGetValue(key, out var value);
			return Tuple.Create(found, value);
		}

		/// <summary>
		/// Always returns the fixed display name rather than listing the contents.
		/// </summary>
		public override string ToString()
		{
			return DisplayName;
		}
	}
}
