/*
 * Writes MaxEntriesReturned as an optional integer attribute, with the same cache-backed Create
 * and optional wrapper element as the other element serializers here.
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

	internal class CPaging_orig_MaxEntriesReturned : CElementSerializer {

		public static CPaging_orig_MaxEntriesReturned Create(string element_name, string element_ns) {
			// The cache key is the namespace, a slash, then the name, so for example "ns" and
			// "Paging" give "ns/Paging".
			CPaging_orig_MaxEntriesReturned obj = CElementSerializerCache.GetCache<CPaging_orig_MaxEntriesReturned>(element_ns + "/" + element_name);
			if (obj == null) {
				obj = new CPaging_orig_MaxEntriesReturned(element_name, element_ns);
				CElementSerializerCache.SetCache(obj);
			}
			return obj;
		}

		public CPaging_orig_MaxEntriesReturned(string _element_name_, string _element_ns_) 
				: base(_element_name_, _element_ns_) {
		}

		public void Write(System.Xml.XmlWriter w, CPaging_orig_MaxEntriesReturned_MaxEntriesReturned ser) {
			if (ElementName != null) w.WriteStartElement(CDataTypes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			// The Specified flag gates output: when it is false no attribute is written, even
			// though MaxEntriesReturned still holds an int value such as 0.
			if (ser.MaxEntriesReturnedSpecified)
				CPrimitiveWriter.WriteInt32(w, ser.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", SerializedNodeKind.Attribute);
			if (ElementName != null) w.WriteEndElement();
		}
	}
}
