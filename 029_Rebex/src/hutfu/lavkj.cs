/*
 * Pairs two edzrn<byte> values, assigned only in the constructor and read through jsbae and eszjv.
 */
using System;
using System.Collections.Concurrent;

namespace hutfu
{
	internal class lavkj
	{
        private edzrn<byte> firstBuffer;
        private edzrn<byte> secondBuffer;

		public edzrn<byte> jsbae
		{
			get
			{
				return firstBuffer;
			}
			private set
			{
				firstBuffer = value;
			}
		}

		public edzrn<byte> eszjv
		{
			get
			{
				return secondBuffer;
			}
			private set
			{
				secondBuffer = value;
			}
		}

		public static edzrn<byte> xyhxe => (edzrn<byte>)ievaj.imaeg;

		public static edzrn<byte> aqakq => (edzrn<byte>)ievaj.ewlbw;

		public lavkj(edzrn<byte> first, edzrn<byte> second)
		{
			// Only first is validated: if its pbzht is true, construction throws before either
			// field is set; second is stored unchecked.
			if (first.pbzht)
			{
				throw new ArgumentNullException((string)global::ex.fm(43810));
			}
			jsbae = first;
			eszjv = second;
		}
	}
}
