/*
 * Passes each distinct backing array of a byte buffer to brkkp<byte>.wmjnv.unzky with khwhj.gnsrm,
 * walking nested composite buffers.
 */
using System.Collections.Generic;

namespace aymjo
{
	internal static class zdnar
	{
		public static void omopt(this lpinh<byte> buffer)
		{
			// Nothing happens when khwhj.owrnk is off or swjme is set.
			if (!khwhj.owrnk)
			{
				return;
			}
			if (buffer.swjme)
			{
				return;
			}
			if (!buffer.jskxh)
			{
				brkkp<byte>.wmjnv.unzky(buffer.zxizf, khwhj.gnsrm);
				return;
			}
			// The HashSet compares arrays by reference, so an array shared by several parts is
			// passed on once; parts with cmdvq set are walked recursively.
			HashSet<byte[]> arrays = new HashSet<byte[]>();
			CollectArrays(buffer, arrays);
			foreach (byte[] array in arrays)
			{
				if (array != null)
				{
					brkkp<byte>.wmjnv.unzky(array, khwhj.gnsrm);
				}
			}
		}

		private static void CollectArrays(lpinh<byte> buffer, HashSet<byte[]> arrays)
		{
			IEnumerator<lpinh<byte>> enumerator = buffer.ugvrs.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					lpinh<byte> part = enumerator.Current;
					if (part.cmdvq)
					{
						CollectArrays(part, arrays);
					}
					else
					{
						arrays.Add(part.zxizf);
					}
				}
			}
			finally
			{
				if (enumerator != null)
				{
					enumerator.Dispose();
				}
			}
		}
	}
}
