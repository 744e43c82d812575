/*
 * Maps "EmailAddress1", "EmailAddress2" or "EmailAddress3" to a member of chzom using ordinal,
 * case-sensitive comparisons, and throws InvalidOperationException for any other value.
 */
using System;

namespace kdtpl
{
	internal class EmailAddressKeyTypeParser
	{
		public static chzom Parse(String value)
		{
			if ((value == "EmailAddress1"))
			{
				return chzom.wfpjg;
			}
			if ((value == "EmailAddress2"))
			{
				return chzom.ygymj;
			}
			if ((value == "EmailAddress3"))
			{
				return chzom.rlazr;
			}
			throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value \'{0}\' to enum type \'EmailAddressKeyType\'.", (object) value));
		}
	}
}
