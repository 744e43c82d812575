/*
 * Gets shared instances by namespace and name, and writes an element with no content: a start tag
 * and its matching end tag.
 */
using System.Xml;

namespace itdtf {
	#pragma warning disable 282
	internal class EmptyElement: tldsi {
		#region instances management
		//-----------------------------------

		public static EmptyElement GetInstance(string name, string namespaceUri) {
			// The lookup key joins namespace and name with a slash, e.g. "urn:a" and "Item" give
			// "urn:a/Item". On a null result a new instance is built and passed to gnvcc.iqvmd.
			EmptyElement instance = gnvcc.cgnhy<EmptyElement>(namespaceUri+"/"+name);

			if(instance == null) {
				instance = new EmptyElement(name, namespaceUri);
				gnvcc.iqvmd(instance);
			}

			return instance;
		}

		public EmptyElement(string name, string namespaceUri): base(name, namespaceUri) {}
		#endregion

		#region serializer & parser Methods
		//-----------------------------------------

		public void Serialize(XmlWriter writer, obzqr value) {
			// When qcfta is null, neither check passes and nothing is written.
			if(qcfta != null) {
				writer.WriteStartElement(fjlfw.finjv(ugtlo), this.qcfta, ugtlo);
			}

			if(qcfta != null) {
				writer.WriteEndElement();
			}
		}
		#endregion
	}
	#pragma warning restore 282
}
