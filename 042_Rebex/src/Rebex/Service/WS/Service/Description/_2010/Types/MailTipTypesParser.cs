/*
 * Converts one mail tip name, from "All" through "Scope", to the MailTipTypes member of the same
 * name; eleven names are accepted.
 */
using System;
using System.Xml.Serialization;
using Rebex.Security.Cryptography;
using Rebex.Xml.Serialization;

namespace Rebex.Service.WS.Service.Description._2010.Types {
	internal class MailTipTypesParser {
		
		public static MailTipTypes Parse(string value) {
			// Only a single name is recognised. A space- or comma-separated list such as
			// "CustomMailTip MaxMessageSize" matches no case and throws, so a list has to be split
			// into names before each one is parsed here.
			switch (value) {
				case "All":
					return MailTipTypes.All;
				case "OutOfOfficeMessage":
					return MailTipTypes.OutOfOfficeMessage;
				case "MailboxFullStatus":
					return MailTipTypes.MailboxFullStatus;
				case "CustomMailTip":
					return MailTipTypes.CustomMailTip;
				case "ExternalMemberCount":
					return MailTipTypes.ExternalMemberCount;
				case "TotalMemberCount":
					return MailTipTypes.TotalMemberCount;
				case "MaxMessageSize":
					return MailTipTypes.MaxMessageSize;
				case "DeliveryRestriction":
					return MailTipTypes.DeliveryRestriction;
				case "ModerationStatus":
					return MailTipTypes.ModerationStatus;
				case "InvalidRecipient":
					return MailTipTypes.InvalidRecipient;
				case "Scope":
					return MailTipTypes.Scope;
			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'MailTipTypes'.", value));
		}
	}
}
