/*
 * Writes single extensions to a writer; each method rejects a null writer first.
 */
using System;
using Rebex;

namespace briletia
{
	internal static class vfnct
	{
		public static void ncqgm(eduit writer, ekhih<string> names)
		{
			if (writer == null)
			{
				throw new ArgumentNullException(fb.fq(40000));
			}
			bjqeb extension = new bjqeb((aqyoe<string>)names, ccgmz.bkrmb);
			extension.znaeu(writer);
		}

		public static void ipstc(eduit writer, string name)
		{
			if (writer == null)
			{
				throw new ArgumentNullException(fb.fq(40000));
			}
			bjqeb extension = new bjqeb((aqyoe<string>)name, ccgmz.kpydm);
			extension.znaeu(writer);
		}

		public static void dpvqb(eduit writer, int value)
		{
			if (writer == null)
			{
				throw new ArgumentNullException(fb.fq(40000));
			}
			// The value is cut to 16 bits, so 70000 is written as 4464.
			gevvx extension = new gevvx((ushort)value, ccgmz.bkrmb);
			extension.znaeu(writer);
		}
	}
}
