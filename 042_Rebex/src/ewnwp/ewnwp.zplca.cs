/*
 * Reuses one shared instance per namespace and element name through a registry lookup, and writes
 * that element as an empty XML element.
 */
using System.Xml;




 
#pragma warning disable IO0005 // The type or member does not properly dispose of disposable objects and can potentially cause resource leaks.
#pragma warning disable IO0006 // The type or member does not properly dispose of disposable objects and can potentially cause resource leaks.

 

namespace ewnwp
{
	using ElementRegistry=ewnwp.yfufx;
	using NamespacePrefixes=ewnwp.mdvls;
	 

	internal class zplca: ewsdx
	{
		
		public static zplca nrcyq ( string elementName , string xmlNamespace ) 
		{
			// The key joins namespace and name with a slash, so namespace "urn:a" and name "b"
			// give "urn:a/b".
			string key = xmlNamespace + "/" + elementName;
			zplca element = ElementRegistry.oufux<zplca>(key);
			if (element == null)
			{
				element = new zplca(elementName, xmlNamespace);
				// Registering the new instance makes later calls with the same pair return it.
				ElementRegistry.gxebf(element);
			}
			return element;
		}
  

		public  zplca( string elementName, string xmlNamespace):base ( elementName, xmlNamespace )
		{
		}
		

		
		public void ebpox ( System.Xml.XmlWriter writer, pniei context )
		{
			string value = this.dflue;
			if ( value != null )
			{
				writer.WriteStartElement(NamespacePrefixes.siroo(this.oqxnw),this.dflue,this.oqxnw);
			}
			if ( this.dflue != null )
			{
				// Closing straight after opening yields an empty element; when dflue is null,
				// nothing is written.
				writer.WriteEndElement();
			}
		}
	}
}
