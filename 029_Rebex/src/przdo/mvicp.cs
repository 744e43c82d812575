/*
 * Writes a single item into an snwfy through ahysj after a null check. The item is a docru built
 * from a string list or a single string, a ckscu built from an int, or the shared jebka.kcxqk
 * instance.
 */
using Rebex;
namespace przdo
{
	internal static class mvicp
	{
		public static void locuz(snwfy p0, ArrayView<string> p1)
		{
			if (p0 == null)
			{
				throw new System.ArgumentNullException(gp.he(39076));
			}
			docru data = new docru(p1, (nqscu)1);
			data.ahysj(p0);
		}

		public static void jptcw(snwfy p0, string p1)
		{
			if (p0 == null)
			{
				throw new System.ArgumentNullException(gp.he(39076));
			}
			docru data = new docru(p1, (nqscu)2);
			data.ahysj(p0);
		}

		public static void czbcw(snwfy p0, int p1)
		{
			if (p0 == null)
			{
				throw new System.ArgumentNullException(gp.he(39076));
			}
			// In an unchecked context the ushort cast keeps only the low 16 bits, so for example
			// 65536 becomes 0.
			ckscu data = new ckscu((ushort)p1, (nqscu)1);
			data.ahysj(p0);
		}

		public static void cmrck(snwfy p0)
		{
			if (p0 == null)
			{
				throw new System.ArgumentNullException(gp.he(60091));
			}
			jebka.kcxqk.ahysj(p0);
		}
	}
}
