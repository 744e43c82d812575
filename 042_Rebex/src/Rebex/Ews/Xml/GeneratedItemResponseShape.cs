/*
 * Reads two XML elements into objects: a recipient wrapper holding one Mailbox, and approval
 * request data with a flag, a decision code, a decision maker and a decision time. Create looks
 * each reader up in ReaderCache by type and element name, and builds and adds one only when the
 * lookup returns null. Read then walks sibling nodes and switches on local name to fill the object
 * it is given.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Xml
{
	internal class SingleRecipientReader : XmlElementReader<SingleRecipient>
	{
		/// <summary>
		/// Read reassigns this from the cache just before each use, so it carries no state from one
		/// Mailbox to the next.
		/// </summary>
		private EmailAddressReader emailAddressReader;
		
		public static SingleRecipientReader Create(string elementName)
		{
			var reader = ReaderCache.GetByTypeName<SingleRecipientReader>(elementName);
			if (reader == null)
			{
				reader = new SingleRecipientReader(elementName);
				ReaderCache.Add(reader);
			}
			return reader;
		}
		
		public SingleRecipientReader(string elementName) : base(elementName)
		{ }
		public override void Read(System.Xml.XmlReader reader, SingleRecipient value)
		{
			if (IgnoreElement(reader))
				SkipUnknownElement(reader);
			
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Mailbox":
							emailAddressReader = EmailAddressReader.Create("Mailbox");
							// The child reader gets a subtree limited to the Mailbox element.
							// SkipBeyondEnd, given the same name, then repositions the main reader
							// so the loop can find the next sibling.
							value.Mailbox = emailAddressReader.Read(reader.ReadSubtree());
							SkipBeyondEnd(reader, "Mailbox");
							break;
					}
				}
				if (SkipAfterElement)
				{
					SkipUnknownElement(reader);
				}
			}
			while (HasNextElement(reader));
		}
	}
	internal class ApprovalRequestDataReader : XmlElementReader<ApprovalRequestData>
	{
		public static ApprovalRequestDataReader Create(string elementName)
		{
			var reader = ReaderCache.GetByTypeName<ApprovalRequestDataReader>(elementName);
			if (reader == null)
			{
				reader = new ApprovalRequestDataReader(elementName);
				ReaderCache.Add(reader);
			}
			return reader;
		}
		
		public ApprovalRequestDataReader(string elementName) : base(elementName)
		{ }
		public override void Read(System.Xml.XmlReader reader, ApprovalRequestData value)
		{
			if (IgnoreElement(reader))
				SkipUnknownElement(reader);
			
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "IsUndecidedApprovalRequest":
							// A self-closing element has no text node, so the field and its
							// Specified flag are left as they were.
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{ String partialvalue = reader.Value;
							// Convert.ToBoolean accepts only true or false text, in any case. For
							// example, true gives true, while 1 throws FormatException before the
							// Specified flag is set.
							value.IsUndecidedApprovalRequest = Convert.ToBoolean(partialvalue);
							value.IsUndecidedApprovalRequestSpecified = true; }
							break;
						case "ApprovalDecision":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{ String partialvalue = reader.Value;
							// Convert.ToInt32 parses decimal text, so 2 gives 2. The Specified
							// flag is needed because a value of 0 alone cannot show whether the
							// element appeared.
							value.ApprovalDecision = Convert.ToInt32(partialvalue);
							value.ApprovalDecisionSpecified = true; }
							break;
						case "ApprovalDecisionMaker":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{ String partialvalue = reader.Value;
							value.ApprovalDecisionMaker = partialvalue;
							 }
							break;
						case "ApprovalDecisionTime":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{ String partialvalue = reader.Value;
							// The decision time is parsed in the XML schema form, the same way
							// as the proposed meeting times.
							value.ApprovalDecisionTime = XmlConvert.ToDateTime(
								partialvalue, XmlDateTimeSerializationMode.RoundtripKind);
							value.ApprovalDecisionTimeSpecified = true; }
							break;
					}
				}
				if (SkipAfterElement)
				{
					SkipUnknownElement(reader);
				}
			}
			while (HasNextElement(reader));
		}
	}
}
