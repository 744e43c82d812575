/*
 * Writes an element with no content, and keeps one serializer for each namespace and element name
 * pair, found by the key ns + "/" + elementName.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace ekzwm {
	internal class EmptyElementSerializer : flhhl {
		public static EmptyElementSerializer GetOrCreate (string elementName, string ns) {
			EmptyElementSerializer dynamic=unlnv.ctsjp<EmptyElementSerializer>(ns+"/"+elementName);
			if (dynamic==null) {
				dynamic=new EmptyElementSerializer (elementName, ns);
				unlnv.zmwkj (dynamic);
			}
			return dynamic;
		}
		public EmptyElementSerializer (string elementName, string ns) : base (elementName, ns) {}
		public void Write (System.Xml.XmlWriter writer, mqvca value) {
			// The value argument is never read, and when wwxre is null nothing is written at all.
			if (wwxre!=null) writer.WriteStartElement (tnwai.uylbc (epkmj), wwxre, epkmj);
			if (wwxre!=null) writer.WriteEndElement ();
		}
	}
}
