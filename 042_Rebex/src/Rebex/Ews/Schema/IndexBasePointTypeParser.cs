/*
 * Maps "Beginning" or "End" to IndexBasePointType, and the comparison is exact.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class IndexBasePointTypeParser
	{
		public static IndexBasePointType Parse(string value)
		{
			switch (value)
			{
				case "Beginning":
					return IndexBasePointType.Beginning;
				case "End":
					return IndexBasePointType.End;
				// Other text, such as "Start", or null throws InvalidOperationException.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'IndexBasePointType'.", value));
			}
		}
	}
}
