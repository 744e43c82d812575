/*
 * Hands out one cached instance per namespace and element name, and writes an element with no
 * content whenever hktks is set.
 */
namespace jikdl
{
	using System.Xml;
	
	internal class dupsr : lgvsz
	{
		public static dupsr fbruu(string elementName,string xmlNamespace)
		{
			// try to find cached insance
			var rv=eusok.cxyuh<dupsr>(xmlNamespace+"/"+elementName);
			if (rv!=null) return rv;
			
			// not found, create new instance
			rv=new dupsr(elementName,xmlNamespace);
			
			// and cache it
			eusok.dbujf(rv);
			return rv;
		}
		
		public dupsr(string elementName,string xmlNamespace):base(elementName,xmlNamespace) {}
		public void oatro(XmlWriter writer,bzlib context)
		{
			if (hktks!=null)
			{
				writer.WriteStartElement(pdbrl.gmmpk(eeufl),hktks,eeufl);
				
			}
			// This check matches the one above, so the start and end tags are written together or
			// not at all.
			if (hktks!=null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
