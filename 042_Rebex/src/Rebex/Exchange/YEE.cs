/*
 * Turns "Dismiss" or "Snooze" into ReminderActionType by exact, case-sensitive match. Every other
 * input, including null, throws an InvalidOperationException that names that input.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class YEE
	{
		public YEE()
		{
		}
		
		public static ReminderActionType D(string value)
		{
			switch (value) 
			{
				case "Dismiss" :
					return ReminderActionType.Dismiss;
				case "Snooze" :
					return ReminderActionType.Snooze;
			}
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ReminderActionType'.", value));
        }
	}
}
