/*
 * Writes an element with no content as a start/end pair, and gets instances through a
 * lookup-or-create factory keyed on name and namespace.
 */
using System.Xml;

namespace psmwo {
	internal class EmptyElement : tahkh {
		#region Factory
		public static new EmptyElement GetOrCreate(string targetNamespace, string name) {
			// For name "item" and namespace "urn:a" the key is "item/urn:a"; a null result causes
			// construction and registration through lfgrd.hgvpk.
			EmptyElement result = lfgrd.eckhf<EmptyElement>(name + "/" + targetNamespace);
			if (result == null) {
				result = new EmptyElement(targetNamespace, name);
				lfgrd.hgvpk(result);
			}
			return result;
		}
		#endregion

		public EmptyElement(string targetNamespace
			, string name
			)
			: base(targetNamespace
			, name
			) {
		}

		#region Serialize
		public void Serialize(XmlWriter __targetXml
			, togtx __context
			) {
			// Nothing is written when kthil is null.
			if (kthil != null) {
				__targetXml.WriteStartElement(qkwlo.pwiss(fbthq), kthil, fbthq);
			}

			if (kthil != null) {
				__targetXml.WriteEndElement();
			}
		}
		#endregion
	}
}
