using System;
using System.Xml;

namespace sgekf
{
	internal class ContainerDescriptor : pcysl
	{
		/// <summary>
		/// Gets the object's descriptor.
		/// </summary>
		/// <param name="localName">Object's name.</param>
		/// <param name="namespaceUri">Object's namespace URI.</param>
		/// <returns>Descriptor.</returns>
		public static ContainerDescriptor GetDescriptor(string localName, string namespaceUri)
		{
			// The cache key joins namespace and local name with "/", so the same name in two
			// namespaces gets two descriptors.
			var desc = aenhr.dgpeu<ContainerDescriptor>(namespaceUri + "/" + localName);
			if (desc == null)
			{
				desc = new ContainerDescriptor(localName, namespaceUri);
				aenhr.gdpdu(desc);
			}
			return desc;
		}

		/// <summary>
		/// Initializes new instance.
		/// </summary>
		/// <param name="localName">Name of the object.</param>
		/// <param name="namespaceUri">Namespace URI.</param>
		public ContainerDescriptor(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		/// <summary>
		/// Write &lt; container &gt; element to the writer.
		/// </summary>
		/// <param name="writer">XML writer to write to.</param>
		/// <param name="objectDesc">Open object over which invoked.</param>
		public void WriteContainer(XmlWriter writer, faicd objectDesc)
		{
			// write container start element
			if (txkaf != null)
			{
				// The prefix is computed from the value passed as the namespace, so the element's
				// prefix always matches that namespace.
				writer.WriteStartElement(qghsu.rndig(wgxek), txkaf, wgxek);
			}
			// closing container:
			if (txkaf != null)
			{
				// Guarded by the same null check as the start, so start and end stay paired; with
				// no content written, XmlWriter closes it as an empty element.
				writer.WriteEndElement();
			}
		}
	}
}
