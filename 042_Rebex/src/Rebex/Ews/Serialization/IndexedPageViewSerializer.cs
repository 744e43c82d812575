using System;
using System.Xml;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace Rebex.Ews.Serialization
{
	/// <summary>
	/// Deserializes <see cref="IndexedPageView"/> from XML.
	/// </summary>
	internal class IndexedPageViewSerializer : XmlElementSerializer<IndexedPageView>
	{
		/// <summary>
		/// Shared paging fields are read by this helper through the default branch.
		/// </summary>
		private BasePagingSerializer basePagingSerializer;
		
		/// <summary>
		/// Creates or retrieves shared instance of this serializer.
		/// </summary>
		public static IndexedPageViewSerializer GetInstance(string elementName)
		{
			// One instance per element name is kept and reused.
			IndexedPageViewSerializer result = SerializerRegistry.Find<IndexedPageViewSerializer>(elementName);
			if (result == null)
				SerializerRegistry.Register(result = new IndexedPageViewSerializer(elementName));
			return result;
		}
		
		/// <summary>
		/// Initializes new instance of <see cref="IndexedPageViewSerializer"/>.
		/// </summary>
		/// <param name="elementName">Element name or null for default.</param>
		public IndexedPageViewSerializer(string elementName) : base(elementName)
		{
			basePagingSerializer = BasePagingSerializer.GetInstance(null);
		}
		
		/// <summary>
		/// Reads the element content into the value.
		/// </summary>
		public override void ReadContent(XmlReader reader, IndexedPageView value)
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
						case "Offset":
							// Offset counts from the BasePoint, e.g. 10 from the start skips the
							// first ten entries.
							value.Offset = reader.ReadContentAsInt();
							break;
						case "BasePoint":
							// BasePoint text is read whole and turned into the enum by the
							// converter.
							string item = reader.ReadContentAsString();
							value.BasePoint = BasePointConverter.Parse(item);
							break;
						default:
							// Other names, such as MaxEntriesReturned, go to the shared paging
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
