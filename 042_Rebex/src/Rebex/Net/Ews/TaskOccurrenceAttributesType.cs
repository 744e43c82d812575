/*
 * Reuses one registered instance per namespace and name pair, creating and registering it on a
 * miss, and writes it as an empty XML element.
 */
namespace Rebex.Net.Ews {
	using System;
	
	
	internal class TaskOccurrenceAttributesType : BaseAttributesType {
		public static TaskOccurrenceAttributesType Get(String? name, String ns) {
			// The key joins namespace and name with a slash; a null name adds nothing, so "urn:x"
			// gives "urn:x/".
			TaskOccurrenceAttributesType? rrhf = OPXloader.Find<TaskOccurrenceAttributesType>(ns + "/" + name);
			if (rrhf == null) {
				rrhf = new TaskOccurrenceAttributesType(name, ns);
				OPXloader.Add(rrhf);
			}
			return rrhf;
		}
		
		public TaskOccurrenceAttributesType(String? name, String ns) : base (name, ns) {
		}
		
		public void WriteXml(System.Xml.XmlWriter writer, ObjInfo info) {
			// With a null LocalName nothing is written; otherwise the start and end calls pair up
			// around no content.
			if ((LocalName != null)) {
				writer.WriteStartElement(XmlTools.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			if ((LocalName != null)) {
				writer.WriteEndElement();
			}
		}
	}
}
