using System.Xml;

namespace Rebex.Ews.Requests
{
	internal class EwsServerInfo : EwsElement
	{
		/// <summary>
		/// Gets a cached instance of the <see cref="EwsServerInfo"/> class with specified local name and namespace, creating it when needed.
		/// </summary>
		/// <param name="localName">Element local name.</param>
		/// <param name="namespace">Element namespace.</param>
		public static new EwsServerInfo GetInstance(string localName, string @namespace)
		{
            // The cache key joins namespace and local name with a slash. For example, "ns" and
            // "Info" give "ns/Info".
            EwsServerInfo result = SchemaCache.Get<EwsServerInfo>(@namespace + "/" + localName);
			if (result == null)
			{
				result = new EwsServerInfo(localName, @namespace);
				SchemaCache.Add(result);
			}
			return result;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EwsServerInfo"/> class with specified local name and namespace.
		/// </summary>
		/// <param name="localName">Element local name.</param>
		/// <param name="namespace">Element namespace.</param>
		public EwsServerInfo(string localName, string @namespace) : base(localName, @namespace)
		{
		}

		/// <summary>
		/// Writes the XML representation of this object to specified <see cref="System.Xml.XmlWriter"/>.
		/// </summary>
		/// <param name="writer"><see cref="System.Xml.XmlWriter"/>, to which the XML representation of this object will be written.</param>
		/// <param name="context">An <see cref="EwsWriterContext"/> that represents the context of writing process.</param>
		public void AppendTo(XmlWriter writer, EwsWriterContext context)
		{
			// Nothing is written when TraceContent is null. This check and the one below must test
			// the same condition, so that every start tag gets its matching end tag.
			if (TraceContent != null)
			{
				writer.WriteStartElement(TagStore.GetTag(_LocalNameInternal), TraceContent, _LocalNameInternal);
			}
			if (TraceContent != null)
			{
				// No content or attributes are written between the start and end, so the element
				// is always empty.
				writer.WriteEndElement();
			}
		}
	}
}
