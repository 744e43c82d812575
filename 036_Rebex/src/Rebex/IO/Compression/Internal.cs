/*
 * Provides small internal helpers for the compression code. It has a list that refuses changes
 * through its public interface but lets code in the assembly append items, with lookups that
 * ignore case. It has static checks that sort a nullable integer mode into kinds by masking it
 * with 61440 and comparing the result with one value per kind. It also has one lazily created,
 * shared ClosedStreamWrapper instance.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Callers see a read-only list, but AddInternal lets code in the assembly grow it, and every
	/// mutating interface member throws NotSupportedException.
	/// </summary>
	internal class ReadOnlyCaseInsensitiveList<T> : IList<T>
	{
		private IList<T> items;

		public ReadOnlyCaseInsensitiveList()
		{
			items = new List<T>();
		}

		/// <summary>
		/// Keeps the given list by reference, so later changes to that list show through this
		/// wrapper.
		/// </summary>
		public ReadOnlyCaseInsensitiveList(IList<T> items)
		{
			this.items = items;
		}

		internal void AddInternal(T item)
		{
			this.items.Add(item);
		}

		public int Count
		{
			get
			{
				return items.Count;
			}
		}

		public bool IsReadOnly
		{
			get
			{
				return true;
			}
		}

		public T this[int index]
		{
			get
			{
				return items[index];
			}
			set
			{
				throw new NotSupportedException("Collection is read-only.");
			}
		}

		/// <summary>
		/// Scans the list in order with StringComparer.OrdinalIgnoreCase on object arguments:
		/// strings match regardless of case, other values fall back to their own Equals, and two
		/// nulls match.
		/// </summary>
		public bool Contains(T item)
		{
			int i = 0;
			while (i < items.Count)
			{
				if (StringComparer.OrdinalIgnoreCase.Equals(items[i], item))
				{
					return true;
				}
				i++;
			}
			return false;
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			this.items.CopyTo(array, arrayIndex);
		}

		public IEnumerator<T> GetEnumerator()
		{
			return this.items.GetEnumerator();
		}

		/// <summary>
		/// Uses the same comparison as Contains and returns the first matching index, or -1 when
		/// nothing matches, including on an empty list.
		/// </summary>
		public int IndexOf(T item)
		{
			int i = 0;
			while (i < items.Count)
			{
				if (StringComparer.OrdinalIgnoreCase.Equals(items[i], item))
				{
					return i;
				}
				i++;
			}
			return -1;
		}

		void IList<T>.Insert(int index, T item)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		void IList<T>.RemoveAt(int index)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		void ICollection<T>.Add(T item)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		void ICollection<T>.Clear()
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		bool ICollection<T>.Remove(T item)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}

	internal static class UnixFileModeHelper
	{
		/// <summary>
		/// A null mode gives false in every check here. Example: 33188 &amp; 61440 = 32768, so that
		/// mode passes this check but fails IsDirectory, which needs 16384.
		/// </summary>
		public static bool IsRegularFile(Nullable<int> mode)
		{
			if (!mode.HasValue)
			{
				return false;
			}
			return (mode.Value & 61440) == 32768;
		}

		public static bool IsDirectory(Nullable<int> mode)
		{
			if (!mode.HasValue)
			{
				return false;
			}
			return (mode.Value & 61440) == 16384;
		}

		public static bool IsSymbolicLink(Nullable<int> mode)
		{
			if (!mode.HasValue)
			{
				return false;
			}
			return (mode.Value & 61440) == 40960;
		}

		/// <summary>
		/// True when either private check matches; a null mode fails both.
		/// </summary>
		public static bool IsDevice(Nullable<int> mode)
		{
			if (!IsCharacterDevice(mode))
			{
				return IsBlockDevice(mode);
			}
			return true;
		}

		private static bool IsCharacterDevice(Nullable<int> mode)
		{
			if (!mode.HasValue)
			{
				return false;
			}
			return (mode.Value & 61440) == 8192;
		}

		private static bool IsBlockDevice(Nullable<int> mode)
		{
			if (!mode.HasValue)
			{
				return false;
			}
			return (mode.Value & 61440) == 24576;
		}
	}

	internal class ClosedStreamWrapper : DCC
	{
		private static ClosedStreamWrapper instance;

		private ClosedStreamWrapper() : base(new MemoryStream(), false)
		{
			A.Close();
		}

		/// <summary>
		/// Creates the instance on first access and returns that same object on every later access.
		/// </summary>
		public static ClosedStreamWrapper Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new ClosedStreamWrapper();
				}
				return instance;
			}
		}
	}
}
