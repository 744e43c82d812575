/*
 * Returns one cached ElementReference per namespace and name pair, creating and registering it on
 * a miss, and writes it as an empty XML element.
 */
using System.Xml;

namespace huxpi
{
	/// <summary>
	/// Shared element definition, cached by namespace and name.
	/// </summary>
	internal class ElementReference : dpfpc
	{
		public static ElementReference GetOrCreate(string name, string elementNamespace)
		{
			// The cache key joins namespace and name, so "urn:a" and "b" give "urn:a/b".
			ElementReference reference = edrcp.muzog<ElementReference>(elementNamespace + "/" + name);

			if (reference == null)
			{
				reference = new ElementReference(name, elementNamespace);

				// Registering lets later calls with the same pair return this instance.
				edrcp.jijwq(reference);
			}
			
			return reference;			
		}

		public ElementReference(string name, string elementNamespace) : base(name, elementNamespace)
		{
			
		}

		
		public void WriteElement(XmlWriter writer, pdtrl context)
		{
		   
			if (ykwbb != null)
			{
				// Uses ykwbb as the local name, ewdhn as the namespace, and a prefix derived from
				// ewdhn.
				writer.WriteStartElement(wuoiw.svnxj(ewdhn), ykwbb, ewdhn);
			}
			
			
				   
			// Repeats the start check so the end tag is written only when a start tag was, and
			// nothing is written when ykwbb is null.
			if (ykwbb != null)
			{
				writer.WriteEndElement();
			}
		  
			
		}
		
	}

}
