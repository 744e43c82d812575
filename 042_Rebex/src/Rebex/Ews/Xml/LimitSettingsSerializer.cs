/*
 * Serializes LimitSettings as an element whose only possible child is MaxEntriesReturned, getting
 * the serializer through the same find-or-create cache path.
 */
using System.Xml;

namespace Rebex.Ews.Xml
{
	internal class LimitSettingsSerializer : XmlElementSerializer
	{
		public static LimitSettingsSerializer GetOrCreate(string name, string group)
		{
			LimitSettingsSerializer serializer = SerializerCache.Find<LimitSettingsSerializer>(group + "/" + name);
			if (serializer == null)
			{
				serializer = new LimitSettingsSerializer(name, group);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public LimitSettingsSerializer(string name, string namesp)
			: base(name, namesp)
		{
		}

		public void Write(XmlWriter writer, LimitSettings value)
		{
			// With a null ElementName no wrapper is written, so the child lands in whatever
			// element is currently open.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);
			}
			// The child is written only when HasMaxEntriesReturned is set, so an unset limit
			// yields an empty element.
			if (value.HasMaxEntriesReturned)
			{
				XmlValueWriter.WriteElement(writer, value.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.Default);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
