// Written from its callers (przdo.3.cs ewzha, igfsw): the element that an unknown choice of an identifier is read into and dropped.
namespace przdo
{
	internal sealed class lfmmb : xhzls
	{
		/// <summary>
		/// The one shared instance: it keeps nothing, so any number of readers may use it.
		/// </summary>
		internal static readonly lfmmb arvjd = new lfmmb();

		private lfmmb()
		{
		}

		public void egoam(ydwri tag, bool isConstructed, int length)
		{
		}

		/// <summary>
		/// Nested elements are skipped by the decoder.
		/// </summary>
		public xhzls rledk(ydwri tag, bool isConstructed, int index)
		{
			return null;
		}

		public void vszwr(byte[] buffer, int offset, int count)
		{
		}

		public void qqtyr()
		{
		}

		/// <summary>
		/// Nothing was kept, so nothing is written.
		/// </summary>
		public void xshbp(qiytt writer)
		{
		}
	}
}
