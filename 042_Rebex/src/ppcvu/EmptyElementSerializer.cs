/*
 * Writes an XML element with no content, and keeps one serializer per namespace and element name
 * in a shared cache.
 */
using System.Xml;

namespace ppcvu 
{ 
	internal class EmptyElementSerializer : kpegs 
	{ 
		public static EmptyElementSerializer GetInstance(string elementName, string xmlNamespace) 
		{ 
			// The cache key joins namespace and name with a slash, so "urn:a" and "item" give
			// "urn:a/item"; a miss creates and registers a new instance.
			EmptyElementSerializer serializer = qrvpg.copfp<EmptyElementSerializer>(xmlNamespace + "/" + elementName); 
			 
			if (serializer == null) 
			{ 
				serializer = new EmptyElementSerializer(elementName, xmlNamespace);
				qrvpg.klauf<EmptyElementSerializer>(serializer); 
			} 
			 
			return serializer; 
		} 
		 
		public EmptyElementSerializer(string elementName, string xmlNamespace) 
			: base(elementName, xmlNamespace) 
		{
		} 
		 
		public void Serialize(XmlWriter writer, qmiyu context) 
		{ 
			// Nothing is written when sieov is null, so the start and end tags are always written
			// as a pair.
			if (null != sieov) 
				p0WriteStart(writer);
			if (null != sieov) 
				writer.WriteEndElement(); 	 
		}

		private void p0WriteStart(XmlWriter writer)
		{
			// The prefix is derived from ihibc, which is also passed as the namespace; sieov is
			// the local name.
			writer.WriteStartElement(yevcn.inhbx(ihibc), sieov, ihibc);
		}
	} 
} 
