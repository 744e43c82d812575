/*
 * Serializes a FindMailboxStatisticsByKeywords request to XML. It writes the base-request members
 * and then the search criteria, in a fixed order: mailboxes, keywords, language, senders,
 * recipients, date range, message kinds and three boolean options. Each list is wrapped in its own
 * messages-namespace element, and its items are written as types-namespace elements. Optional
 * value members appear only when their Specified flag is set. Mailbox entries go to a
 * UserMailboxSerializer fetched through Create.
 */
namespace Rebex.Net.Ews.ServiceLayer
{
	using System;
	using System.Xml;

	/// <summary>
	/// XML serializer for the <b>FindMailboxStatisticsByKeywords</b> request.
	/// </summary>
	internal class FindMailboxStatisticsByKeywordsSerializer : XmlObjectSerializer<FindMailboxStatisticsByKeywordsType>
	{
		private const string MessagesNamespace = "http://schemas.microsoft.com/exchange/services/2006/messages";
		/// <summary>
		/// Namespace of the list items: UserMailbox, String, SmtpAddress and SearchItemKind.
		/// </summary>
		private const string TypesNamespace = "http://schemas.microsoft.com/exchange/services/2006/types";

		/// <summary>
		/// Created in the constructor with a null element name and used only through WriteMembers.
		/// </summary>
		private BaseRequestSerializer baseSerializer;
		/// <summary>
		/// Reassigned for every mailbox inside Write; holds the last instance fetched.
		/// </summary>
		private UserMailboxSerializer userMailboxSerializer;

		/// <summary>
		/// Gets the cached serializer for the given element or creates a new one.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		/// <returns>XML serializer.</returns>
		public static FindMailboxStatisticsByKeywordsSerializer Create(string elementName, string elementNamespace)
		{
			// Key example: element "FindMailboxStatisticsByKeywords" in namespace ns is looked up
			// as "ns/FindMailboxStatisticsByKeywords".
			FindMailboxStatisticsByKeywordsSerializer serializer = XmlSerializerCache.Get<FindMailboxStatisticsByKeywordsSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new FindMailboxStatisticsByKeywordsSerializer(elementName, elementNamespace);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Initializes a new instance of the FindMailboxStatisticsByKeywordsSerializer class.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		public FindMailboxStatisticsByKeywordsSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
			baseSerializer = BaseRequestSerializer.Create(null, elementNamespace);
		}

		/// <summary>
		/// Writes the request to the given XML writer.
		/// </summary>
		/// <param name="writer">XML writer.</param>
		/// <param name="value">Request to write.</param>
		public override void Write(XmlWriter writer, FindMailboxStatisticsByKeywordsType value)
		{
			// A null ElementName writes the members straight into the writer's currently open
			// element.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			// Base members precede every request-specific child.
			baseSerializer.WriteMembers(writer, value);

			// A null Mailboxes writes nothing; an empty one writes an empty Mailboxes element.
			if (value.Mailboxes != null)
			{
				writer.WriteStartElement("m", "Mailboxes", MessagesNamespace);
				foreach (UserMailboxType mailbox in value.Mailboxes)
				{
					userMailboxSerializer = UserMailboxSerializer.Create("UserMailbox", TypesNamespace);
					userMailboxSerializer.Write(writer, mailbox);
				}
				writer.WriteEndElement();
			}

			if (value.Keywords != null)
			{
				writer.WriteStartElement("m", "Keywords", MessagesNamespace);
				// Each keyword becomes a String element in the types namespace.
				foreach (string keyword in value.Keywords)
				{
					XmlValueWriter.WriteString(writer, keyword, "String", TypesNamespace, XmlValueForm.Element);
				}
				writer.WriteEndElement();
			}

			// Language is passed on with no null check or Specified flag; whether anything is
			// emitted for a null value depends on XmlValueWriter.WriteString.
			XmlValueWriter.WriteString(writer, value.Language, "Language", MessagesNamespace, XmlValueForm.Element);

			if (value.Senders != null)
			{
				writer.WriteStartElement("m", "Senders", MessagesNamespace);
				// Senders and recipients are both written as SmtpAddress items; only their wrapper
				// element tells them apart.
				foreach (string sender in value.Senders)
				{
					XmlValueWriter.WriteString(writer, sender, "SmtpAddress", TypesNamespace, XmlValueForm.Element);
				}
				writer.WriteEndElement();
			}

			if (value.Recipients != null)
			{
				writer.WriteStartElement("m", "Recipients", MessagesNamespace);
				foreach (string recipient in value.Recipients)
				{
					XmlValueWriter.WriteString(writer, recipient, "SmtpAddress", TypesNamespace, XmlValueForm.Element);
				}
				writer.WriteEndElement();
			}

			// FromDate and ToDate are value types, so each is emitted only when its Specified flag
			// is true, independently of the other, so a range may be open at either end.
			if (value.FromDateSpecified)
			{
				XmlValueWriter.WriteDateTime(writer, value.FromDate, "FromDate", MessagesNamespace, XmlValueForm.Element);
			}

			if (value.ToDateSpecified)
			{
				XmlValueWriter.WriteDateTime(writer, value.ToDate, "ToDate", MessagesNamespace, XmlValueForm.Element);
			}

			if (value.MessageTypes != null)
			{
				writer.WriteStartElement("m", "MessageTypes", MessagesNamespace);
				foreach (SearchItemKindType messageType in value.MessageTypes)
				{
					// Each enum value becomes a SearchItemKind element.
					XmlValueWriter.WriteEnum(writer, messageType, "SearchItemKind", TypesNamespace, XmlValueForm.Element);
				}
				writer.WriteEndElement();
			}

			// The Specified flag separates "not sent" from false: SearchDumpster = false with the
			// flag set still writes a SearchDumpster element holding false.
			if (value.SearchDumpsterSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, value.SearchDumpster, "SearchDumpster", MessagesNamespace, XmlValueForm.Element);
			}

			if (value.IncludePersonalArchiveSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, value.IncludePersonalArchive, "IncludePersonalArchive", MessagesNamespace, XmlValueForm.Element);
			}

			if (value.IncludeUnsearchableItemsSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, value.IncludeUnsearchableItems, "IncludeUnsearchableItems", MessagesNamespace, XmlValueForm.Element);
			}

			// Closes the wrapping element only if it was opened.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
