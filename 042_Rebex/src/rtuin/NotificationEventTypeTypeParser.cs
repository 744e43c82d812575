/*
 * Maps seven notification event names, each ending in "Event", to inxtq members. Only the full
 * name matches, so "Created" without the suffix is rejected.
 */
using System;

using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class NotificationEventTypeTypeParser {
		public static inxtq Parse(string value) {
			switch (value) {
				case "CopiedEvent":
					return inxtq.kxbeq;
				case "CreatedEvent":
					return inxtq.jllah;
				case "DeletedEvent":
					return inxtq.bvdgx;
				case "ModifiedEvent":
					return inxtq.kkbue;
				case "MovedEvent":
					return inxtq.estzl;
				case "NewMailEvent":
					return inxtq.ixdhu;
				case "FreeBusyChangedEvent":
					return inxtq.zttav;
				// An unlisted event name stops parsing with InvalidOperationException, not with a
				// skipped or default event.
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'NotificationEventTypeType'.", value));
			}
		}
	}
}
