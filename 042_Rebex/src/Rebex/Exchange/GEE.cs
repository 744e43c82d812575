/*
 * Maps a notification event name such as "NewMailEvent" to the NotificationEventTypeType member
 * with the same name. The comparison is exact and case-sensitive, and any other string throws.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class GEE
	{
		public GEE()
		{
		}
		
		public static NotificationEventTypeType D(string value)
		{
			switch (value) 
			{
				// The Event suffix is part of each label, so a bare "Created" matches nothing and
				// throws.
				case "CopiedEvent" :
					return NotificationEventTypeType.CopiedEvent;
				case "CreatedEvent" :
					return NotificationEventTypeType.CreatedEvent;
				case "DeletedEvent" :
					return NotificationEventTypeType.DeletedEvent;
				case "ModifiedEvent" :
					return NotificationEventTypeType.ModifiedEvent;
				case "MovedEvent" :
					return NotificationEventTypeType.MovedEvent;
				case "NewMailEvent" :
					return NotificationEventTypeType.NewMailEvent;
				case "FreeBusyChangedEvent" :
					return NotificationEventTypeType.FreeBusyChangedEvent;
			}
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'NotificationEventTypeType'.", value));
        }
	}
}
