using System;
using System.Collections;
using System.Collections.Generic;

namespace przdo
{
	/// <summary>
	/// A list of ASN.1 values that is itself encoded as a SEQUENCE OF or SET OF (the tag given to
	/// the constructor). The derived class creates each decoded element in its own rledk and adds
	/// it to chbin directly; the public methods go through the overridable jejje (add), winoz
	/// (insert), wsksu (remove), tldee (remove at), jvdrg (clear) and jwozn (replace).
	/// </summary>
	public class uoenu<T> : IList<T>, xhzls
	{
		private readonly ydwri tag;
		private readonly List<T> items = new List<T>();
		private bool readOnly;

		internal uoenu(ydwri tag)
		{
			this.tag = tag;
		}

		internal List<T> chbin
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

		T IList<T>.this[int index]
		{
			get { return items[index]; }
			set { CheckWritable(); jwozn(index, value); }
		}

		public void Add(T item)
		{
			CheckWritable();
			jejje(item);
		}

		public void Insert(int index, T item)
		{
			CheckWritable();
			winoz(index, item);
		}

		public bool Remove(T item)
		{
			CheckWritable();
			return wsksu(item);
		}

		public void RemoveAt(int index)
		{
			CheckWritable();
			tldee(index);
		}

		public void Clear()
		{
			CheckWritable();
			jvdrg();
		}

		/// <summary>
		/// Makes the list read-only: from now on the public methods refuse to change it.
		/// </summary>
		internal void chehy()
		{
			readOnly = true;
		}

		internal void CheckWritable()
		{
			if (readOnly)
			{
				throw new NotSupportedException("The collection is read-only.");
			}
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

		internal IEnumerator<T> ngktd()
		{
			return items.GetEnumerator();
		}

		internal virtual void jejje(T item)
		{
			items.Add(item);
		}

		internal virtual void winoz(int index, T item)
		{
			items.Insert(index, item);
		}

		internal virtual bool wsksu(T item)
		{
			return items.Remove(item);
		}

		internal virtual void tldee(int index)
		{
			items.RemoveAt(index);
		}

		internal virtual void jvdrg()
		{
			items.Clear();
		}

		internal virtual void jwozn(int index, T item)
		{
			items[index] = item;
		}

		void xhzls.egoam(ydwri type, bool constructed, int length)
		{
			fcgca.jkthr(tag, type, constructed);
			items.Clear();
		}

		xhzls xhzls.rledk(ydwri type, bool constructed, int index)
		{
			return null;
		}

		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}

		void xhzls.qqtyr()
		{
		}

		void xhzls.xshbp(qiytt writer)
		{
			writer.zdqgz(tag, items);
		}
	}
}
