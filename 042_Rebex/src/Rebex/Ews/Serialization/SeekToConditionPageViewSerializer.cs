using System;
using System.Xml;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace Rebex.Ews.Serialization
{
	/// <summary>
	/// Deserializes <see cref="SeekToConditionPageView"/> from XML.
	/// </summary>
	internal class SeekToConditionPageViewSerializer : XmlElementSerializer<SeekToConditionPageView>
	{
		/// <summary>
		/// Shared paging fields are read by this helper through the default branch.
		/// </summary>
		private BasePagingSerializer basePagingSerializer;
		
		/// <summary>
		/// Fetched only when a Condition element is met.
		/// </summary>
		private RestrictionSerializer restrictionSerializer;
		
		/// <summary>
		/// Creates or retrieves shared instance of this serializer.
		/// </summary>
		public static SeekToConditionPageViewSerializer GetInstance(string elementName)
		{
			// One instance per element name is kept and reused.
			SeekToConditionPageViewSerializer result = SerializerRegistry.Find<SeekToConditionPageViewSerializer>(elementName);
			if (result == null)
				SerializerRegistry.Register(result = new SeekToConditionPageViewSerializer(elementName));
			return result;
		}
		
		/// <summary>
		/// Initializes new instance of <see cref="SeekToConditionPageViewSerializer"/>.
		/// </summary>
		/// <param name="elementName">Element name or null for default.</param>
		public SeekToConditionPageViewSerializer(string elementName) : base(elementName)
		{
			basePagingSerializer = BasePagingSerializer.GetInstance(null);
		}
		
		/// <summary>
		/// Reads the element content into the value.
		/// </summary>
		public override void ReadContent(XmlReader reader, SeekToConditionPageView value)
		{
			if (ReadStart(reader))
				MoveNext(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "Condition":
							restrictionSerializer = RestrictionSerializer.GetInstance("Condition");
							// The subtree reader limits the restriction serializer to this
							// element; ReadEnd moves the outer reader past it.
							value.Condition = restrictionSerializer.Deserialize(reader.ReadSubtree());
							ReadEnd(reader, "Condition");
							break;
						case "BasePoint":
							// BasePoint text is read whole and turned into the enum by the
							// converter.
							string item = reader.ReadContentAsString();
							value.BasePoint = BasePointConverter.Parse(item);
							break;
						default:
							// Unhandled names such as MaxEntriesReturned go to the shared paging
							// reader.
							basePagingSerializer.ReadBaseContent(reader, value);
							break;
					}
				}
				if (AdvanceNeeded)
					MoveNext(reader);
			}
			while (ContinueReading(reader));
		}
	}
}
