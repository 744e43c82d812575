/*
 * Reads an ExpandDLResponseMessage from XML. The outer parser walks the message's child nodes and
 * handles three kinds: DLExpansion goes to DLExpansionParser, the paging values are read directly,
 * and any other element name goes to the shared ResponseMessageParser with the same target.
 * DLExpansionParser collects Mailbox elements into the target's Mailboxes array. Both parsers come
 * from Instance, which returns the ParserCache entry for the type and element name and only
 * constructs and registers a new one when the cache has none.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using EwsParsing;

namespace EwsParsing
{						
	internal class ExpandDLResponseMessageParser : global::EwsParsing.ElementParser<global::EwsParsing.ExpandDLResponseMessage>
	{
		private global::EwsParsing.ResponseMessageParser m_PersonaResponseMessage;
		private global::EwsParsing.DLExpansionParser m_Persona4;

		public static ExpandDLResponseMessageParser Instance(string elementName)
		{
			ExpandDLResponseMessageParser parser = global::EwsParsing.ParserCache.Get<ExpandDLResponseMessageParser>(elementName);
			if (parser == null)
			{
				parser = new ExpandDLResponseMessageParser(elementName);
				global::EwsParsing.ParserCache.Add(parser);
			}
			return parser;
		}

		public ExpandDLResponseMessageParser(string elementName) : base(elementName)
		{
			// It is fetched with a null element name, which is the same way the other response
			// parsers in this document request it.
			m_PersonaResponseMessage = global::EwsParsing.ResponseMessageParser.Instance(null);
		}

		public override void Serialize(System.Xml.XmlReader r, global::EwsParsing.ExpandDLResponseMessage target)
		{
			// When EnterElement returns true, the reader is advanced once with MoveNext before the
			// first child is examined; the do-while body then runs at least once before
			// HasMoreContent is checked.
			if (this.EnterElement(r)) this.MoveNext(r);
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{							
					switch (r.LocalName)
					{
						case "DLExpansion":
						{
							// The field is reassigned from the cache for each DLExpansion element,
							// so it holds the parser used last; FinishElement is called with the
							// same name after the subtree has been read.
							this.m_Persona4 = global::EwsParsing.DLExpansionParser.Instance("DLExpansion");
							target.DLExpansion = this.m_Persona4.Parse(r.ReadSubtree());
							FinishElement(r, "DLExpansion");

							break;
						}
						case "IndexedPagingOffset":
						{
							// Each paging value also sets its Specified flag, so a 0 read from the
							// XML can be told apart from an absent element, which leaves the flag
							// false.
							target.IndexedPagingOffset = r.ReadContentAsInt();
							target.IndexedPagingOffsetSpecified = true;
							break;
						}
						case "NumeratorOffset":
						{
							target.NumeratorOffset = r.ReadContentAsInt();
							target.NumeratorOffsetSpecified = true;
							break;
						}
						case "AbsoluteDenominator":
						{
							target.AbsoluteDenominator = r.ReadContentAsInt();
							target.AbsoluteDenominatorSpecified = true;
							break;
						}
						case "IncludesLastItemInRange":
						{
							target.IncludesLastItemInRange = r.ReadContentAsBoolean();
							target.IncludesLastItemInRangeSpecified = true;
							break;
						}
						case "TotalItemsInView":
						{
							target.TotalItemsInView = r.ReadContentAsInt();
							target.TotalItemsInViewSpecified = true;
							break;
						}
						default:
						{
							m_PersonaResponseMessage.Serialize(r, target);
							break;
						}
					}
				}				
				// After an error is flagged, the reader is moved one more node before
				// HasMoreContent decides whether to loop again.
				if (this.hasError) this.MoveNext(r);
			} while (this.HasMoreContent(r));
		}
	}

	internal class DLExpansionParser : global::EwsParsing.ElementParser<global::EwsParsing.ArrayOfDLExpansion>
	{
		private global::EwsParsing.MailboxParser m_Mailbox5;

		public static DLExpansionParser Instance(string elementName)
		{
			DLExpansionParser parser = global::EwsParsing.ParserCache.Get<DLExpansionParser>(elementName);
			if (parser == null)
			{
				parser = new DLExpansionParser(elementName);
				global::EwsParsing.ParserCache.Add(parser);
			}
			return parser;
		}

		public DLExpansionParser(string elementName) : base(elementName)
		{
		}

		public override void Serialize(System.Xml.XmlReader r, global::EwsParsing.ArrayOfDLExpansion target)
		{
			if (this.EnterElement(r)) this.MoveNext(r);
			// Mailboxes already on the target are copied in first, so parsed ones are appended: a
			// target holding 2 mailboxes that reads 3 Mailbox elements ends with 5.
			List<global::EwsParsing.Mailbox> mailboxes = target.Mailboxes == null ? new List<global::EwsParsing.Mailbox>() : new List<global::EwsParsing.Mailbox>(target.Mailboxes);
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{							
					// There is no default case, so any element not named below is passed over
					// without being read into the target.
					switch (r.LocalName)
					{
						case "Mailbox":
						{
							this.m_Mailbox5 = global::EwsParsing.MailboxParser.Instance("Mailbox");
							mailboxes.Add(this.m_Mailbox5.Parse(r.ReadSubtree()));
							FinishElement(r, "Mailbox");

							break;
						}
						case "IndexedPagingOffset":
						{
							target.IndexedPagingOffset = r.ReadContentAsInt();
							target.IndexedPagingOffsetSpecified = true;
							break;
						}
						case "NumeratorOffset":
						{
							target.NumeratorOffset = r.ReadContentAsInt();
							target.NumeratorOffsetSpecified = true;
							break;
						}
						case "AbsoluteDenominator":
						{
							target.AbsoluteDenominator = r.ReadContentAsInt();
							target.AbsoluteDenominatorSpecified = true;
							break;
						}
						case "IncludesLastItemInRange":
						{
							target.IncludesLastItemInRange = r.ReadContentAsBoolean();
							target.IncludesLastItemInRangeSpecified = true;
							break;
						}
						case "TotalItemsInView":
						{
							target.TotalItemsInView = r.ReadContentAsInt();
							target.TotalItemsInViewSpecified = true;
							break;
						}
					}
				}				
				if (this.hasError) this.MoveNext(r);
			} while (this.HasMoreContent(r));
			// The list is written back as a new array only after the loop ends.
			target.Mailboxes = mailboxes.ToArray();
		}
	}					
}
