/*
 * Converts "NeverOverwrite", "AutoResolve" or "AlwaysOverwrite" into a cqpwl member through an
 * exact, case-sensitive switch on the string.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class ConflictResolutionTypeParser
	{
		public static cqpwl Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "NeverOverwrite":
				return cqpwl.pjfkb;
			case "AutoResolve":
				return cqpwl.bxunh;
			case "AlwaysOverwrite":
				return cqpwl.gpxde;
			// Unknown text and null both reach this branch, so no fallback member is ever
			// returned.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'ConflictResolutionType'.", new object[] { value }));
			}
		}
	}
}
