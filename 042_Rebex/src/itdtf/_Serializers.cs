/*
 * Writes XML for a family of response objects through two levels of serializers.
 * ResponseMessageSerializer handles fkfjr values: it optionally wraps them in its own element and
 * passes a non-null gzzhp member to an abebz serializer for the ResponseMessages element. Each
 * numbered ResponseSerializer takes a different value type, optionally writes its own wrapper
 * element, then hands the same value to the ResponseMessageSerializer fetched for its namespace.
 * Every class is obtained through a static GetInstance, which looks up gnvcc under the key ns +
 * "/" + name and creates and registers an instance only when that lookup returns null. Output
 * order is fixed: outer start tag, inner content, outer end tag.
 */
using System.Xml;

 namespace itdtf {
/// <summary>
/// The shared inner writer for every numbered serializer below. Its ehbjj emits an optional wrapper
/// element and then the ResponseMessages content taken from value.gzzhp.
/// </summary>
internal class ResponseMessageSerializer : pznol<fkfjr> {
 /// <summary>
 /// Reassigned on every ehbjj call whose gzzhp is non-null, and read only within that same call, so
 /// it carries no state from one call to the next.
 /// </summary>
 private abebz responseMessagesSerializer;
 /// <summary>
 /// Returns the instance found under ns + "/" + name, building and registering one on the first
 /// request for that key.
 /// </summary>
 public static ResponseMessageSerializer GetInstance(string name , string ns) {
// The key joins namespace and name with a slash. For ns "urn:a" and name "R" it is "urn:a/R". With
// a null name, C# concatenation treats null as empty, giving "urn:a/".
ResponseMessageSerializer serializer = gnvcc.cgnhy<ResponseMessageSerializer>(ns + "/" + name);
if (serializer == null) {
 // Construction happens only after the lookup returns null, so a later call with the same key gets
 // the registered object, provided gnvcc.cgnhy returns what gnvcc.iqvmd stored.
 serializer = new ResponseMessageSerializer(name, ns);
// Registering before returning is what lets later lookups for this key find this instance instead
// of building another.
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 /// <summary>
 /// Adds no naming state of its own; name and ns go straight to the pznol base.
 /// </summary>
 public ResponseMessageSerializer(string name, string ns) : base(name, ns) {}
 /// <summary>
 /// The value must not be null, because gzzhp is read from it unconditionally and a null value
 /// throws NullReferenceException.
 /// </summary>
 public override void ehbjj(XmlWriter writer, fkfjr value) {
// When qcfta is null, no wrapper element is written and the content lands directly inside whatever
// element the writer currently has open.
if (qcfta != null) {
 // Uses the XmlWriter overload taking prefix, local name and namespace URI, so qcfta supplies the
 // local name, ugtlo the namespace, and fjlfw.finjv(ugtlo) the prefix.
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
// A null gzzhp skips the inner content entirely; with a non-null qcfta the result is then an empty
// wrapper element.
if (value.gzzhp != null) {
// The abebz serializer is fetched for the fixed element name ResponseMessages in a fixed messages
// namespace, independent of this instance's own name and ugtlo.
responseMessagesSerializer = abebz.jhgol("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
responseMessagesSerializer.ehbjj(writer, value.gzzhp);
}
// This test reads qcfta again, so start and end tags stay paired only while qcfta is unchanged
// during the call. If the inner write throws, the end tag is never written and the writer is left
// with an open element.
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Writes an nhepe as an optional qcfta element around the output of the shared
/// ResponseMessageSerializer. nhepe must convert implicitly to fkfjr for the delegating call to
/// compile.
/// </summary>
internal class ResponseSerializer01 : pznol<nhepe> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer01 GetInstance(string name , string ns) {
ResponseSerializer01 serializer = gnvcc.cgnhy<ResponseSerializer01>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer01(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer01(string name, string ns) : base(name, ns) {
// The inner serializer is requested with a null name, so its key is ns + "/" (for ns "urn:a",
// "urn:a/"), and every wrapper built with the same ns asks for that same key.
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, nhepe value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
// The wrapper's start tag, if any, is already open here, so everything the inner serializer writes
// becomes its child content.
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Same pattern for ivnpp: an optional element of its own, then the fkfjr-level content from
/// baseSerializer.
/// </summary>
internal class ResponseSerializer02 : pznol<ivnpp> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer02 GetInstance(string name , string ns) {
ResponseSerializer02 serializer = gnvcc.cgnhy<ResponseSerializer02>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer02(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 /// <summary>
 /// GetInstance calls this constructor only after a failed lookup, so the inner serializer lookup
 /// also runs only once per registered key of this class.
 /// </summary>
 public ResponseSerializer02(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, ivnpp value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
// Null is not checked here; a null value reaches the inner ehbjj, which throws when it reads
// gzzhp.
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles zevwz values. The outer element uses this instance's qcfta and ugtlo, while the inner
/// serializer uses its own, so the two levels can produce separate nested elements.
/// </summary>
internal class ResponseSerializer03 : pznol<zevwz> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer03 GetInstance(string name , string ns) {
ResponseSerializer03 serializer = gnvcc.cgnhy<ResponseSerializer03>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer03(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer03(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, zevwz value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles ctevs. The value is forwarded unchanged, and this class writes nothing of its own except
/// the optional enclosing element.
/// </summary>
internal class ResponseSerializer04 : pznol<ctevs> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer04 GetInstance(string name , string ns) {
ResponseSerializer04 serializer = gnvcc.cgnhy<ResponseSerializer04>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer04(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer04(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, ctevs value) {
// With qcfta null, both guards are skipped and the output equals exactly what
// ResponseMessageSerializer writes for the same value.
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles pkfpo. An instance requested with name "X" in ns "urn:a" is stored under "urn:a/X".
/// </summary>
internal class ResponseSerializer05 : pznol<pkfpo> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer05 GetInstance(string name , string ns) {
ResponseSerializer05 serializer = gnvcc.cgnhy<ResponseSerializer05>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer05(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer05(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, pkfpo value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
// Delegation is the only content step, so any change to how gzzhp is written belongs in
// ResponseMessageSerializer and reaches every numbered class at once.
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Wraps qatwj output; the end tag is written only after the inner call returns normally.
/// </summary>
internal class ResponseSerializer06 : pznol<qatwj> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer06 GetInstance(string name , string ns) {
ResponseSerializer06 serializer = gnvcc.cgnhy<ResponseSerializer06>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer06(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer06(string name, string ns) : base(name, ns) {
// The inner serializer is resolved once here and kept in the field, so ehbjj does no registry
// lookup per write.
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, qatwj value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles ynbld in a fixed order: start tag, delegated content, end tag, each tag guarded by the
/// same qcfta test.
/// </summary>
internal class ResponseSerializer07 : pznol<ynbld> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer07 GetInstance(string name , string ns) {
ResponseSerializer07 serializer = gnvcc.cgnhy<ResponseSerializer07>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer07(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer07(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, ynbld value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
// This test must mirror the first one; removing either guard would leave an unmatched start or end
// tag.
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles hmwcr. The value is passed as the fkfjr parameter of the inner ehbjj, and the shown
/// inner ehbjj writes only gzzhp from it.
/// </summary>
internal class ResponseSerializer08 : pznol<hmwcr> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer08 GetInstance(string name , string ns) {
ResponseSerializer08 serializer = gnvcc.cgnhy<ResponseSerializer08>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer08(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer08(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, hmwcr value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles hdwwm. The public constructor does not register, so only an instance obtained through
/// GetInstance is found by later lookups under its key.
/// </summary>
internal class ResponseSerializer09 : pznol<hdwwm> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer09 GetInstance(string name , string ns) {
ResponseSerializer09 serializer = gnvcc.cgnhy<ResponseSerializer09>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer09(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer09(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, hdwwm value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles ecpny. The prefix for its own element is computed from ugtlo on each call via
/// fjlfw.finjv rather than stored.
/// </summary>
internal class ResponseSerializer10 : pznol<ecpny> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer10 GetInstance(string name , string ns) {
ResponseSerializer10 serializer = gnvcc.cgnhy<ResponseSerializer10>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer10(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer10(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, ecpny value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
// The writer is passed on unchanged, so both levels write into one stream at its current position.
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles eoxqt. A value whose gzzhp is null, with a non-null qcfta, yields just an empty outer
/// element, or nested empty elements if the inner serializer also writes one.
/// </summary>
internal class ResponseSerializer11 : pznol<eoxqt> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer11 GetInstance(string name , string ns) {
ResponseSerializer11 serializer = gnvcc.cgnhy<ResponseSerializer11>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer11(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer11(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, eoxqt value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles zysxf. The inner serializer is resolved inside the constructor, before any write, so
/// constructing this class also creates or looks up the ResponseMessageSerializer for ns.
/// </summary>
internal class ResponseSerializer12 : pznol<zysxf> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer12 GetInstance(string name , string ns) {
ResponseSerializer12 serializer = gnvcc.cgnhy<ResponseSerializer12>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer12(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer12(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, zysxf value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles wtvrs. If the inner write throws, the exception leaves this ehbjj with the outer element
/// still open.
/// </summary>
internal class ResponseSerializer13 : pznol<wtvrs> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer13 GetInstance(string name , string ns) {
ResponseSerializer13 serializer = gnvcc.cgnhy<ResponseSerializer13>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer13(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer13(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, wtvrs value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles kwinv. ns is used twice, once in its own key and once to find the inner serializer, so
/// two different ns values lead to two different inner keys.
/// </summary>
internal class ResponseSerializer14 : pznol<kwinv> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer14 GetInstance(string name , string ns) {
ResponseSerializer14 serializer = gnvcc.cgnhy<ResponseSerializer14>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer14(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer14(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, kwinv value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles xhbow. The override's parameter type must match pznol's type argument, so each value
/// type needs its own class with an identical body.
/// </summary>
internal class ResponseSerializer15 : pznol<xhbow> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer15 GetInstance(string name , string ns) {
ResponseSerializer15 serializer = gnvcc.cgnhy<ResponseSerializer15>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer15(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer15(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, xhbow value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles nhwtz. The lookup uses cgnhy&lt;ResponseSerializer16&gt;, so the object it returns is
/// already typed as this class.
/// </summary>
internal class ResponseSerializer16 : pznol<nhwtz> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer16 GetInstance(string name , string ns) {
ResponseSerializer16 serializer = gnvcc.cgnhy<ResponseSerializer16>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer16(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer16(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, nhwtz value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles nzoiy. The start element arguments come from this instance, so two instances whose qcfta
/// differs write different outer elements around identical inner content.
/// </summary>
internal class ResponseSerializer17 : pznol<nzoiy> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer17 GetInstance(string name , string ns) {
ResponseSerializer17 serializer = gnvcc.cgnhy<ResponseSerializer17>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer17(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer17(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, nzoiy value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles mtzvj. Nothing is written for the value itself beyond what the inner serializer emits.
/// </summary>
internal class ResponseSerializer18 : pznol<mtzvj> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer18 GetInstance(string name , string ns) {
ResponseSerializer18 serializer = gnvcc.cgnhy<ResponseSerializer18>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer18(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer18(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, mtzvj value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles qmtsy. The XmlWriter is not flushed or closed here, so the caller keeps ownership of the
/// writer and finishes the document.
/// </summary>
internal class ResponseSerializer19 : pznol<qmtsy> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer19 GetInstance(string name , string ns) {
ResponseSerializer19 serializer = gnvcc.cgnhy<ResponseSerializer19>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer19(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer19(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, qmtsy value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles ucxqz. A null ns still forms a key: for ns null and name "R", concatenation gives "/R".
/// </summary>
internal class ResponseSerializer20 : pznol<ucxqz> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer20 GetInstance(string name , string ns) {
ResponseSerializer20 serializer = gnvcc.cgnhy<ResponseSerializer20>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer20(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer20(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, ucxqz value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles ntppt. With ns null, the inner serializer's key collapses to "/", because both null
/// parts become empty strings.
/// </summary>
internal class ResponseSerializer21 : pznol<ntppt> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer21 GetInstance(string name , string ns) {
ResponseSerializer21 serializer = gnvcc.cgnhy<ResponseSerializer21>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer21(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer21(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, ntppt value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles vftes. baseSerializer is assigned only in the constructor, so every ehbjj call on one
/// instance uses the same inner serializer.
/// </summary>
internal class ResponseSerializer22 : pznol<vftes> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer22 GetInstance(string name , string ns) {
ResponseSerializer22 serializer = gnvcc.cgnhy<ResponseSerializer22>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer22(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer22(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, vftes value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles mmaqw. One call writes either zero or one outer element, depending only on qcfta.
/// </summary>
internal class ResponseSerializer23 : pznol<mmaqw> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer23 GetInstance(string name , string ns) {
ResponseSerializer23 serializer = gnvcc.cgnhy<ResponseSerializer23>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer23(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer23(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, mmaqw value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles aebfp. Each GetInstance call rebuilds the key string by concatenation, even when the
/// instance already exists.
/// </summary>
internal class ResponseSerializer24 : pznol<aebfp> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer24 GetInstance(string name , string ns) {
ResponseSerializer24 serializer = gnvcc.cgnhy<ResponseSerializer24>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer24(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer24(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, aebfp value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles thbug. Distinct names in one ns, such as "urn:a/A" and "urn:a/B", give distinct
/// instances, while all of them resolve the single inner key "urn:a/".
/// </summary>
internal class ResponseSerializer25 : pznol<thbug> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer25 GetInstance(string name , string ns) {
ResponseSerializer25 serializer = gnvcc.cgnhy<ResponseSerializer25>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer25(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer25(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, thbug value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles ttqhj. The value is not inspected here at all; it goes straight to the inner serializer.
/// </summary>
internal class ResponseSerializer26 : pznol<ttqhj> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer26 GetInstance(string name , string ns) {
ResponseSerializer26 serializer = gnvcc.cgnhy<ResponseSerializer26>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer26(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer26(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, ttqhj value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles ipkyb. A value with a null gzzhp, written when qcfta is null on both levels, produces no
/// output at all.
/// </summary>
internal class ResponseSerializer27 : pznol<ipkyb> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer27 GetInstance(string name , string ns) {
ResponseSerializer27 serializer = gnvcc.cgnhy<ResponseSerializer27>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer27(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer27(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, ipkyb value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles tccly. WriteEndElement closes the most recently opened element, which is this class's
/// start tag once the inner serializer has closed everything it opened.
/// </summary>
internal class ResponseSerializer28 : pznol<tccly> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer28 GetInstance(string name , string ns) {
ResponseSerializer28 serializer = gnvcc.cgnhy<ResponseSerializer28>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer28(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer28(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, tccly value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles zympk. The class has no static fields, so all reuse of instances goes through gnvcc.
/// </summary>
internal class ResponseSerializer29 : pznol<zympk> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer29 GetInstance(string name , string ns) {
ResponseSerializer29 serializer = gnvcc.cgnhy<ResponseSerializer29>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer29(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer29(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, zympk value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles kyyyt. The constructor hands name and ns to pznol before resolving the inner serializer,
/// so base state is set first.
/// </summary>
internal class ResponseSerializer30 : pznol<kyyyt> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer30 GetInstance(string name , string ns) {
ResponseSerializer30 serializer = gnvcc.cgnhy<ResponseSerializer30>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer30(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer30(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, kyyyt value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles cuvfa. WriteStartElement receives an explicit namespace, so XmlWriter emits a namespace
/// declaration when that prefix is not yet bound in scope.
/// </summary>
internal class ResponseSerializer31 : pznol<cuvfa> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer31 GetInstance(string name , string ns) {
ResponseSerializer31 serializer = gnvcc.cgnhy<ResponseSerializer31>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer31(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer31(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, cuvfa value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles ztwrg. The inner call happens whether or not the outer element was written.
/// </summary>
internal class ResponseSerializer32 : pznol<ztwrg> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer32 GetInstance(string name , string ns) {
ResponseSerializer32 serializer = gnvcc.cgnhy<ResponseSerializer32>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer32(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer32(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, ztwrg value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles lpmue. Calling the public constructor twice with the same arguments yields two objects,
/// each holding its own reference to the inner serializer from the registry.
/// </summary>
internal class ResponseSerializer33 : pznol<lpmue> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer33 GetInstance(string name , string ns) {
ResponseSerializer33 serializer = gnvcc.cgnhy<ResponseSerializer33>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer33(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer33(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, lpmue value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles akyqu. ehbjj returns nothing, so a completed write is signalled only by the absence of
/// an exception.
/// </summary>
internal class ResponseSerializer34 : pznol<akyqu> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer34 GetInstance(string name , string ns) {
ResponseSerializer34 serializer = gnvcc.cgnhy<ResponseSerializer34>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer34(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer34(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, akyqu value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles qkxzi. If the inner serializer writes its own wrapper, it sits inside this one, giving
/// outer element, then inner element, then the ResponseMessages content.
/// </summary>
internal class ResponseSerializer35 : pznol<qkxzi> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer35 GetInstance(string name , string ns) {
ResponseSerializer35 serializer = gnvcc.cgnhy<ResponseSerializer35>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer35(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer35(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, qkxzi value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
/// <summary>
/// Handles qvjcd and is the last wrapper. Adding another value type means another class of this
/// shape, with its own pznol type argument, GetInstance and ehbjj.
/// </summary>
internal class ResponseSerializer36 : pznol<qvjcd> {
 private ResponseMessageSerializer baseSerializer;
 public static ResponseSerializer36 GetInstance(string name , string ns) {
ResponseSerializer36 serializer = gnvcc.cgnhy<ResponseSerializer36>(ns + "/" + name);
if (serializer == null) {
 serializer = new ResponseSerializer36(name, ns);
gnvcc.iqvmd(serializer);
}
 return serializer;
}
 public ResponseSerializer36(string name, string ns) : base(name, ns) {
baseSerializer=ResponseMessageSerializer.GetInstance(null, ns);
}
 public override void ehbjj(XmlWriter writer, qvjcd value) {
if (qcfta != null) {
 writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
}
baseSerializer.ehbjj(writer, value);
if (qcfta != null) {
 writer.WriteEndElement();
}
}
}
}
