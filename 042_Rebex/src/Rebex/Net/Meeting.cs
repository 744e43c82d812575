/*
 * Maps the child elements of two EWS XML elements onto the properties of an object. Each
 * serializer comes from GetInstance, which keeps one instance per element name in SerializerCache.
 * ReadContent walks the element's nodes in a loop and switches on each local name. The text of
 * simple elements is converted in place into strings, booleans, dates or bytes. For a post item,
 * From and Sender go to a recipient serializer over a subtree reader, and every other name goes to
 * the item serializer, which fills the same object.
 */
using System;
using System.Xml;

namespace Rebex.Net
{
	/// <summary>
	/// Reads the content of a change highlights element.
	/// </summary>
	internal class ChangeHighlightsTypeSerializer : EwsSerializer<ChangeHighlightsType>
	{
		/// <summary>
		/// Returns the cached serializer for the element name, creating and registering it when missing.
		/// </summary>
		public static ChangeHighlightsTypeSerializer GetInstance(string elementName)
		{
			// The lookup is keyed by element name, so a different name yields a separate instance.
			// A new instance is registered so that later calls with this name get it back.
			ChangeHighlightsTypeSerializer serializer = SerializerCache.Find<ChangeHighlightsTypeSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new ChangeHighlightsTypeSerializer(elementName);
				SerializerCache.Register(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ChangeHighlightsTypeSerializer"/> class.
		/// </summary>
		public ChangeHighlightsTypeSerializer(string elementName)
			: base(elementName)
		{
		}

		public override void ReadContent(XmlReader reader, ChangeHighlightsType item)
		{
			// When StartReading returns true, MoveNext advances once before any node is examined.
			// Because this is a do-while loop, the current node is handled before IsInside is
			// first tested.
			if (StartReading(reader))
				MoveNext(reader);

			do
			{
				// Attribute nodes pass this test too, so an attribute with one of the listed local
				// names is read the same way as an element.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "HasLocationChanged":
							// An empty element such as <HasLocationChanged/> has no text, so the
							// value and its Specified flag stay untouched. Otherwise Read moves
							// onto the text. Convert.ToBoolean accepts only true or false in any
							// case, and text such as 1 throws FormatException.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.HasLocationChanged = Convert.ToBoolean(reader.Value);
								// The flag tells a parsed false apart from an element that never
								// appeared. String properties such as Location get no flag, and a
								// repeated element overwrites the earlier value.
								item.HasLocationChangedSpecified = true;
							}
							break;
						case "Location":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.Location = reader.Value;
							}
							break;
						case "HasStartTimeChanged":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.HasStartTimeChanged = Convert.ToBoolean(reader.Value);
								item.HasStartTimeChangedSpecified = true;
							}
							break;
						case "Start":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Convert.ToDateTime reads the text with the current culture's
								// rules, and text it cannot read throws FormatException.
								item.Start = Convert.ToDateTime(reader.Value);
								item.StartSpecified = true;
							}
							break;
						case "HasEndTimeChanged":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.HasEndTimeChanged = Convert.ToBoolean(reader.Value);
								item.HasEndTimeChangedSpecified = true;
							}
							break;
						case "End":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.End = Convert.ToDateTime(reader.Value);
								item.EndSpecified = true;
							}
							break;
					}
				}

				if (MoveAfterElement)
					MoveNext(reader);
			}
			while (IsInside(reader));
		}
	}

	/// <summary>
	/// Reads the content of a post item element.
	/// </summary>
	internal class PostItemTypeSerializer : EwsSerializer<PostItemType>
	{
		/// <summary>
		/// Receives every child name not matched in the switch. It is fetched once in the
		/// constructor under a null name.
		/// </summary>
		private ItemTypeSerializer baseSerializer;
		/// <summary>
		/// Holds whichever recipient serializer was fetched last. From and Sender are each looked
		/// up under their own element name.
		/// </summary>
		private SingleRecipientTypeSerializer recipientSerializer;

		/// <summary>
		/// Returns the cached serializer for the element name, creating and registering it when missing.
		/// </summary>
		public static PostItemTypeSerializer GetInstance(string elementName)
		{
			PostItemTypeSerializer serializer = SerializerCache.Find<PostItemTypeSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new PostItemTypeSerializer(elementName);
				SerializerCache.Register(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PostItemTypeSerializer"/> class.
		/// </summary>
		public PostItemTypeSerializer(string elementName)
			: base(elementName)
		{
			baseSerializer = ItemTypeSerializer.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, PostItemType item)
		{
			if (StartReading(reader))
				MoveNext(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ConversationIndex":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Decodes the Base64 text into bytes; for example, AQI= gives the
								// two bytes 1 and 2. Text that is not valid Base64 throws
								// FormatException.
								item.ConversationIndex = Convert.FromBase64String(reader.Value);
							}
							break;
						case "ConversationTopic":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.ConversationTopic = reader.Value;
							}
							break;
						case "From":
							recipientSerializer = SingleRecipientTypeSerializer.GetInstance("From");
							// The recipient serializer reads from a subtree reader bounded to this
							// From element. SkipElement is then called on the outer reader with
							// the same name.
							item.From = recipientSerializer.Deserialize(reader.ReadSubtree());
							SkipElement(reader, "From");
							break;
						case "InternetMessageId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.InternetMessageId = reader.Value;
							}
							break;
						case "IsRead":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.IsRead = Convert.ToBoolean(reader.Value);
								item.IsReadSpecified = true;
							}
							break;
						case "PostedTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.PostedTime = Convert.ToDateTime(reader.Value);
								item.PostedTimeSpecified = true;
							}
							break;
						case "References":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.References = reader.Value;
							}
							break;
						case "Sender":
							recipientSerializer = SingleRecipientTypeSerializer.GetInstance("Sender");
							item.Sender = recipientSerializer.Deserialize(reader.ReadSubtree());
							SkipElement(reader, "Sender");
							break;
						default:
							// Unlisted names go to the item serializer with the same reader and
							// item, so the fields it recognises are set on this post item.
							baseSerializer.ReadContent(reader, item);
							break;
					}
				}

				if (MoveAfterElement)
					MoveNext(reader);
			}
			while (IsInside(reader));
		}
	}
}
