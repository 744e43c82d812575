/*
 * Declares the body format and mailbox kind enums for the Exchange types namespace. Each has a
 * parser that turns exact member names back into members and throws InvalidOperationException for
 * anything else.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace xxeeh
{
	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://schemas.microsoft.com/exchange/services/2006/typ" +
	    "es")]
	[DataContractAttribute(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
	public enum BodyTypeType
	{
		/// <summary>
		/// Text is declared first, so it has value 0 and HTML has value 1, even though the parser
		/// checks "HTML" first; the order of cases there does not affect the result.
		/// </summary>
		Text,

		HTML,
	} // end enum BodyTypeType

	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://schemas.microsoft.com/exchange/services/2006/typ" +
    "es")]
	[DataContractAttribute(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
	public enum MailboxTypeType
	{
		Mailbox,

		PublicDL,

		PrivateDL,

		Contact,

		PublicFolder,

		Unknown,

		OneOff,

		GroupMailbox,
	} // end enum MailboxTypeType

	internal class BodyTypeTypeParser
	{
		public static BodyTypeType Parse(string value)
		{
			switch (value)
			{
				// The match is case-sensitive, so "HTML" parses but "Html" or "html" throws.
				case "HTML":
					return BodyTypeType.HTML;
				case "Text":
					return BodyTypeType.Text;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'BodyTypeType'.", value));
			}
		}
	}

	internal class MailboxTypeTypeParser
	{
		public static MailboxTypeType Parse(string value)
		{
			switch (value)
			{
				// Unknown and OneOff are checked first but declared sixth and seventh, with values
				// 5 and 6; an unset MailboxTypeType field holds Mailbox, value 0, not Unknown.
				case "Unknown":
					return MailboxTypeType.Unknown;
				case "OneOff":
					return MailboxTypeType.OneOff;
				case "Mailbox":
					return MailboxTypeType.Mailbox;
				case "PublicDL":
					return MailboxTypeType.PublicDL;
				case "PrivateDL":
					return MailboxTypeType.PrivateDL;
				case "Contact":
					return MailboxTypeType.Contact;
				case "PublicFolder":
					return MailboxTypeType.PublicFolder;
				case "GroupMailbox":
					return MailboxTypeType.GroupMailbox;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'MailboxTypeType'.", value));
			}
		}
	}
}
