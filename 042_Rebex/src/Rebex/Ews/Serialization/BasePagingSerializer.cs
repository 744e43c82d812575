using System;
using System.Xml;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace Rebex.Ews.Serialization
{
	/// <summary>
	/// Deserializes the common part of <see cref="BasePaging"/> from XML.
	/// </summary>
	internal class BasePagingSerializer : XmlElementReader
	{
		/// <summary>
		/// Creates or retrieves shared instance of this serializer.
		/// </summary>
		public static BasePagingSerializer GetInstance(string elementName)
		{
			// Shared per element name through the registry.
			BasePagingSerializer result = SerializerRegistry.Find<BasePagingSerializer>(elementName);
			if (result == null)
				SerializerRegistry.Register(result = new BasePagingSerializer(elementName));
			return result;
		}
		
		/// <summary>
		/// Initializes new instance of <see cref="BasePagingSerializer"/>.
		/// </summary>
		/// <param name="elementName">Element name or null for default.</param>
		public BasePagingSerializer(string elementName) : base(elementName)
		{
		}
		
		/// <summary>
		/// Reads the common paging content into the value.
		/// </summary>
		public void ReadBaseContent(XmlReader reader, BasePaging value)
		{
			if (ReadStart(reader))
				MoveNext(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "MaxEntriesReturned")
					{
						// ReadContentAsInt throws on text that is not an xs:int, so a malformed
						// limit stops the whole read.
						value.MaxEntriesReturned = reader.ReadContentAsInt();
						// Marks the limit as given; without this flag the value keeps its default
						// and counts as absent.
						value.MaxEntriesReturnedSpecified = true;
					}
				}
				if (AdvanceNeeded)
					MoveNext(reader);
			}
			while (ContinueReading(reader));
		}
	}
}
