/*
 * Wraps a non-generic list with a fixed type tag so it can act as an encodable node: aetci checks
 * an element against that tag, qqbti refuses child lookups, and kolbc writes the tag and items
 * through the sequence. Count, enumeration, CopyTo and sync members pass straight to the wrapped
 * list.
 */
using global::System;
using global::System.Collections;

namespace mgqci;

/// <summary>
/// Abstract collection of encodable object instances, identified by a type.
/// </summary>
public abstract class EncodableCollection : gifnp, IEnumerable, ICollection
{
	private readonly ajqdk type;

	private readonly IList items;

	internal EncodableCollection(ajqdk type, IList items)
	{
		this.type = type;
		this.items = items;
	}

	void gifnp.aetci(ajqdk actualType, bool constructed, int index)
	{
		sxpjq.hubbn(type, actualType, constructed);
	}

	gifnp gifnp.qqbti(ajqdk actualType, bool constructed, int index)
	{
		throw new NotSupportedException(ay.bs(762));
	}

	void gifnp.ydetz(byte[] buffer, int offset, int count)
	{
	}

	void gifnp.dngqb()
	{
	}

	public int Count => items.Count;

	public IEnumerator GetEnumerator()
	{
		return items.GetEnumerator();
	}

	void gifnp.kolbc(okktv sequence)
	{
		sequence.estwy(type, items);
	}

	/// <inheritdoc />
	public bool IsSynchronized => items.IsSynchronized;

	/// <inheritdoc />
	public void CopyTo(Array array, int index)
	{
		items.CopyTo(array, index);
	}

	/// <inheritdoc />
	public object SyncRoot => items.SyncRoot;

	/// <summary>
	/// Returns the same list instance given to the constructor, so a subclass can keep a typed
	/// reference to it.
	/// </summary>
	internal IList InnerItems => items;
}
