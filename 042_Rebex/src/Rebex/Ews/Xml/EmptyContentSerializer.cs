/*
 * Writes an element with no content for an EmptyContent value, reusing one cached serializer per
 * group and name.
 */
using System.Xml;

namespace Rebex.Ews.Xml
{
	internal class EmptyContentSerializer : XmlElementSerializer
	{
		public static EmptyContentSerializer GetOrCreate(string name, string group)
		{
			// The lookup key is the group, a slash, then the name; on a miss a new serializer is
			// built and added to the cache.
			EmptyContentSerializer serializer = SerializerCache.Find<EmptyContentSerializer>(group + "/" + name);
			if (serializer == null)
			{
				serializer = new EmptyContentSerializer(name, group);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public EmptyContentSerializer(string name, string namesp)
			: base(name, namesp)
		{
		}

		public void Write(XmlWriter writer, EmptyContent value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
