/*
 * Maps an event name such as "NewMailEvent" to the ItemsChoiceType member with the same name. It
 * accepts eight names in all and throws InvalidOperationException for the rest.
 */
using System;
using System.Xml.Serialization;
using Rebex.Security.Cryptography;
using Rebex.Xml.Serialization;

namespace Rebex.Service.WS.Service.Description._2010.Types {
	internal class ItemsChoiceTypeParser {
		
		public static ItemsChoiceType Parse(string value) {
			// Names must include the "Event" suffix exactly: "NewMail" or "newmailevent" falls
			// through to the throw.
			switch (value) {
				case "CopiedEvent":
					return ItemsChoiceType.CopiedEvent;
				case "CreatedEvent":
					return ItemsChoiceType.CreatedEvent;
				case "DeletedEvent":
					return ItemsChoiceType.DeletedEvent;
				case "FreeBusyChangedEvent":
					return ItemsChoiceType.FreeBusyChangedEvent;
				case "ModifiedEvent":
					return ItemsChoiceType.ModifiedEvent;
				case "MovedEvent":
					return ItemsChoiceType.MovedEvent;
				case "NewMailEvent":
					return ItemsChoiceType.NewMailEvent;
				case "StatusEvent":
					return ItemsChoiceType.StatusEvent;
			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType'.", value));
		}
	}
}
