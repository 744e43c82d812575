/*
 * Reads a DictionaryEntryType, whose DictionaryKey and DictionaryValue children share one nested
 * type and are both parsed by DictionaryObjectSerializer. Each child uses the serializer instance
 * cached under its own element name and is read through a subtree reader, so the nested parse
 * stays inside that element. An entry missing either child keeps the existing value of that
 * property.
 */
using System;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Ews.Internal
{
	/// <summary>
	/// Serializes the DictionaryEntryType schema element.
	/// </summary>
	internal class DictionaryEntrySerializer : XmlSerializer<DictionaryEntryType>
	{
		private DictionaryObjectSerializer dictionaryObjectSerializer;

		public static DictionaryEntrySerializer Create(string elementName)
		{
			DictionaryEntrySerializer instance = XmlSerializer.GetCached<DictionaryEntrySerializer>(elementName);
			if (instance == null)
			{
				instance = new DictionaryEntrySerializer(elementName);
				XmlSerializer.AddToCache(instance);
			}
			return instance;
		}

		public DictionaryEntrySerializer(string elementName) : base(elementName)
		{
		}

		public override void ReadContent(XmlReader reader, DictionaryEntryType value)
		{
			if (BeginElement(reader))
			{
				Advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "DictionaryKey":
						dictionaryObjectSerializer = DictionaryObjectSerializer.Create("DictionaryKey");
						value.DictionaryKey = dictionaryObjectSerializer.Deserialize(reader.ReadSubtree());
						SkipElement(reader, "DictionaryKey");
						break;
					case "DictionaryValue":
						// The one field is reused for the value serializer; it is overwritten with
						// the instance cached under DictionaryValue, so it holds whichever
						// serializer ran last.
						dictionaryObjectSerializer = DictionaryObjectSerializer.Create("DictionaryValue");
						value.DictionaryValue = dictionaryObjectSerializer.Deserialize(reader.ReadSubtree());
						SkipElement(reader, "DictionaryValue");
						break;
					}
				}
				if (AdvanceAfterElement)
				{
					Advance(reader);
				}
			}
			while (HasMoreElements(reader));
		}
	}
}
