/*
 * Writes an XML element with no content, sharing one instance per namespace and name through
 * wusvh.
 */
using System.Xml; 

namespace lhsry
{
	internal class EmptyElement : zsoek
	{
		public static EmptyElement GetOrCreate(string name,string ns)
		{
			// A namespace "urn:x" and name "a" give the key "urn:x/a".
			EmptyElement o = wusvh.owcxa<EmptyElement>(ns+"/"+name); 
			if(o == null) { o = new EmptyElement(name,ns);  wusvh.njbtw(o); }
			
			return o;
		}

		public EmptyElement(string name,string ns)
			:base(name,ns)
		{
		}

		public void Write(XmlWriter writer,haiyc context)
		{
			// If oeatf is null, nothing is written.
			if(oeatf != null) { writer.WriteStartElement(uzwwt.khurn(txmua),oeatf,txmua); }
			
			if(oeatf != null) { writer.WriteEndElement(); }
		}
	}
}
