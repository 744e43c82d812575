/*
 * Maps "None", "Business", "Home" or "Other" to a member of jixzh. Unlike
 * PhysicalAddressKeyTypeParser, it also accepts "None"; unlisted text throws
 * InvalidOperationException.
 */
using System;

namespace kdtpl
{
	internal class PhysicalAddressIndexTypeParser
	{
		public static jixzh Parse(String value)
		{
			if ((value == "None"))
			{
				return jixzh.ftqmy;
			}
			if ((value == "Business"))
			{
				return jixzh.tbgws;
			}
			if ((value == "Home"))
			{
				return jixzh.jztje;
			}
			if ((value == "Other"))
			{
				return jixzh.qxgci;
			}
			throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value \'{0}\' to enum type \'PhysicalAddressIndexType\'.", (object) value));
		}
	}
}
