/*
 * Maps "Calendar" or "Contacts" to SharingDataType by exact match.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class SharingDataTypeParser
	{
		public static SharingDataType Parse(string value)
		{
			switch (value)
			{
				case "Calendar":
					return SharingDataType.Calendar;
				case "Contacts":
					return SharingDataType.Contacts;
				// Anything else, null included, throws InvalidOperationException naming the
				// rejected value.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'SharingDataType'.", value));
			}
		}
	}
}
