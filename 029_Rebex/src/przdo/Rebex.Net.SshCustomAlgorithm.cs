using System;
using System.Security.Cryptography;

namespace przdo
{
	public class tynix
	{
		private string typeName;

		private string value2;

		private string value4;

		private string value3;

		private string value1;

		private tynix()
		{
		}

		/// <summary>
		/// p0 is required and is compared case-insensitively, with invariant culture, against three
		/// accepted values; any other value throws. The other arguments are stored as given, null
		/// included.
		/// </summary>
		public static tynix ofnke(string p0, string p1, string p2, string p3, string p4)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException(global::gp.he(32612));
			}
			tynix tynix = new tynix
			{
				value1 = p1,
				value2 = p2,
				value3 = p3,
				value4 = p4
			};
			string lower = p0.ToLower(System.Globalization.CultureInfo.InvariantCulture);
			if (lower == global::gp.he(32638))
			{
				tynix.typeName = global::gp.he(32582);
			}
			else if (lower == global::gp.he(32635))
			{
				tynix.typeName = global::gp.he(32579);
			}
			else if (lower == global::gp.he(32589))
			{
				tynix.typeName = global::gp.he(32597);
			}
			else
			{
				throw new ArgumentException(global::gp.he(31918), global::gp.he(32612));
			}
			return tynix;
		}

		/// <summary>
		/// Index 0 returns the normalized p0 value and 1 to 4 return p1 to p4 in order. Any other
		/// index yields null.
		/// </summary>
		public object umtvr(int p0)
		{
			return p0 switch
			{
				0 => typeName, 
				1 => value1, 
				2 => value2, 
				3 => value3, 
				4 => value4, 
				_ => null, 
			};
		}
	}
}
