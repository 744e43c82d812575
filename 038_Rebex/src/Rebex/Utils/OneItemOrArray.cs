using System;
using System.Collections;
using System.Collections.Generic;

namespace Rebex.Utils
{
	/// <summary>
	/// Non-generic factories, so T is inferred from the argument.
	/// </summary>
	internal struct OneItemOrArray
	{
		public static OneItemOrArray<T> Create<T>(T oneItem)
		{
			return new OneItemOrArray<T>(oneItem);
		}

		public static OneItemOrArray<T> Create<T>(T[] items)
		{
			return new OneItemOrArray<T>(items);
		}

		public static OneItemOrArray<T> Empty<T>()
		{
			// The default value has type None. It is empty, Count is 0, and both fields hold their
			// defaults.
			return default(OneItemOrArray<T>);
		}
	}

	/// <summary>
	/// Immutable, value-type abstraction that is either an array with 0..x items, or one item.<br/>
	/// It has been at first meant as a space-optimization (array with 0 or 1 items requires 24 bytes at least, this requires
	/// just 2*item size + 1 byte), but it turned out that those cases are very common in our code and we have a lot of places that could
	/// use the optimization. For example, see rebex email parser, where we meet one-item headers that cannot be represented by one string,
	/// but the additional allocation of their collection is harmful. Same-ish scenario in rebex file system (FileSystemRoots), where
	/// we distinguish the files by their ID (string).
	/// </summary>
	internal struct OneItemOrArray<T> : IEquatable<OneItemOrArray<T>>, IEnumerable<T>
	{
		[ReadOnlyField]
		private readonly T[] _items;
		[ReadOnlyField]
		private readonly T _oneItem;
		[ReadOnlyField]
		private readonly OneItemOrArrayType _type;

		public OneItemOrArray(T oneItem)
			: this()
		{
			_oneItem = oneItem;
			_type = OneItemOrArrayType.OneItem;
		}

		/// <summary>
		/// items must not be null, since Count reads its Length. The implicit conversion from T[]
		/// maps null to Empty instead.
		/// </summary>
		public OneItemOrArray(T[] items)
			: this()
		{
			_items = items;
			_type = OneItemOrArrayType.Array;
		}

		public bool HasOneItem
		{
			get
			{
				return _type == OneItemOrArrayType.OneItem;
			}
		}

		public bool HasArray
		{
			get
			{
				return _type == OneItemOrArrayType.Array;
			}
		}

		/// <summary>
		/// Returns whether need to have no item or no items.
		/// </summary>
		public bool IsEmpty
		{
			get
			{
				// An Array holding zero elements also counts as empty, not only type None.
				return (_type == OneItemOrArrayType.None) || (Count == 0);
			}
		}

		/// <summary>
		/// Returns the single item.<para/>
		/// <see cref="HasOneItem"/> must be <see langword="true"/>.
		/// </summary>
		public T OneItem
		{
			get
			{
				// There is no type check here. For other types this returns default(T).
				return _oneItem;
			}
		}

		/// <summary>
		/// Returns the array.<para/>
		/// <see cref="HasArray"/> must be <see langword="true"/>.
		/// </summary>
		public T[] Items
		{
			get
			{
				return _items;
			}
		}

		/// <summary>
		/// Returns number of items - either 0 or 1, or size of the array.
		/// </summary>
		public int Count
		{
			get
			{
				switch (_type)
				{
					case OneItemOrArrayType.None:
						return 0;
					case OneItemOrArrayType.OneItem:
						return 1;
					case OneItemOrArrayType.Array:
						return _items.Length;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		/// <summary>
		/// Returns view of all items.
		/// </summary>
		public ArrayView<T> ItemsView
		{
			get
			{
				// Only the array is used; a single item is not part of this view.
				return new ArrayView<T>(Items);
			}
		}

		/// <summary>
		/// Return one item at the specified index.
		/// </summary>
		public T this[int index]
		{
			get
			{
				if (IsEmpty)
				{
					throw new IndexOutOfRangeException("index");
				}

				if (HasOneItem)
				{
					if (index != 0)
					{
						throw new IndexOutOfRangeException("index");
					}

					return _oneItem;
				}

				// The array's own bounds check covers out-of-range indexes here.
				return _items[index];
			}
		}

		public static implicit operator OneItemOrArray<T>(T oneItem)
		{
			return new OneItemOrArray<T>(oneItem);
		}

		public static implicit operator OneItemOrArray<T>(T[] items)
		{
			if (items == null)
			{
				return OneItemOrArray.Empty<T>();
			}

			return new OneItemOrArray<T>(items);
		}

		public static implicit operator OneItemOrArray<T>(ArrayView<T> itemsView)
		{
			return new OneItemOrArray<T>(itemsView.AsArray());
		}

		public static explicit operator T(OneItemOrArray<T> oneItemOrArray)
		{
			return oneItemOrArray.OneItem;
		}

		public static explicit operator T[](OneItemOrArray<T> oneItemOrArray)
		{
			return oneItemOrArray.Items;
		}

		public static explicit operator ArrayView<T>(OneItemOrArray<T> oneItemOrArray)
		{
			return oneItemOrArray.Items;
		}

		public bool Equals(OneItemOrArray<T> other)
		{
			// Every empty form is equal, so None equals a zero-length array.
			if (IsEmpty && other.IsEmpty)
			{
				return true;
			}

			// Arrays are compared by reference. Two distinct arrays with the same contents are not
			// equal.
			return (object.Equals(_items, other._items) && EqualityComparer<T>.Default.Equals(_oneItem, other._oneItem) && (_type == other._type));
		}

		/// <summary>
		/// Returns the struct enumerator so foreach over this type avoids boxing. It is boxed only
		/// through the interface methods.
		/// </summary>
		public OneItemOrArrayEnumerator GetEnumerator()
		{
			return new OneItemOrArrayEnumerator(this);
		}

		IEnumerator<T> IEnumerable<T>.GetEnumerator()
		{
			return GetEnumerator();
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			return obj is OneItemOrArray<T> && Equals((OneItemOrArray<T>)obj);
		}

		public override int GetHashCode()
		{
			// Returns 0 for every empty form, to stay consistent with Equals treating all empty
			// values as equal.
			if (IsEmpty)
			{
				return 0;
			}

			unchecked
			{
				var hashCode = (_items != null ? _items.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ EqualityComparer<T>.Default.GetHashCode(_oneItem);
				hashCode = (hashCode * 397) ^ (int)_type;
				return hashCode;
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public struct OneItemOrArrayEnumerator : IEnumerator<T>
		{
			[ReadOnlyField]
			private readonly OneItemOrArray<T> _parent;

			[ReadOnlyField]
			private ArrayView<T>.Enumerator _innerEnumerator;
			[ReadOnlyField]
			private bool _done;

			public OneItemOrArrayEnumerator(OneItemOrArray<T> parent)
				: this()
			{
				_parent = parent;
				// For a single item or None, the default inner enumerator is created but never
				// advanced.
				_innerEnumerator = parent.HasArray ? parent.ItemsView.GetEnumerator() : new ArrayView<T>.Enumerator();
				// An empty parent starts as done, so the first MoveNext returns false.
				_done = parent.IsEmpty;
			}

			#region Implementation of IDisposable, IEnumerator

			public void Dispose()
			{
				_innerEnumerator.Dispose();
			}

			public bool MoveNext()
			{
				if (_done)
				{
					return false;
				}
				if (_parent.HasOneItem)
				{
					// A single item yields exactly once: the first MoveNext returns true, the next
					// returns false.
					_done = true;
					return true;
				}
				bool res = _innerEnumerator.MoveNext();
				_done = !res;
				return res;
			}

			public void Reset()
			{
				// Reset is not supported. Call GetEnumerator again to restart.
				throw new InvalidOperationException();
			}

			public T Current
			{
				get
				{
					if (_parent.IsEmpty)
					{
						throw new InvalidOperationException();
					}

					if (!_parent.HasOneItem)
					{
						return _innerEnumerator.Current;
					}

					return _parent.OneItem;
				}
			}

			object IEnumerator.Current
			{
				get
				{
					return Current;
				}
			}

			#endregion
		}
	}
}
