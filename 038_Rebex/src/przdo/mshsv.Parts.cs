// Written from its callers (mshsv.cs, lpfiv.cs): the PKCS#7 helpers that stand nowhere else (only the members called).
using System;
using System.IO;

namespace przdo
{
	/// <summary>
	/// Which structure a content-info container is built for: fgzoi for signed data (mshsv),
	/// rospz for enveloped data (jpfiv).
	/// </summary>
	internal enum ltzfv
	{
		fgzoi = 0,
		rospz = 1,
	}

	/// <summary>
	/// The stream a DER encoding is written to; hmvug returns what was written.
	/// </summary>
	internal class xxzpe : MemoryStream
	{
		public byte[] hmvug()
		{
			return ToArray();
		}
	}

	internal static partial class bijxv
	{
		/// <summary>
		/// Index in <paramref name="items"/> of the first item that is also in <paramref name="wanted"/>, or -1.
		/// </summary>
		internal static int biepc<T>(T[] items, T[] wanted)
		{
			if (items == null || wanted == null)
				return -1;
			for (int i = 0; i < items.Length; i++)
			{
				if (Array.IndexOf(wanted, items[i]) >= 0)
					return i;
			}
			return -1;
		}
	}
}

namespace przdo
{
	/// <summary>
	/// Writes a SET OF node (digest algorithms, signers) in a SignedData sequence; a pass-through to the set itself.
	/// </summary>
	internal class unizl : xhzls
	{
		private readonly xhzls inner;

		public unizl(xhzls set)
		{
			if (set == null)
				throw new System.ArgumentNullException(bg.ck(22852));
			inner = set;
		}

		void xhzls.egoam(ydwri type, bool constructed, int length) { inner.egoam(type, constructed, length); }

		xhzls xhzls.rledk(ydwri type, bool constructed, int index) { return inner.rledk(type, constructed, index); }

		void xhzls.vszwr(byte[] buffer, int offset, int count) { inner.vszwr(buffer, offset, count); }

		void xhzls.qqtyr() { inner.qqtyr(); }

		void xhzls.xshbp(qiytt writer) { inner.xshbp(writer); }
	}
}
