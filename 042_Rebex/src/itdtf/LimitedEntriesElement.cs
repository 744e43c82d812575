/*
 * Gets shared instances keyed by namespace and name. When options.fxtfc is set, it writes a
 * MaxEntriesReturned child in the Exchange types namespace, wrapped in its own element only if
 * qcfta is set.
 */
using System.Xml;

namespace itdtf {
	#pragma warning disable 282
	internal class LimitedEntriesElement: tldsi {
		#region instances management
		//-----------------------------------

		public static LimitedEntriesElement GetInstance(string name, string namespaceUri) {
			// The key is built the same way, namespace + "/" + name. A null result makes a new
			// instance, which goes to gnvcc.iqvmd.
			LimitedEntriesElement instance = gnvcc.cgnhy<LimitedEntriesElement>(namespaceUri+"/"+name);

			if(instance == null) {
				instance = new LimitedEntriesElement(name, namespaceUri);
				gnvcc.iqvmd(instance);
			}

			return instance;
		}

		public LimitedEntriesElement(string name, string namespaceUri): base(name, namespaceUri) {}
		#endregion

		#region serializer & parser Methods
		//-----------------------------------------

		public void Serialize(XmlWriter writer, xjkbr options) {
			if(qcfta != null) {
				writer.WriteStartElement(fjlfw.finjv(ugtlo), this.qcfta, ugtlo);
			}

			// With qcfta null there is no wrapper, so the child goes straight under whatever
			// element the writer has open.
			if(options.fxtfc) {
				bpqqp.hqmnb(writer, options.quhtk, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", hbsdo.hptoh);
			}
		
			if(qcfta != null) {
				writer.WriteEndElement();
			}
		}
		#endregion
	}
	#pragma warning restore 282
}
