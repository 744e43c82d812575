using System;

namespace tzguv
{
	/// <summary>
	/// A value under an implicit context-specific tag [tag]: it is decoded and written as the
	/// inner value of the given universal type, with the tag in place of its own.
	/// </summary>
	internal class dltpa : xlbgj
	{
		private readonly xlbgj inner;
		private readonly int tag;
		private readonly xkjxt innerType;

		public dltpa(xlbgj inner, int tag, xkjxt innerType)
		{
			if (inner == null)
			{
				throw new ArgumentNullException("inner");
			}
			this.inner = inner;
			this.tag = tag;
			this.innerType = innerType;
		}

		/// <summary>
		/// Gets the tag number.
		/// </summary>
		public int fvbdi
		{
			get { return tag; }
		}

		/// <summary>
		/// Gets the inner value.
		/// </summary>
		public xlbgj pgzvf
		{
			get { return inner; }
		}

		public void nilog(xkjxt type, bool constructed, int index)
		{
			tsujt.xjvyx(xkjxt.rxdxi, type, constructed);
			inner.nilog(innerType, constructed, index);
		}

		public xlbgj ecuha(xkjxt type, bool constructed, int index)
		{
			return inner.ecuha(type, constructed, index);
		}

		public void bgiyw(byte[] buffer, int offset, int count)
		{
			inner.bgiyw(buffer, offset, count);
		}

		public void hkgcg()
		{
			inner.hkgcg();
		}

		public void wgofq(nlmwj writer)
		{
			writer.qipas(tag, inner);
		}
	}
}
