/*
 * Interns XML type names through a shared cache, so GetOrCreate returns an existing instance or
 * creates and registers a new one. WriteTo emits an empty element in the name's namespace, using
 * that namespace's prefix, and writes nothing when the local name is null.
 */
namespace Rebex.Ews.Serialization {
	using System;
	using System.IO.Compression;
	using System.Xml;
	
	using Rebex;
	using Rebex.IO;
	using Rebex.Net;
	using Rebex.Common;
	
	
	internal class XmlTypeName : XmlQualifiedNameBase
	{

		public static XmlTypeName GetOrCreate(global::System.String localName, global::System.String namespaceUri)
		{
			// The cache key joins namespace and local name with a slash, e.g. "urn:a" and "T" give
			// "urn:a/T".
			global::Rebex.Ews.Serialization.XmlTypeName name = TypeNameCache.Find<global::Rebex.Ews.Serialization.XmlTypeName>(((global::System.String)namespaceUri + "/" + localName));
			if(name == null)
			{
				name = new global::Rebex.Ews.Serialization.XmlTypeName(localName, namespaceUri);
				TypeNameCache.Add(name);
			}
			return name;
		}

		public XmlTypeName(global::System.String localName, global::System.String namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteTo(global::System.Xml.XmlWriter writer, global::Rebex.Ews.Serialization.WriteContext context)
		{
			if (this.LocalName != null)
			{
				writer.WriteStartElement(global::Rebex.Ews.Serialization.NamespacePrefixes.GetPrefix(this.Namespace), this.LocalName, this.Namespace);
			}
			// The end element is written under the same check as the start, keeping the writer's
			// elements balanced.
			if (this.LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
