/*
 * Keeps one definition per namespace and name, and writes an element with no content, or nothing
 * when jrllx is null.
 */
using System.Xml;

namespace kpnfc
{
	internal class EmptyElementDefinition : ffygy
	{
		public static EmptyElementDefinition GetOrCreate(string name, string namespaceUri)
		{
			// The lookup key is namespaceUri + "/" + name; on a miss a new instance is created and
			// passed to xiilb.vvhyu.
			EmptyElementDefinition @object = xiilb.ekxey<EmptyElementDefinition>(namespaceUri + "/" + name);
			if (@object == null)
			{
				@object = new EmptyElementDefinition(name, namespaceUri);
				xiilb.vvhyu(@object);
			}
			return @object;
		}

		public EmptyElementDefinition(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void WriteElement(XmlWriter writer, ezndj options)
		{
			if (jrllx != null)
			{
				writer.WriteStartElement(ozdji.rgbte(fziec), jrllx, fziec);
			}
			if (jrllx != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
