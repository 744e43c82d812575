/*
 * Maps "Business", "Home" or "Other" to a member of tbeqm. "None" is not accepted here and, like
 * any other unlisted string, throws InvalidOperationException.
 */
using System;

namespace kdtpl
{
	internal class PhysicalAddressKeyTypeParser
	{
		public static tbeqm Parse(String value)
		{
			if ((value == "Business"))
			{
				return tbeqm.tsrmq;
			}
			if ((value == "Home"))
			{
				return tbeqm.gzgwl;
			}
			if ((value == "Other"))
			{
				return tbeqm.ydlaj;
			}
			throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value \'{0}\' to enum type \'PhysicalAddressKeyType\'.", (object) value));
		}
	}
}
