/*
 * Keeps one shared instance per namespace and name in a type cache, and writes it as an empty
 * element, or writes nothing when the name is null.
 */
using System.Xml;

namespace Rebex.Ews
{
	internal class TimeZoneType : XmlTypeBase
	{
		public static TimeZoneType GetOrCreate(string name, string ns)
		{
			// The key joins namespace and name with a slash, so namespace "a" and name "b" give
			// "a/b".
			TimeZoneType type = TypeCache.Find<TimeZoneType>(ns + "/" + name);
			if (type == null)
			{
				type = new TimeZoneType(name, ns);
				TypeCache.Register(type);
			}
			return type;
		}

		public TimeZoneType(string name, string ns) : base(name, ns)
		{
		}

		public void Write(XmlWriter writer, SerializationContext context)
		{
			if (Name != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), Name, Namespace);
			}
			if (Name != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
