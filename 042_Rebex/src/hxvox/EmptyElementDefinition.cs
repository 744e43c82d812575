/*
 * Writes one empty element per definition, reusing cached definitions for repeated pairs of names.
 */
using System.Net.Sockets;
using System.Xml;
using Rebex.Net;
using Rebex.Mime.Headers;
using Rebex.IO;

namespace hxvox
{
	internal class EmptyElementDefinition : ElementDefinition
	{
		public static EmptyElementDefinition GetOrCreate(string p0, string p1)
		{
			// With p0 "item" and p1 "ns", the lookup key is "ns/item".
			string key = p1 + "/" + p0;
			EmptyElementDefinition instance = DefinitionCache.Find<EmptyElementDefinition>(key);
			// A new definition is only built and registered when the cache returns nothing.
			if (instance == null)
			{
				instance = new EmptyElementDefinition(p0, p1);
				DefinitionCache.Add(instance);
			}
			return instance;
		}

		public EmptyElementDefinition(string p0, string p1) : base(p0, p1)
		{
		}

		public void Write(XmlWriter p0, WriteContext p1)
		{
			if (LocalName != null)
			{
				p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			// Same null test as the start call keeps start and end balanced, with no content
			// written between.
			if (LocalName != null)
			{
				p0.WriteEndElement();
			}
		}
	}
}
