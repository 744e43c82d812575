/*
 * Reads a find-conversation response from XML into a FindConversationResponseMessage. A loop walks
 * the sibling nodes by local name. It collects the Conversation children of Conversations and the
 * Term children of HighlightTerms into arrays, and parses two integer counters. Every other name
 * goes to a shared ResponseMessageElement for the common response fields. Each nested entry is
 * parsed by a registered element obtained through GetInstance, using its own ReadSubtree reader.
 */
namespace Rebex.Net.Ews.Messaging
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	internal class FindConversationResponseElement : Element<FindConversationResponseMessage>
	{
		private ResponseMessageElement part_serviceElement;
		private ConversationElement part_Conversation;
		private HighlightTermsElement part_Term;

		/// <summary>
		/// Returns whatever ElementRegistry.Find gives for this name, and creates and registers a
		/// new element only when that is null, so later calls with the same name reuse that object
		/// and its part_ fields.
		/// </summary>
		public static FindConversationResponseElement GetInstance(string elementName)
		{
			FindConversationResponseElement element = ElementRegistry.Find<FindConversationResponseElement>(elementName);
			if (element == null)
			{
				element = new FindConversationResponseElement(elementName);
				ElementRegistry.Register(element);
			}
			return element;
		}

		public FindConversationResponseElement(string elementName)
			: base(elementName)
		{
			// The null name is passed as it stands; this shared element reads the common response
			// fields for any tag the switch below does not handle.
			part_serviceElement = ResponseMessageElement.GetInstance(null);
		}

		public override void LoadFromXml(XmlReader xr, FindConversationResponseMessage instance)
		{
			if (IsOwnElement(xr))
				SkipElement(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					switch (xr.LocalName)
					{
						case "Conversations":
							XmlReader conversationsReader = xr.ReadSubtree();
							var conversationList = new List<Conversation>();
							while (MoveToNextChild(conversationsReader))
							{
								if (xr.NodeType == XmlNodeType.Element)
								{
									if (conversationsReader.LocalName == "Conversation")
									{
										part_Conversation = ConversationElement.GetInstance("Conversation");
										conversationList.Add(part_Conversation.ReadFromXml(conversationsReader.ReadSubtree()));
										ReadEndElement(xr, "Conversation");
									}
								}
								SkipElement(conversationsReader);
							}
							// A Conversations element with no Conversation children still yields
							// an empty array rather than null, and this replaces any earlier
							// value.
							instance.Conversations = conversationList.ToArray();
							break;
						case "HighlightTerms":
							XmlReader termsReader = xr.ReadSubtree();
							var termList = new List<HighlightTerm>();
							while (MoveToNextChild(termsReader))
							{
								if (xr.NodeType == XmlNodeType.Element)
								{
									if (termsReader.LocalName == "Term")
									{
										part_Term = HighlightTermsElement.GetInstance("Term");
										termList.Add(part_Term.ReadFromXml(termsReader.ReadSubtree()));
										ReadEndElement(xr, "Term");
									}
								}
								SkipElement(termsReader);
							}
							instance.HighlightTerms = termList.ToArray();
							break;
						case "TotalConversationsInView":
							if (!xr.IsEmptyElement)
							{
								xr.Read();
								string value = xr.Value;
								// Convert.ToInt32 uses the current culture and throws on text that
								// is not an integer in Int32 range; the Specified flag is set only
								// after a successful parse, so a real 0 can be told apart from an
								// absent value.
								instance.TotalConversationsInView = Convert.ToInt32(value);
								instance.__TotalConversationsInViewSpecified = true;
							}
							break;
						case "IndexedOffset":
							if (!xr.IsEmptyElement)
							{
								xr.Read();
								string value = xr.Value;
								instance.IndexedOffset = Convert.ToInt32(value);
								instance.__IndexedOffsetSpecified = true;
							}
							break;
						default:
							part_serviceElement.LoadFromXml(xr, instance);
							break;
					}
				}
				if (NeedsSkip)
					SkipElement(xr);
			}
			while (NextElement(xr));
		}
	}
}
