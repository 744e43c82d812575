/*
 * Holds mnydc items keyed by the key of each item's qofls descriptor. Each item is stored as a
 * tpvsg wrapper, and enumerating or copying rebuilds items through yptjb.hkwrv. Once IsReadOnly is
 * set internally, every mutator throws, while lookups stay available. Because lookup and removal
 * go by descriptor key, two items with the same key cannot coexist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using static cf;

namespace grcdc;

internal class ItemCollection : ICollection<mnydc>, IEnumerable<mnydc>, IEnumerable
{
	/// <summary>
	/// Ordinal comparison, so keys that differ only in case count as distinct entries.
	/// </summary>
	private readonly Dictionary<string, tpvsg> entries = new Dictionary<string, tpvsg>(StringComparer.Ordinal);

	private bool isReadOnly;

	internal ItemCollection()
	{
	}

	public int Count => entries.Count;

	public bool IsReadOnly
	{
		get
		{
			return isReadOnly;
		}
		internal set
		{
			isReadOnly = value;
		}
	}

	internal IEnumerable<tpvsg> Entries => entries.Values;

	/// <summary>
	/// The checks run in a fixed order: null item, null descriptor, read-only, duplicate key, then
	/// qfvxd returning false. The item is stored only after all of them pass, so a read-only
	/// collection reports read-only even for a duplicate.
	/// </summary>
	public void Add(mnydc item)
	{
		if (item == null)
		{
			throw new ArgumentNullException(cu(30585));
		}
		ruoko descriptor = item.qofls;
		if (descriptor == null)
		{
			throw new ArgumentException(cu(18983), cu(30585));
		}
		if (isReadOnly)
		{
			throw new InvalidOperationException(cu(19402));
		}
		string key = descriptor.vkdnt;
		if (entries.ContainsKey(key))
		{
			throw new InvalidOperationException(cu(19333));
		}
		if (!descriptor.qfvxd())
		{
			throw new InvalidOperationException(cu(19383));
		}
		tpvsg value = new tpvsg(item);
		entries.Add(key, value);
	}

	/// <summary>
	/// A null item or a read-only collection throws, but an item without a descriptor simply yields
	/// false.
	/// </summary>
	public bool Remove(mnydc item)
	{
		if (item == null)
		{
			throw new ArgumentNullException(cu(30585));
		}
		if (isReadOnly)
		{
			throw new InvalidOperationException(cu(19402));
		}
		ruoko descriptor = item.qofls;
		if (descriptor == null)
		{
			return false;
		}
		return entries.Remove(descriptor.vkdnt);
	}

	public void Clear()
	{
		if (isReadOnly)
		{
			throw new InvalidOperationException(cu(19402));
		}
		entries.Clear();
	}

	/// <summary>
	/// Contains never checks IsReadOnly, so it also works on a frozen collection.
	/// </summary>
	public bool Contains(mnydc item)
	{
		if (item == null)
		{
			throw new ArgumentNullException(cu(19316));
		}
		ruoko descriptor = item.qofls;
		if (descriptor == null)
		{
			return false;
		}
		return ContainsKey(descriptor.vkdnt);
	}

	internal bool ContainsKey(string key)
	{
		return entries.ContainsKey(key);
	}

	void ICollection<mnydc>.CopyTo(mnydc[] array, int arrayIndex)
	{
		if (array == null)
		{
			throw new ArgumentNullException(cu(19203));
		}
		if (arrayIndex < 0)
		{
			throw ycxbn.pmgwg(cu(19213), arrayIndex, cu(19218));
		}
		// For example, with Count 3 and an array of length 5, arrayIndex 2 fits (2+3=5), but
		// arrayIndex 3 throws.
		if (arrayIndex + Count > array.Length)
		{
			throw new ArgumentException(cu(19241));
		}
		foreach (tpvsg value in entries.Values)
		{
			array[arrayIndex++] = ((yptjb)value).hkwrv();
		}
	}

	public IEnumerator<mnydc> GetEnumerator()
	{
		foreach (tpvsg value in entries.Values)
		{
			yield return ((yptjb)value).hkwrv();
		}
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}

	/// <summary>
	/// Stops at the first entry whose ciuzw satisfies lrrfu.bhwmn. An empty collection returns
	/// false.
	/// </summary>
	internal bool AnyEntryMatches()
	{
		foreach (tpvsg value in entries.Values)
		{
			if (lrrfu.bhwmn(value.ciuzw))
			{
				return true;
			}
		}
		return false;
	}
}
