/*
 * Holds one process-wide key string and a thread-safe collection of further keys, both guarded by
 * the lock on the collection's internal list. Each key added is first passed to vekbb.qpovv and
 * refused with InvalidOperationException if that returns an exception, while Remove and Clear call
 * vekbb.tobfp for each key. The mhxdd setter normalizes its value, then either passes it to
 * vekbb.qpovv with an empty first argument or calls vekbb.tobfp when nothing is left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Rebex.Utils;

namespace tzguv
{
	public static class bfzol
	{
		private class KeyCollection : ICollection<string>, IEnumerable<string>, IEnumerable
		{
			private readonly List<string> items;

			public object SyncRoot => items;

			public int Count
			{
				get
				{
					lock (items)
					{
						return items.Count;
					}
				}
			}

			public bool IsReadOnly => false;

			public KeyCollection()
			{
				items = new List<string>();
			}

			public void Add(string item)
			{
				lock (items)
				{
					// A non-null result means the key was refused, and the list is left unchanged.
					KeyCheckException ex = vekbb.qpovv(item, item);
					if (ex != null)
					{
						throw new InvalidOperationException(ex.Message);
					}
					items.Add(item);
				}
			}

			public void Clear()
			{
				lock (items)
				{
					foreach (string item in items)
					{
						vekbb.tobfp(item);
					}
					items.Clear();
				}
			}

			public bool Contains(string item)
			{
				lock (items)
				{
					return items.Contains(item);
				}
			}

			public void CopyTo(string[] array, int arrayIndex)
			{
				lock (items)
				{
					items.CopyTo(array, arrayIndex);
				}
			}

			public IEnumerator<string> GetEnumerator()
			{
				lock (items)
				{
					// Returns a snapshot copy, so callers enumerate without holding the lock and
					// later Add or Remove calls cannot break the enumeration.
					return new List<string>(items).GetEnumerator();
				}
			}

			public bool Remove(string item)
			{
				lock (items)
				{
					// tobfp runs even when the item is not in the list.
					vekbb.tobfp(item);
					return items.Remove(item);
				}
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		private static readonly KeyCollection keys;

		private static string key;

		public static string mhxdd
		{
			get
			{
				lock (keys.SyncRoot)
				{
					return key;
				}
			}
			set
			{
				lock (keys.SyncRoot)
				{
					// An ordinally equal value skips re-registration; the raw value is stored, so
					// the getter returns it untrimmed.
					if (!string.Equals(key, value, StringComparison.Ordinal))
					{
						key = value;
						if (value != null)
						{
							// Example: " AB CD==" becomes "ABCD" by trimming '=' at the ends, then
							// whitespace, then removing inner spaces.
							value = value.Trim('=').Trim().Replace(" ", "");
							if (value.Length == 0)
							{
								value = null;
							}
						}
						if (value != null)
						{
							vekbb.qpovv("", value);
						}
						else
						{
							vekbb.tobfp("");
						}
					}
				}
			}
		}

		/// <summary>
		/// Exposes the same instance, so every addition goes through the key check.
		/// </summary>
		public static ICollection<string> nqztv => keys;

		static bfzol()
		{
			keys = new KeyCollection();
		}
	}
}
