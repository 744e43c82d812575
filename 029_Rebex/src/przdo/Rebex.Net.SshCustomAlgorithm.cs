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
		/// type is required and is compared case-insensitively, with invariant culture, against three
		/// accepted values; any other value throws. The other arguments are stored as given, null
		/// included.
		/// </summary>
		public static tynix ofnke(string type, string first, string second, string third, string fourth)
		{
			if (type == null)
			{
				throw new ArgumentNullException(global::gp.he(32612));
			}
			tynix result = new tynix
			{
				value1 = first,
				value2 = second,
				value3 = third,
				value4 = fourth
			};
			string lower = type.ToLower(System.Globalization.CultureInfo.InvariantCulture);
			if (lower == global::gp.he(32638))
			{
				result.typeName = global::gp.he(32582);
			}
			else if (lower == global::gp.he(32635))
			{
				result.typeName = global::gp.he(32579);
			}
			else if (lower == global::gp.he(32589))
			{
				result.typeName = global::gp.he(32597);
			}
			else
			{
				throw new ArgumentException(global::gp.he(31918), global::gp.he(32612));
			}
			return result;
		}

		/// <summary>
		/// Index 0 returns the normalized type value and 1 to 4 return first to fourth in order. Any other
		/// index yields null.
		/// </summary>
		public object umtvr(int index)
		{
			return index switch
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
