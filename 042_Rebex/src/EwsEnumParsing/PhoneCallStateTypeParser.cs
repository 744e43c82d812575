/*
 * Maps the eight PhoneCallStateType names, from "Idle" through "Forwarding", to their members by
 * exact string comparison, and throws InvalidOperationException for anything else.
 */
using EwsSchema;
using System;

namespace EwsEnumParsing
{
	internal class PhoneCallStateTypeParser
	{
		public static PhoneCallStateType Parse(string value)
		{
			switch (value)
			{
				case "Idle":
					return PhoneCallStateType.Idle;
				case "Connecting":
					return PhoneCallStateType.Connecting;
				case "Alerted":
					return PhoneCallStateType.Alerted;
				case "Connected":
					return PhoneCallStateType.Connected;
				case "Disconnected":
					return PhoneCallStateType.Disconnected;
				case "Incoming":
					return PhoneCallStateType.Incoming;
				case "Transferring":
					return PhoneCallStateType.Transferring;
				case "Forwarding":
					return PhoneCallStateType.Forwarding;
			}
			// A state added to the enum also needs a case above; until it has one, its name ends
			// up here and throws.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'PhoneCallStateType'.", new object[]
			{
				value
			}));
		}
	}
}
