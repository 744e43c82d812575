/*
 * Maps the importance levels "Low", "Normal" and "High" to members of zkpuh by exact ordinal
 * comparison. Other spellings, such as "low", throw InvalidOperationException.
 */
using System;

namespace kdtpl
{
	internal class ImportanceChoicesTypeParser
	{
		public static zkpuh Parse(String value)
		{
			if ((value == "Low"))
			{
				return zkpuh.lwnxj;
			}
			if ((value == "Normal"))
			{
				return zkpuh.abhxd;
			}
			if ((value == "High"))
			{
				return zkpuh.pxdbd;
			}
			throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value \'{0}\' to enum type \'ImportanceChoicesType\'.", (object) value));
		}
	}
}
