using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace przdo
{
	/// <summary>
	/// A list of ASN.1 values that is itself encoded as a SEQUENCE OF or SET OF (the tag given to
	/// the constructor). The derived class creates each decoded element in its own rledk.
	/// </summary>
	public class uoenu<T> : Collection<T>, xhzls
	{
		private readonly ydwri tag;

		internal uoenu(ydwri tag)
		{
			this.tag = tag;
		}

		internal IList<T> chbin
		{
			get { return Items; }
		}

		internal IEnumerator<T> ngktd()
		{
			return GetEnumerator();
		}

		void xhzls.egoam(ydwri type, bool constructed, int length)
		{
			fcgca.jkthr(tag, type, constructed);
			Clear();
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
			writer.zdqgz(tag, this);
		}
	}
}
