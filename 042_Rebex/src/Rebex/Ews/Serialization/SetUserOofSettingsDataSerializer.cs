/*
 * Writes SetUserOofSettingsData as an empty XML element and never reads the data argument.
 * GetInstance looks up a serializer by namespace and element name in SerializerCache, and creates
 * and adds one when none is found.
 */
using System.Xml;

namespace Rebex.Ews.Serialization
{
	internal class SetUserOofSettingsDataSerializer : ElementSerializer
	{
		static new public SetUserOofSettingsDataSerializer GetInstance(string name, string xmlNamespace)
		{
			// The lookup key joins namespace and name with a slash, so namespace "a" and name "b"
			// give "a/b".
			SetUserOofSettingsDataSerializer serializer = SerializerCache.Find<SetUserOofSettingsDataSerializer>(xmlNamespace + "/" + name);
			if (serializer == null)
			{
				serializer = new SetUserOofSettingsDataSerializer(name, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public SetUserOofSettingsDataSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void Write(XmlWriter xmlWriter, SetUserOofSettingsData data)
		{
			// With a null name nothing is written; otherwise the element is opened and closed
			// with no content between.
			if (ElementName != null)
			{
				xmlWriter.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName,
					XmlNamespace);
			}
			if (ElementName != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}
