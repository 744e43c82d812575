/*
 * Maps "ImAddress1", "ImAddress2" or "ImAddress3" to a member of svynv. The comparisons are exact
 * and case-sensitive, so any other text throws InvalidOperationException.
 */
using System;

namespace kdtpl
{
	internal class ImAddressKeyTypeParser
	{
		public static svynv Parse(String value)
		{
			if ((value == "ImAddress1"))
			{
				return svynv.ewwma;
			}
			if ((value == "ImAddress2"))
			{
				return svynv.gsoex;
			}
			if ((value == "ImAddress3"))
			{
				return svynv.tuvys;
			}
			throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value \'{0}\' to enum type \'ImAddressKeyType\'.", (object) value));
		}
	}
}
