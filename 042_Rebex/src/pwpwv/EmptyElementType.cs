/*
 * Writes an element with no content, sharing one instance per namespace and local name.
 */
using pwpwv;
namespace pwpwv {
internal class EmptyElementType : zomcf {
	static public EmptyElementType GetOrCreate(string localName, string namespaceUri) {
		// The key joins namespaceUri, "/" and localName; on a miss, a new instance is registered
		// for later calls.
		var inst = mutxe.rgvev<EmptyElementType>(namespaceUri + "/" + localName); if (inst == null) { inst = new EmptyElementType(localName, namespaceUri); mutxe.lhxqt(inst); } return inst; }
	public EmptyElementType(string localName, string namespaceUri) : base(localName, namespaceUri) { }
	/// <summary>
	/// Writes nothing when ehwux is null; otherwise it writes a start and end tag with nothing
	/// between.
	/// </summary>
	public void Write(System.Xml.XmlWriter writer, rnzfp context) { if (ehwux != null) { writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt); }  if (ehwux != null) { writer.WriteEndElement(); } } } }
