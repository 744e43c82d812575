/*
 * Turns "OK" or "Closed" into the ConnectionStatusType member of the same name and rejects every
 * other string with InvalidOperationException.
 */
using EwsSchema;
using System;

namespace EwsEnumParsing
{
	internal class ConnectionStatusTypeParser
	{
		public static ConnectionStatusType Parse(string value)
		{
			switch (value)
			{
				// The match is exact, so "Ok" or "ok" is rejected.
				case "OK":
					return ConnectionStatusType.OK;
				case "Closed":
					return ConnectionStatusType.Closed;
			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ConnectionStatusType'.", new object[]
			{
				value
			}));
		}
	}
}
