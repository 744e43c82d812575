/*
 * Stores umrqr entries keyed by their own cvhhi value and owns them: tyoff disposes each one and
 * then empties the dictionary. qgqtu runs that cleanup and then marks the registry disposed. The
 * other members check dmycr first and fail afterwards.
 */
using System;
using System.Collections.Generic;
using static gp;

namespace przdo;

internal class vmnoj
{
	private readonly IDictionary<ealom, umrqr> entries;

	private bool disposed;

	public System.Collections.Generic.IEnumerable<umrqr> iujdj
	{
		get
		{
			dmycr();
			return entries.Values;
		}
	}

	public vmnoj()
	{
		entries = new System.Collections.Generic.Dictionary<ealom, umrqr>();
	}

	public void cqtag(umrqr entry)
	{
		dmycr();
		if (entry == null)
		{
			throw new ArgumentNullException(he(39511));
		}
		// Dictionary.Add throws ArgumentException when an entry with the same key is already
		// registered.
		entries.Add(entry.cvhhi, entry);
	}

	public umrqr ufioe(ealom key)
	{
		dmycr();
		// A missing key returns null instead of throwing.
		entries.TryGetValue(key, out var value);
		return value;
	}

	public bool ldaau(ealom key)
	{
		dmycr();
		return entries.ContainsKey(key);
	}

	public void tyoff()
	{
		dmycr();
		foreach (System.Collections.Generic.KeyValuePair<ealom, umrqr> item in entries)
		{
			item.Value.Dispose();
		}
		entries.Clear();
	}

	/// <summary>
	/// A second call reaches tyoff, whose dmycr check reports the already disposed registry.
	/// </summary>
	public void qgqtu()
	{
		fixxl(disposing: true);
		disposed = true;
	}

	protected virtual void dmycr()
	{
		if (disposed)
		{
			ytzsi.fybps(GetType());
		}
	}

	protected void fixxl(bool disposing)
	{
		if (disposing)
		{
			tyoff();
		}
	}
}
