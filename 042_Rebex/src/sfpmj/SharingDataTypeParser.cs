/*
 * Parses "Calendar" or "Contacts" into an ivdyq member, and other strings, null included, throw
 * InvalidOperationException.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class SharingDataTypeParser
	{
		public static ivdyq Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "Calendar":
				return ivdyq.mpjsy;
			case "Contacts":
				return ivdyq.kpooa;
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'SharingDataType'.", new object[] { value }));
			}
		}
	}
}
