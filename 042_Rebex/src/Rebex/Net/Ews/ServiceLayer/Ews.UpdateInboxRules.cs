/*
 * Serializes an UpdateInboxRules request to XML. It writes the base-request members, the mailbox
 * SMTP address, an optional RemoveOutlookRuleBlob flag and an Operations list. Each operation is
 * routed by its exact runtime type to a delete, set or create rule serializer, which writes the
 * matching element in the types namespace. Operations are written in list order.
 */
namespace Rebex.Net.Ews.ServiceLayer
{
	using System.Xml;

	/// <summary>
	/// XML serializer for the <b>UpdateInboxRules</b> request.
	/// </summary>
	internal class UpdateInboxRulesSerializer : XmlObjectSerializer<UpdateInboxRulesType>
	{
		private const string MessagesNamespace = "http://schemas.microsoft.com/exchange/services/2006/messages";
		/// <summary>
		/// Namespace of the rule-operation elements inside Operations.
		/// </summary>
		private const string TypesNamespace = "http://schemas.microsoft.com/exchange/services/2006/types";

		/// <summary>
		/// Created in the constructor with a null element name; used only for WriteMembers.
		/// </summary>
		private BaseRequestSerializer baseSerializer;
		/// <summary>
		/// One field per operation kind, set inside Write when that kind occurs; each holds the
		/// last instance fetched.
		/// </summary>
		private DeleteRuleOperationSerializer deleteRuleSerializer;
		private SetRuleOperationSerializer setRuleSerializer;
		private CreateRuleOperationSerializer createRuleSerializer;

		/// <summary>
		/// Gets the cached serializer for the given element or creates a new one.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		/// <returns>XML serializer.</returns>
		public static UpdateInboxRulesSerializer Create(string elementName, string elementNamespace)
		{
			// Cache key example: "ns/UpdateInboxRules" for element UpdateInboxRules in namespace
			// ns.
			UpdateInboxRulesSerializer serializer = XmlSerializerCache.Get<UpdateInboxRulesSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new UpdateInboxRulesSerializer(elementName, elementNamespace);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Initializes a new instance of the UpdateInboxRulesSerializer class.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		public UpdateInboxRulesSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
			baseSerializer = BaseRequestSerializer.Create(null, elementNamespace);
		}

		/// <summary>
		/// Writes the request to the given XML writer.
		/// </summary>
		/// <param name="writer">XML writer.</param>
		/// <param name="value">Request to write.</param>
		public override void Write(XmlWriter writer, UpdateInboxRulesType value)
		{
			// A null ElementName skips the wrapper, so the fields are written into the currently
			// open element.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			baseSerializer.WriteMembers(writer, value);

			// MailboxSmtpAddress has no presence check here; it is always handed to WriteString.
			XmlValueWriter.WriteString(writer, value.MailboxSmtpAddress, "MailboxSmtpAddress", MessagesNamespace, XmlValueForm.Element);

			// Written only when the flag is set, so leaving the flag false omits the element
			// instead of sending false.
			if (value.RemoveOutlookRuleBlobSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, value.RemoveOutlookRuleBlob, "RemoveOutlookRuleBlob", MessagesNamespace, XmlValueForm.Element);
			}

			// A null Operations writes nothing, and an empty list writes an empty Operations
			// element.
			if (value.Operations != null)
			{
				writer.WriteStartElement("m", "Operations", MessagesNamespace);
				foreach (RuleOperationType operation in value.Operations)
				{
					// Dispatch uses exact type equality, so an operation whose runtime type is
					// none of the three classes, including a subclass of one, writes no element.
					if (operation.GetType() == typeof(DeleteRuleOperationType))
					{
						deleteRuleSerializer = DeleteRuleOperationSerializer.Create("DeleteRuleOperation", TypesNamespace);
						deleteRuleSerializer.Write(writer, (DeleteRuleOperationType)operation);
					}
					if (operation.GetType() == typeof(SetRuleOperationType))
					{
						setRuleSerializer = SetRuleOperationSerializer.Create("SetRuleOperation", TypesNamespace);
						setRuleSerializer.Write(writer, (SetRuleOperationType)operation);
					}
					if (operation.GetType() == typeof(CreateRuleOperationType))
					{
						createRuleSerializer = CreateRuleOperationSerializer.Create("CreateRuleOperation", TypesNamespace);
						createRuleSerializer.Write(writer, (CreateRuleOperationType)operation);
					}
				}
				writer.WriteEndElement();
			}

			// Closes the wrapper only when one was opened.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
