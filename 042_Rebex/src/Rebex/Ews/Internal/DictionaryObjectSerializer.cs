/*
 * Reads a DictionaryObjectType: one Type element is parsed through DictionaryObjectTypeConverter,
 * and any number of Value elements are gathered as strings. Values are appended to whatever the
 * object already holds and written back as a new array once the loop ends.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Ews.Internal
{
	/// <summary>
	/// Serializes a dictionary object with its type and values.
	/// </summary>
	internal class DictionaryObjectSerializer : XmlSerializer<DictionaryObjectType>
	{
		public static DictionaryObjectSerializer Create(string elementName)
		{
			DictionaryObjectSerializer instance = XmlSerializer.GetCached<DictionaryObjectSerializer>(elementName);
			if (instance == null)
			{
				instance = new DictionaryObjectSerializer(elementName);
				XmlSerializer.AddToCache(instance);
			}
			return instance;
		}

		public DictionaryObjectSerializer(string elementName) : base(elementName)
		{
		}

		public override void ReadContent(XmlReader reader, DictionaryObjectType value)
		{
			if (BeginElement(reader))
			{
				Advance(reader);
			}
			List<string> values;
			// Existing values are copied first: an object that already holds ["a"] and then meets
			// Value elements b and c ends up with ["a", "b", "c"].
			if (value.Value == null)
			{
				values = new List<string>();
			}
			else
			{
				values = new List<string>(value.Value);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "Type":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string typeText = reader.Value;
							value.Type = DictionaryObjectTypeConverter.Parse(typeText);
						}
						break;
					case "Value":
						// An empty <Value/> still adds an entry, stored as an empty string, so the
						// number of values read matches the number of Value elements.
						string valueText = string.Empty;
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							valueText = reader.Value;
						}
						values.Add(valueText);
						break;
					}
				}
				if (AdvanceAfterElement)
				{
					Advance(reader);
				}
			}
			while (HasMoreElements(reader));
			// Written back even when no Value element was seen, so a null Value becomes an empty
			// array.
			value.Value = values.ToArray();
		}
	}
}
