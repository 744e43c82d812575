using System;
using System.Xml;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace Rebex.Ews.Serialization
{
	/// <summary>
	/// Deserializes <see cref="FractionalPageView"/> from XML.
	/// </summary>
	internal class FractionalPageViewSerializer : XmlElementSerializer<FractionalPageView>
	{
		/// <summary>
		/// Shared paging fields are read by this helper through the default branch.
		/// </summary>
		private BasePagingSerializer basePagingSerializer;
		
		/// <summary>
		/// Creates or retrieves shared instance of this serializer.
		/// </summary>
		public static FractionalPageViewSerializer GetInstance(string elementName)
		{
			// One instance per element name is kept and reused.
			FractionalPageViewSerializer result = SerializerRegistry.Find<FractionalPageViewSerializer>(elementName);
			if (result == null)
				SerializerRegistry.Register(result = new FractionalPageViewSerializer(elementName));
			return result;
		}
		
		/// <summary>
		/// Initializes new instance of <see cref="FractionalPageViewSerializer"/>.
		/// </summary>
		/// <param name="elementName">Element name or null for default.</param>
		public FractionalPageViewSerializer(string elementName) : base(elementName)
		{
			basePagingSerializer = BasePagingSerializer.GetInstance(null);
		}
		
		/// <summary>
		/// Reads the element content into the value.
		/// </summary>
		public override void ReadContent(XmlReader reader, FractionalPageView value)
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
						case "Numerator":
							// Numerator over Denominator gives the start position as a fraction,
							// e.g. 1 and 4 mean a quarter into the list.
							value.Numerator = reader.ReadContentAsInt();
							break;
						case "Denominator":
							// A zero Denominator is stored as read; nothing here rejects it.
							value.Denominator = reader.ReadContentAsInt();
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
