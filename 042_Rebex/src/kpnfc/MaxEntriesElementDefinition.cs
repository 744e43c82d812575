/*
 * Keeps one definition per namespace and name, and writes an element that can hold a
 * MaxEntriesReturned child from options.otsoo.
 */
using System.Xml;

namespace kpnfc
{
	internal class MaxEntriesElementDefinition : ffygy
	{
		public static MaxEntriesElementDefinition GetOrCreate(string name, string namespaceUri)
		{
			MaxEntriesElementDefinition @object = xiilb.ekxey<MaxEntriesElementDefinition>(namespaceUri + "/" + name);
			if (@object == null)
			{
				@object = new MaxEntriesElementDefinition(name, namespaceUri);
				xiilb.vvhyu(@object);
			}
			return @object;
		}

		public MaxEntriesElementDefinition(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void WriteElement(XmlWriter writer, okshw options)
		{
			if (jrllx != null)
			{
				// Start and end tags share the jrllx check, so when it is null only the child, if
				// any, is written.
				writer.WriteStartElement(ozdji.rgbte(fziec), jrllx, fziec);
			}
			// The child is written only when options.srutp is set.
			if (options.srutp)
			{
				tvjga.uemly(writer, options.otsoo, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", xsety.dukmg);
			}
			if (jrllx != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
