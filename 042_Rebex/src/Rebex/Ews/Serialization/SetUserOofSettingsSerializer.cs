/*
 * Writes a SetUserOofSettingsRequest as an XML element whose only child is StartDate, formatted by
 * XmlValueWriter; no other request field is written. Instances come from SerializerCache, keyed by
 * namespace and element name.
 */
using System.Xml;

namespace Rebex.Ews.Serialization
{
	internal class SetUserOofSettingsSerializer : ElementSerializer
	{
		/// <summary>
		/// Declared new, so it hides the base GetInstance, and a call made through the
		/// ElementSerializer type does not reach it.
		/// </summary>
		static new public SetUserOofSettingsSerializer GetInstance(string name, string xmlNamespace)
		{
			SetUserOofSettingsSerializer serializer = SerializerCache.Find<SetUserOofSettingsSerializer>(xmlNamespace + "/" + name);
			if (serializer == null)
			{
				serializer = new SetUserOofSettingsSerializer(name, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public SetUserOofSettingsSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		/// <summary>
		/// data must not be null, because its StartDate is read whether or not an element is
		/// opened.
		/// </summary>
		public void Write(XmlWriter xmlWriter, SetUserOofSettingsRequest data)
		{
			if (ElementName != null)
			{
				xmlWriter.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName,
					XmlNamespace);
			}
			// StartDate is always written in the fixed types namespace, even when ElementName is
			// null and no wrapping element was opened.
			XmlValueWriter.WriteDateTime(xmlWriter, data.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", XmlDateTimeFormat.Default);
			if (ElementName != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}
