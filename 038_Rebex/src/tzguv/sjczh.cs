using System;
using System.Collections;
using System.Collections.Generic;

namespace tzguv
{
	/// <summary>
	/// A list of ASN.1 values that is itself encoded as a SEQUENCE OF or SET OF (the tag given to
	/// the constructor). The derived class creates each decoded element in its own ecuha and adds
	/// it to pnlnd; rdvsx makes the list read-only.
	/// </summary>
	public class sjczh<T> : IList<T>, xlbgj
	{
		private readonly xkjxt tag;
		private readonly List<T> items = new List<T>();
		private bool readOnly;

		internal sjczh(xkjxt tag)
		{
			this.tag = tag;
		}

		internal List<T> pnlnd
		{
			get { return items; }
		}

		public int Count
		{
			get { return items.Count; }
		}

		public bool IsReadOnly
		{
			get { return readOnly; }
		}

		public T this[int index]
		{
			get { return items[index]; }
			set { CheckWritable(); items[index] = value; }
		}

		public void Add(T item)
		{
			CheckWritable();
			items.Add(item);
		}

		public void Insert(int index, T item)
		{
			CheckWritable();
			items.Insert(index, item);
		}

		public bool Remove(T item)
		{
			CheckWritable();
			return items.Remove(item);
		}

		public void RemoveAt(int index)
		{
			CheckWritable();
			items.RemoveAt(index);
		}

		public void Clear()
		{
			CheckWritable();
			items.Clear();
		}

		public bool Contains(T item)
		{
			return items.Contains(item);
		}

		public int IndexOf(T item)
		{
			return items.IndexOf(item);
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			items.CopyTo(array, arrayIndex);
		}

		public IEnumerator<T> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return items.GetEnumerator();
		}

		internal IEnumerator<T> ssvkn()
		{
			return items.GetEnumerator();
		}

		/// <summary>
		/// Makes the list read-only: from now on the public methods refuse to change it.
		/// </summary>
		internal void rdvsx()
		{
			readOnly = true;
		}

		private void CheckWritable()
		{
			if (readOnly)
			{
				throw new NotSupportedException("The collection is read-only.");
			}
		}

		void xlbgj.nilog(xkjxt type, bool constructed, int length)
		{
			tsujt.xjvyx(tag, type, constructed);
			items.Clear();
		}

		xlbgj xlbgj.ecuha(xkjxt type, bool constructed, int index)
		{
			return null;
		}

		void xlbgj.bgiyw(byte[] buffer, int offset, int count)
		{
		}

		void xlbgj.hkgcg()
		{
		}

		void xlbgj.wgofq(nlmwj writer)
		{
			writer.obqao(tag, items);
		}
	}
}
