using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Security.Cryptography;

namespace mgqci;

/// <summary>
/// <a name="T_TypedList"></a>object identified by a type (<see cref="T:mgqci.ajqdk" />), containing a list of values of a type (<typeparamref name="T" />)
/// </summary>
/// <typeparam name="T">content type</typeparam>
public abstract class TypedList<T> : EncodableCollection, IList<T>, ICollection<T>, IEnumerable<T>, IEnumerable
{
	private readonly List<T> items;

	private bool isReadOnly;

	internal TypedList(ajqdk type)
		: base(type, new List<T>())
	{
		// The list handed to the base class is the same instance, so both views share one storage.
		items = (List<T>)InnerItems;
	}

	internal IList<T> InnerList => items;

	internal void MakeReadOnly()
	{
		isReadOnly = true;
	}

	internal void CheckWritable()
	{
		if (isReadOnly)
		{
			throw new CryptographicException(ay.bs(792));
		}
	}

	/// <summary>
	/// Rejects null by default; subclasses may add rules but should keep the null check.
	/// </summary>
	internal virtual void ValidateItem(T item, string paramName)
	{
		if (item == null)
		{
			throw new ArgumentNullException(paramName);
		}
	}

	/// <summary>
	/// Gets a value indicating whether the collection object is read-only.
	/// </summary>
	public bool IsReadOnly => isReadOnly;

	/// <inheritdoc />
	/// <exception cref="T:System.ArgumentNullException">item is null.</exception>
	public void Add(T item)
	{
		AddItem(item);
	}

	internal virtual void AddItem(T item)
	{
		// Validation comes before the writable check, so a null item reports ArgumentNullException
		// even on a read-only list.
		ValidateItem(item, ay.bs(759));
		CheckWritable();
		items.Add(item);
	}

	/// <inheritdoc />
	public void Clear()
	{
		ClearItems();
	}

	internal virtual void ClearItems()
	{
		CheckWritable();
		items.Clear();
	}

	/// <inheritdoc />
	public bool Contains(T item)
	{
		// Reads and searches skip the read-only check; only mutating calls test it.
		return items.Contains(item);
	}

	/// <inheritdoc />
	public int IndexOf(T item)
	{
		return items.IndexOf(item);
	}

	/// <inheritdoc cref="T:System.Collections.Generic.ICollection`1" />
	public void CopyTo(T[] array, int index)
	{
		items.CopyTo(array, index);
	}

	/// <inheritdoc />
	public bool Remove(T item)
	{
		return RemoveItem(item);
	}

	internal virtual bool RemoveItem(T item)
	{
		CheckWritable();
		return items.Remove(item);
	}

	/// <inheritdoc />
	public void RemoveAt(int index)
	{
		RemoveItemAt(index);
	}

	internal virtual void RemoveItemAt(int index)
	{
		CheckWritable();
		items.RemoveAt(index);
	}

	/// <inheritdoc />
	public void Insert(int index, T item)
	{
		InsertItem(index, item);
	}

	internal virtual void InsertItem(int index, T item)
	{
		ValidateItem(item, ay.bs(759));
		CheckWritable();
		items.Insert(index, item);
	}

	public T this[int index]
	{
		get
		{
			return items[index];
		}
		set
		{
			SetItem(index, value);
		}
	}

	internal virtual void SetItem(int index, T item)
	{
		// The indexer setter validates and checks writability like Add; the getter does not.
		ValidateItem(item, ay.bs(25918));
		CheckWritable();
		items[index] = item;
	}

	/// <summary>
	/// Returns an enumerator that iterates through the typed items.
	/// </summary>
	public IEnumerator<T> GetTypedEnumerator()
	{
		return ((IEnumerable<T>)items).GetEnumerator();
	}

	IEnumerator<T> IEnumerable<T>.GetEnumerator()
	{
		return GetTypedEnumerator();
	}
}
