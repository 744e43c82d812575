/*
 * Looks up an element object by namespace and name before creating and registering a new one, and
 * writes it as an empty XML element.
 */
namespace rennorex {
internal class elmnw : rebiw {
#region Factory
public static elmnw rimin(  string elementName, string xmlNamespace) {
// Key joins namespace and name with a slash, e.g. "ns/item".
elmnw a = bnvth.rovfl<elmnw>(xmlNamespace + "/" + elementName);
if (a != null) return a;
a = new elmnw(elementName, xmlNamespace);
bnvth.alyjf(a);
return a;
}
#endregion
public elmnw(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }
public void isuse( System.Xml.XmlWriter writer, zzptv context) {
// Writes nothing when wofwi is null.
if(wofwi!=null) { writer.WriteStartElement(mleiv.akfwp(rlxns),wofwi,rlxns); }
if(wofwi!=null) { writer.WriteEndElement(); }	}
	}	}
