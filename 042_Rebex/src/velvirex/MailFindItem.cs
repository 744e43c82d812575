/*
 * Two XML writers, each looked up in a shared node cache under the key namespace + "/" + response
 * name and created and stored on a miss. Each wraps its output in an element named by
 * ShallowResponseName when that name is set. The MaxEntries writer adds a MaxEntriesReturned child
 * only when the value is present.
 */
using System.Xml;

namespace velvirex
{
	internal class MaxEntriesElementWriter : ResponseElementWriter
	{
		public static MaxEntriesElementWriter GetInstance(string responseName, string ns)
		{
			// For example, ns "urn:a" and responseName "R" give the key "urn:a/R".
			MaxEntriesElementWriter writer = NodeCache.Get<MaxEntriesElementWriter>(ns + "/" + responseName);
			if (writer == null)
			{
				writer = new MaxEntriesElementWriter(responseName, ns);
				NodeCache.Put(writer);
			}

			return writer;
		}

		public MaxEntriesElementWriter(string responseName, string ns) : base(responseName, ns)
		{
		}

		public void Write(XmlWriter xw, MaxEntriesProperties property)
		{
			// Both null checks test the same name, so the start and end elements stay balanced.
			if (ShallowResponseName != null)
			{
				xw.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ShallowResponseName, Namespace);
			}
			if (property.HasMaxEntriesReturned)
			{
				Utils.WriteElement(xw, property.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ConvertUtil.Default);
			}
			if (ShallowResponseName != null)
			{
				xw.WriteEndElement();
			}
		}
	}

	internal class EmptyElementWriter : ResponseElementWriter
	{
		public static EmptyElementWriter GetInstance(string responseName, string ns)
		{
			EmptyElementWriter writer = NodeCache.Get<EmptyElementWriter>(ns + "/" + responseName);
			if (writer == null)
			{
				writer = new EmptyElementWriter(responseName, ns);
				NodeCache.Put(writer);
			}

			return writer;
		}

		public EmptyElementWriter(string responseName, string ns) : base(responseName, ns)
		{
		}

		public void Write(XmlWriter xw, EmptyElementProperties property)
		{
			if (ShallowResponseName != null)
			{
				xw.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ShallowResponseName, Namespace);
			}
			// When ShallowResponseName is null, this writer writes nothing at all.
			if (ShallowResponseName != null)
			{
				xw.WriteEndElement();
			}
		}
	}
}
