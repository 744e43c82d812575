/*
 * Describes an XML element with no content, looked up or cached by namespace and name, and writes
 * it as an empty start/end pair.
 */
using System.Xml;

namespace EwsXml
{
		internal class EmptyElementDescriptor : ElementDescriptor
		{
			public static EmptyElementDescriptor GetOrCreate(string name, string ns)
			{
				// The key joins namespace and name with "/", e.g. "ns/Item"; on a miss a new
				// descriptor is cached for reuse.
				EmptyElementDescriptor descriptor = DescriptorCache.Find<EmptyElementDescriptor>(ns + "/" + name);
				bool flag = descriptor == null;
				if (flag)
				{
					descriptor = new EmptyElementDescriptor(name, ns);
					DescriptorCache.Add(descriptor);
				}
				return descriptor;
			}

			public EmptyElementDescriptor(string name, string ns) : base(name, ns)
			{
			}

			public void Write(XmlWriter writer, SerializationContext context)
			{
				bool flag = this.Name != null;
				if (flag)
				{
					writer.WriteStartElement(XmlNamespaces.GetPrefix(this.Namespace), this.Name, this.Namespace);
				}
				// The end tag is written only when the start tag was, so a null Name writes
				// nothing.
				bool flag2 = this.Name != null;
				if (flag2)
				{
					writer.WriteEndElement();
				}
			}
		}
}
