/*
 * Writes an element whose only child is MaxEntriesReturned, in the fixed types namespace, and
 * writes that child only when value.qumlj is set. Serializers are cached for each namespace and
 * element name pair.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace ekzwm {
	internal class MaxEntriesElementSerializer : flhhl {
		public static MaxEntriesElementSerializer GetOrCreate (string elementName, string ns) {
			MaxEntriesElementSerializer dynamic=unlnv.ctsjp<MaxEntriesElementSerializer>(ns+"/"+elementName);
			// When the lookup finds nothing, a new serializer is created and registered, so later
			// calls with the same pair return that same instance.
			if (dynamic==null) {
				dynamic=new MaxEntriesElementSerializer (elementName, ns);
				unlnv.zmwkj (dynamic);
			}
			return dynamic;
		}
		public MaxEntriesElementSerializer (string elementName, string ns) : base (elementName, ns) {}
		public void Write (System.Xml.XmlWriter writer, fdetu value) {
			if (wwxre!=null) writer.WriteStartElement (tnwai.uylbc (epkmj), wwxre, epkmj);
			if (value.qumlj) kvlag.slhof (writer, value.bnbio, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", iplsh.eedmi);
			if (wwxre!=null) writer.WriteEndElement ();
		}
	}
}
