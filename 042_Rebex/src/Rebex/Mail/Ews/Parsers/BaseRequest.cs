/*
 * Parses request elements from an XmlReader into request objects. The timeout, item state and room
 * list parsers each walk the child nodes of their element, fill the fields they recognise, and
 * pass any other element or attribute to a shared base request parser. Every parser comes from a
 * static Create, which reuses a pooled instance for the element name before building and pooling a
 * new one. Each Parse runs the same loop: call MoveFirstOutput, run SkipNode when it returns true,
 * then visit nodes until MoveNextOutput returns false, running SkipNode whenever SkipPending is
 * set.
 */
using System;
using System.IO;
using System.Xml;

#pragma warning disable 67     // unused events
#pragma warning disable 109    // member shadows inherited member
#pragma warning disable 114    // member shadows inherited member
#pragma warning disable 162    // unreachable code

namespace Rebex.Mail.Ews.Parsers
{
	// 
	// -- StyleCop suppression: this is a machine-generated file
	// 
	internal class BaseRequestParser : ElementParser
	{
		/// <summary>
		/// Returns the parser ParsersPool.Get finds for elementName; when that is null it
		/// constructs one and adds it to the pool, so later calls with the same name reuse that
		/// instance.
		/// </summary>
		public static BaseRequestParser Create(string elementName)
		{
			BaseRequestParser r = ParsersPool.Get<BaseRequestParser>(elementName);
			if (r == null)
			{
				r = new BaseRequestParser(elementName);
				ParsersPool.Add(r);
			}
			return r;
		}

		public BaseRequestParser(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Stores nothing into o: it only advances the reader over the nodes it is handed, calling
		/// SkipNode when SkipPending asks for it, so derived request parsers can pass unrecognised
		/// elements here.
		/// </summary>
		public void Parse(XmlReader reader, BaseRequest o)
		{
			bool found = this.MoveFirstOutput(reader);
			if (found) this.SkipNode(reader);

			do
			{
				if (this.SkipPending) this.SkipNode(reader);
			}
			while (this.MoveNextOutput(reader));
		}
	}

	internal class TimeoutRequestParser : DataElementParser<TimeoutRequest>
	{
		private BaseRequestParser _baseRequestParser;

		public static TimeoutRequestParser Create(string elementName)
		{
			TimeoutRequestParser r = ParsersPool.Get<TimeoutRequestParser>(elementName);
			if (r == null)
			{
				r = new TimeoutRequestParser(elementName);
				ParsersPool.Add(r);
			}
			return r;
		}

		public TimeoutRequestParser(string elementName) : base(elementName)
		{
			// Requested with a null element name, so every request parser in this document asks
			// the pool for the base parser under the same name.
			this._baseRequestParser = BaseRequestParser.Create(null);
		}

		public override void Parse(XmlReader reader, TimeoutRequest o)
		{
			bool found = this.MoveFirstOutput(reader);
			if (found) this.SkipNode(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Timeout":
							// An empty Timeout element has no text child, so Timeout is left as it
							// was; otherwise Read moves onto the text node and its Value is stored
							// as a plain string.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								o.Timeout = reader.Value;
							}
							break;
						default:
							// Unrecognised children go to the base request parser with the same
							// reader and the same object.
							this._baseRequestParser.Parse(reader, o);
							break;
					}
				}
				if (this.SkipPending) this.SkipNode(reader);
			}
			while (this.MoveNextOutput(reader));
		}
	}

	internal class ItemStateRequestParser : DataElementParser<ItemStateRequest>
	{
		private BaseRequestParser _baseRequestParser;
		private StateDefinitionParser _stateDefinitionParser;

		public static ItemStateRequestParser Create(string elementName)
		{
			ItemStateRequestParser r = ParsersPool.Get<ItemStateRequestParser>(elementName);
			if (r == null)
			{
				r = new ItemStateRequestParser(elementName);
				ParsersPool.Add(r);
			}
			return r;
		}

		public ItemStateRequestParser(string elementName) : base(elementName)
		{
			this._baseRequestParser = BaseRequestParser.Create(null);
		}

		public override void Parse(XmlReader reader, ItemStateRequest o)
		{
			bool found = this.MoveFirstOutput(reader);
			if (found) this.SkipNode(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "GlobalObjectId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								o.GlobalObjectId = reader.Value;
							}
							break;
						case "StateDefinition":
							// The StateDefinition parser is fetched from the pool when the element
							// is met, not in the constructor. The subtree reader confines it to
							// this element, and BreakParsing is then called on the outer reader
							// with the same element name.
							this._stateDefinitionParser = StateDefinitionParser.Create("StateDefinition");
							o.StateDefinition = this._stateDefinitionParser.Parse(reader.ReadSubtree());
							this.BreakParsing(reader, "StateDefinition");
							break;
						default:
							this._baseRequestParser.Parse(reader, o);
							break;
					}
				}
				if (this.SkipPending) this.SkipNode(reader);
			}
			while (this.MoveNextOutput(reader));
		}
	}

	internal class GetRoomListsParser : DataElementParser<GetRoomLists>
	{
		private BaseRequestParser _baseRequestParser;

		public static GetRoomListsParser Create(string elementName)
		{
			GetRoomListsParser r = ParsersPool.Get<GetRoomListsParser>(elementName);
			if (r == null)
			{
				r = new GetRoomListsParser(elementName);
				ParsersPool.Add(r);
			}
			return r;
		}

		public GetRoomListsParser(string elementName) : base(elementName)
		{
			this._baseRequestParser = BaseRequestParser.Create(null);
		}

		public override void Parse(XmlReader reader, GetRoomLists o)
		{
			bool found = this.MoveFirstOutput(reader);
			if (found) this.SkipNode(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// No element of its own is recognised, so every child element or attribute
						// is passed to the base request parser.
						default:
							this._baseRequestParser.Parse(reader, o);
							break;
					}
				}
				if (this.SkipPending) this.SkipNode(reader);
			}
			while (this.MoveNextOutput(reader));
		}
	}
}
