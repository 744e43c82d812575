/*
 * Writes an Order value as an XML attribute, optionally inside a wrapper element; Create reuses a
 * serializer cached under the namespace-and-name key and builds and stores a new one only on a
 * cache miss.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Rebex;
using Rebex.Mail;
using Rebex.Net;


namespace Rebex.Ews.Serialization {
	#pragma warning disable 1591	// silence "XML comment not found"

	internal class CField_orig_Order : CElementSerializer {

		public static CField_orig_Order Create(string element_name, string element_ns) {
			CField_orig_Order obj = CElementSerializerCache.GetCache<CField_orig_Order>(element_ns + "/" + element_name);
			if (obj == null) {
				obj = new CField_orig_Order(element_name, element_ns);
				CElementSerializerCache.SetCache(obj);
			}
			return obj;
		}

		public CField_orig_Order(string _element_name_, string _element_ns_) 
				: base(_element_name_, _element_ns_) {
		}

		public void Write(System.Xml.XmlWriter w, CField_orig_Order_Order ser) {
			// When ElementName is null no wrapper is opened, so the attribute goes onto whatever
			// element the caller already has open.
			if (ElementName != null) w.WriteStartElement(CDataTypes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			CPrimitiveWriter.WriteEnum(w, ser.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", SerializedNodeKind.Attribute);
			if (ElementName != null) w.WriteEndElement();
		}
	}
}
