/*
 * Holds nothing, one item, or an array of items in a single struct, tagged by a kind field, so a
 * lone value needs no array. The non-generic struct and the implicit conversions build the three
 * forms, the indexer and enumerator read whichever form is set, and equality treats every empty
 * value alike.
 */
using System;

using System.Collections.Generic;
namespace idwzl
{
	internal struct OneItemOrArray
	{
		public static OneItemOrArray<T> FromItem<T>(T item)
		{
			return new OneItemOrArray<T>(item);
		}

		public static OneItemOrArray<T> FromArray<T>(T[] items)
		{
			return new OneItemOrArray<T>(items);
		}

		public static OneItemOrArray<T> Empty<T>()
		{
			return default(OneItemOrArray<T>);
		}
	}

	internal struct OneItemOrArray<T0> : IEquatable<OneItemOrArray<T0>>, IEnumerable<T0>
	{
		[oasrs]
		private readonly T0[] items;

		[oasrs]
		private readonly T0 item;

		/// <summary>
		/// kind selects the form: mpwmp.ppnlx for the single item and mpwmp.agyxm for the array;
		/// the unused field stays default.
		/// </summary>
		[oasrs]
		private readonly mpwmp kind;

		public OneItemOrArray(T0 item)
		{
			this = default(OneItemOrArray<T0>);
			this.item = item;
			this.kind = mpwmp.ppnlx;
		}

		public OneItemOrArray(T0[] items)
		{
			this = default(OneItemOrArray<T0>);
			this.items = items;
			this.kind = mpwmp.agyxm;
		}

		public bool IsOneItem
		{
			get
			{
				return this.kind == mpwmp.ppnlx;
			}
		}

		public bool IsArray
		{
			get
			{
				return this.kind == mpwmp.agyxm;
			}
		}

		public bool IsEmpty
		{
			get
			{
				// An array of length zero also counts as empty.
				return this.kind == mpwmp.zxngi || this.Count == 0;
			}
		}

		public T0 OneItem
		{
			get
			{
				return this.item;
			}
		}

		public T0[] Items
		{
			get
			{
				return this.items;
			}
		}

		public int Count
		{
			get
			{
				switch (this.kind)
				{
				case mpwmp.zxngi:
					return 0;
				case mpwmp.ppnlx:
					return 1;
				case mpwmp.agyxm:
					return this.items.Length;
				default:
					throw new ArgumentOutOfRangeException();
				}
			}
		}

		public supgy<T0> ItemsView
		{
			get
			{
				return new supgy<T0>(this.Items);
			}
		}

		public T0 this[int index]
		{
			get
			{
				if (this.IsEmpty)
				{
					throw new IndexOutOfRangeException("index");
				}
				if (this.IsOneItem)
				{
					if (index != 0)
					{
						throw new IndexOutOfRangeException("index");
					}
					return this.item;
				}
				// For the array form, index range checks come from the array itself.
				return this.items[index];
			}
		}

		public static implicit operator OneItemOrArray<T0>(T0 oneItem)
		{
			return new OneItemOrArray<T0>(oneItem);
		}

		public static implicit operator OneItemOrArray<T0>(T0[] items)
		{
			// A null array becomes the empty value rather than an array form holding null.
			if (items == null)
			{
				return OneItemOrArray.Empty<T0>();
			}
			return new OneItemOrArray<T0>(items);
		}

		public static implicit operator OneItemOrArray<T0>(supgy<T0> itemsView)
		{
			return new OneItemOrArray<T0>(itemsView.xysmw());
		}

		public static explicit operator T0(OneItemOrArray<T0> oneItemOrArray)
		{
			// The explicit conversions return the field as it is without checking kind, so a
			// single-item value converts to a null array, and an array value converts to
			// default(T0).
			return oneItemOrArray.OneItem;
		}

		public static explicit operator T0[](OneItemOrArray<T0> oneItemOrArray)
		{
			return oneItemOrArray.Items;
		}

		public static explicit operator supgy<T0>(OneItemOrArray<T0> oneItemOrArray)
		{
			return (supgy<T0>)oneItemOrArray.Items;
		}

		public bool Equals(OneItemOrArray<T0> other)
		{
			if (this.IsEmpty && other.IsEmpty)
			{
				return true;
			}
			// Arrays are compared by reference, not element by element, and an empty value equals
			// any other empty value whatever its kind.
			return object.Equals(this.items, other.items) && EqualityComparer<T0>.Default.Equals(this.item, other.item) && this.kind == other.kind;
		}

		public OneItemOrArray<T0>.Enumerator GetEnumerator()
		{
			return new OneItemOrArray<T0>.Enumerator(this);
		}

		IEnumerator<T0> IEnumerable<T0>.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		public override bool Equals(object obj)
		{
			return !object.ReferenceEquals(null, obj) && obj is OneItemOrArray<T0> && this.Equals((OneItemOrArray<T0>)obj);
		}

		public override int GetHashCode()
		{
			if (this.IsEmpty)
			{
				// Empty values hash to 0 so that hashing agrees with Equals.
				return 0;
			}
			int hash = (this.items != null) ? this.items.GetHashCode() : 0;
			hash = (hash * 397 ^ EqualityComparer<T0>.Default.GetHashCode(this.item));
			return hash * 397 ^ (int)this.kind;
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		public struct Enumerator : IEnumerator<T0>, IDisposable, System.Collections.IEnumerator
		{
			[oasrs]
			private readonly OneItemOrArray<T0> owner;

			[oasrs]
			private supgy<T0>.pxuxx arrayEnumerator;

			[oasrs]
			private bool finished;

			public Enumerator(OneItemOrArray<T0> owner)
			{
				this.owner = owner;
				this.arrayEnumerator = (owner.IsArray ? owner.ItemsView.wxdve() : default(supgy<T0>.pxuxx));
				// An empty owner starts finished, so MoveNext returns false at once;
				// arrayEnumerator is set only for the array form.
				this.finished = owner.IsEmpty;
			}

			public void Dispose()
			{
				this.arrayEnumerator.Dispose();
			}

			public bool MoveNext()
			{
				if (this.finished)
				{
					return false;
				}
				if (this.owner.IsOneItem)
				{
					this.finished = true;
					return true;
				}
				bool moved = this.arrayEnumerator.MoveNext();
				this.finished = !moved;
				return moved;
			}

			public void Reset()
			{
				throw new InvalidOperationException();
			}

			public T0 Current
			{
				get
				{
					// Current is read from the owner's form rather than from a position, so for a
					// single item it returns the item even before MoveNext.
					if (this.owner.IsEmpty)
					{
						throw new InvalidOperationException();
					}
					if (this.owner.IsOneItem)
					{
						return this.owner.OneItem;
					}
					return this.arrayEnumerator.Current;
				}
			}

			object System.Collections.IEnumerator.Current
			{
				get
				{
					return this.Current;
				}
			}
		}
	}
}
