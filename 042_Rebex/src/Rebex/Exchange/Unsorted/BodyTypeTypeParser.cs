/*
 * Maps the strings "HTML" and "Text" to BodyTypeType by exact, case-sensitive match, so "Html",
 * null or any other string throws.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class BodyTypeTypeParser
	{
		public static BodyTypeType Parse(string p0)
		{
			switch (p0)
			{
				case "HTML":
					return BodyTypeType.Html;
				case "Text":
					return BodyTypeType.Text;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'BodyTypeType'.", p0));
			}
		}
	}
}
