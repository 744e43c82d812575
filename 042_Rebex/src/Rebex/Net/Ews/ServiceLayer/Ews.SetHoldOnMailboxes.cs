namespace Rebex.Net.Ews.ServiceLayer
{
	using System;
	using System.Xml;

	/// <summary>
	/// XML serializer for the <b>SetHoldOnMailboxes</b> request.
	/// </summary>
	internal class SetHoldOnMailboxesSerializer : XmlObjectSerializer<SetHoldOnMailboxesType>
	{
		/// <summary>
		/// Child elements of the hold request use this namespace.
		/// </summary>
		private const string MessagesNamespace = "http://schemas.microsoft.com/exchange/services/2006/messages";
		private const string TypesNamespace = "http://schemas.microsoft.com/exchange/services/2006/types";

		private BaseRequestSerializer baseSerializer;

		/// <summary>
		/// Gets the cached serializer for the given element or creates a new one.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		/// <returns>XML serializer.</returns>
		public static SetHoldOnMailboxesSerializer Create(string elementName, string elementNamespace)
		{
			// One cached instance is kept per namespace and element name pair.
			SetHoldOnMailboxesSerializer serializer = XmlSerializerCache.Get<SetHoldOnMailboxesSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new SetHoldOnMailboxesSerializer(elementName, elementNamespace);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Initializes a new instance of the SetHoldOnMailboxesSerializer class.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		public SetHoldOnMailboxesSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
			// A null element name makes the base serializer write only the shared members.
			baseSerializer = BaseRequestSerializer.Create(null, elementNamespace);
		}

		/// <summary>
		/// Writes the request to the given XML writer.
		/// </summary>
		/// <param name="writer">XML writer.</param>
		/// <param name="value">Request to write.</param>
		public override void Write(XmlWriter writer, SetHoldOnMailboxesType value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			baseSerializer.WriteMembers(writer, value);

			// ActionType, HoldId and Query are written on every call, in this order, before
			// Mailboxes.
			XmlValueWriter.WriteEnum(writer, value.ActionType, "ActionType", MessagesNamespace, XmlValueForm.Element);
			XmlValueWriter.WriteString(writer, value.HoldId, "HoldId", MessagesNamespace, XmlValueForm.Element);
			XmlValueWriter.WriteString(writer, value.Query, "Query", MessagesNamespace, XmlValueForm.Element);

			// A null list omits Mailboxes; here entries are written as String elements, not
			// LegacyDN.
			if (value.Mailboxes != null)
			{
				writer.WriteStartElement("m", "Mailboxes", MessagesNamespace);
				foreach (string mailbox in value.Mailboxes)
				{
					XmlValueWriter.WriteString(writer, mailbox, "String", TypesNamespace, XmlValueForm.Element);
				}
				writer.WriteEndElement();
			}

			XmlValueWriter.WriteString(writer, value.Language, "Language", MessagesNamespace, XmlValueForm.Element);

			// The two booleans are sent only when their Specified flags are set.
			if (value.IncludeNonIndexableItemsSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, value.IncludeNonIndexableItems, "IncludeNonIndexableItems", MessagesNamespace, XmlValueForm.Element);
			}

			if (value.DeduplicationSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, value.Deduplication, "Deduplication", MessagesNamespace, XmlValueForm.Element);
			}

			// These strings follow the optional booleans, so moving them changes the element
			// order.
			XmlValueWriter.WriteString(writer, value.InPlaceHoldIdentity, "InPlaceHoldIdentity", MessagesNamespace, XmlValueForm.Element);
			XmlValueWriter.WriteString(writer, value.ItemHoldPeriod, "ItemHoldPeriod", MessagesNamespace, XmlValueForm.Element);

			// Closes the element only if this serializer opened it.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
