/*
 * Serializes search-restriction expression trees (Not, Exists, Excludes, comparisons, Or,
 * constants and field operands) into XML through an XmlWriter. Each serializer has a static Create
 * that returns the instance found in SerializerCache under the key namespace + "/" + element name,
 * or builds a new one and adds it to the cache. Serialize opens a wrapper element only when the
 * serializer was given an element name, and then writes the shared base-type content followed by
 * the one child matching the runtime type of each operand. Serializers created with a null element
 * name write no wrapper of their own, so their output lands inside the caller's open element. The
 * comparison serializers use this to reuse one two-operand writer, and the Not serializer can nest
 * other expressions, including another Not.
 */
namespace Rebex.Ews.Serialization {
using System.Xml;

/// <summary>
/// Writes a constant operand as an element that carries only a Value attribute.
/// </summary>
internal class ConstantValueSerializer:SchemaSerializer<ConstantValueType> {
/// <summary>
/// On a cache hit the cached instance is returned as is, so the arguments only matter for the
/// lookup key when an entry already exists.
/// </summary>
public static ConstantValueSerializer Create(string elementName,string xmlNamespace) {
// In C#, concatenating a null element name gives an empty string, so a nameless serializer is
// looked up under "namespace/".
ConstantValueSerializer serializer=SerializerCache.Get<ConstantValueSerializer>(xmlNamespace+"/"+elementName);
if (serializer==null) {
serializer=new ConstantValueSerializer(elementName,xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
/// <summary>
/// Adds no state of its own; element name and namespace are held by the base class.
/// </summary>
public ConstantValueSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace){
}
public override void Serialize(XmlWriter writer,ConstantValueType value) {
// When ElementName is null the attribute below goes onto whatever element the caller has open, so
// a nameless instance must only be used inside an open element.
if (ElementName!=null) {
writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace);
}
// The value is written as a string-kind attribute named Value in the types namespace, and value
// must not be null because its Value property is read directly.
XmlValueWriter.WriteAttribute(writer,value.Value,"Value","http://schemas.microsoft.com/exchange/services/2006/types",ValueKind.String);
if (ElementName!=null) {
writer.WriteEndElement();
}
}
}
/// <summary>
/// Serializes a negation whose single operand can be any search expression, including another
/// negation, so nested Not elements recurse through this same class.
/// </summary>
internal class NotSerializer:SchemaSerializer<NotType> {
/// <summary>
/// Nameless search-expression serializer that writes the base-type content straight into this
/// element before the operand.
/// </summary>
private SearchExpressionSerializer baseSerializer;
/// <summary>
/// These fields only hold the serializer used on the most recent call, since each one is fetched
/// again from Create every time its branch runs.
/// </summary>
private IsLessThanOrEqualToSerializer isLessThanOrEqualToSerializer;
private IsGreaterThanOrEqualToSerializer isGreaterThanOrEqualToSerializer;
private AndSerializer andSerializer;
private ContainsSerializer containsSerializer;
private ExcludesSerializer excludesSerializer;
private ExistsSerializer existsSerializer;
private IsEqualToSerializer isEqualToSerializer;
private IsGreaterThanSerializer isGreaterThanSerializer;
private OrSerializer orSerializer;
private IsLessThanSerializer isLessThanSerializer;
private SearchExpressionSerializer searchExpressionSerializer;
private NotSerializer notSerializer;
private IsNotEqualToSerializer isNotEqualToSerializer;
/// <summary>
/// Two calls with the same name and namespace return one shared instance once it is in the cache,
/// so per-call state must not be kept in fields between calls.
/// </summary>
public static NotSerializer Create(string elementName,string xmlNamespace) {
NotSerializer serializer=SerializerCache.Get<NotSerializer>(xmlNamespace+"/"+elementName);
if (serializer==null) {
serializer=new NotSerializer(elementName,xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public NotSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace){
// Only the base serializer is made here, and the nested Not serializer is fetched during
// Serialize, so building a NotSerializer does not call back into its own constructor.
baseSerializer=SearchExpressionSerializer.Create(null,xmlNamespace);
}
public override void Serialize(XmlWriter writer,NotType value) {
if (ElementName!=null) {
writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace);
}
// Base content is written first, and the operand element always follows it.
baseSerializer.Serialize(writer,value);
// If Item is null, only the wrapper element and the base content are written.
var item=value.Item;
if (item!=null) {
// Each branch compares the exact runtime type, so an instance of a subclass of any listed type
// matches no branch and writes nothing. Because the types are distinct, at most one branch runs
// even though the checks are not chained with else.
if (item.GetType()==typeof(IsLessThanOrEqualToType)) {
isLessThanOrEqualToSerializer=IsLessThanOrEqualToSerializer.Create("IsLessThanOrEqualTo","http://schemas.microsoft.com/exchange/services/2006/types");
isLessThanOrEqualToSerializer.Serialize(writer,(IsLessThanOrEqualToType)item);
}
if (item.GetType()==typeof(IsGreaterThanOrEqualToType)) {
isGreaterThanOrEqualToSerializer=IsGreaterThanOrEqualToSerializer.Create("IsGreaterThanOrEqualTo","http://schemas.microsoft.com/exchange/services/2006/types");
isGreaterThanOrEqualToSerializer.Serialize(writer,(IsGreaterThanOrEqualToType)item);
}
if (item.GetType()==typeof(AndType)) {
andSerializer=AndSerializer.Create("And","http://schemas.microsoft.com/exchange/services/2006/types");
andSerializer.Serialize(writer,(AndType)item);
}
if (item.GetType()==typeof(ContainsExpressionType)) {
containsSerializer=ContainsSerializer.Create("Contains","http://schemas.microsoft.com/exchange/services/2006/types");
containsSerializer.Serialize(writer,(ContainsExpressionType)item);
}
if (item.GetType()==typeof(ExcludesType)) {
excludesSerializer=ExcludesSerializer.Create("Excludes","http://schemas.microsoft.com/exchange/services/2006/types");
excludesSerializer.Serialize(writer,(ExcludesType)item);
}
if (item.GetType()==typeof(ExistsType)) {
existsSerializer=ExistsSerializer.Create("Exists","http://schemas.microsoft.com/exchange/services/2006/types");
existsSerializer.Serialize(writer,(ExistsType)item);
}
if (item.GetType()==typeof(IsEqualToType)) {
isEqualToSerializer=IsEqualToSerializer.Create("IsEqualTo","http://schemas.microsoft.com/exchange/services/2006/types");
isEqualToSerializer.Serialize(writer,(IsEqualToType)item);
}
if (item.GetType()==typeof(IsGreaterThanType)) {
isGreaterThanSerializer=IsGreaterThanSerializer.Create("IsGreaterThan","http://schemas.microsoft.com/exchange/services/2006/types");
isGreaterThanSerializer.Serialize(writer,(IsGreaterThanType)item);
}
if (item.GetType()==typeof(OrType)) {
orSerializer=OrSerializer.Create("Or","http://schemas.microsoft.com/exchange/services/2006/types");
orSerializer.Serialize(writer,(OrType)item);
}
if (item.GetType()==typeof(IsLessThanType)) {
isLessThanSerializer=IsLessThanSerializer.Create("IsLessThan","http://schemas.microsoft.com/exchange/services/2006/types");
isLessThanSerializer.Serialize(writer,(IsLessThanType)item);
}
// This branch matches only an item whose runtime type is exactly SearchExpressionType, and it
// passes the item without a cast.
if (item.GetType()==typeof(SearchExpressionType)) {
searchExpressionSerializer=SearchExpressionSerializer.Create("SearchExpression","http://schemas.microsoft.com/exchange/services/2006/types");
searchExpressionSerializer.Serialize(writer,item);
}
// A nested negation gets the cached Not serializer from Create, so a chain such as
// Not(Not(Exists)) writes Not inside Not inside Exists, one nesting level per call.
if (item.GetType()==typeof(NotType)) {
notSerializer=Create("Not","http://schemas.microsoft.com/exchange/services/2006/types");
notSerializer.Serialize(writer,(NotType)item);
}
if (item.GetType()==typeof(IsNotEqualToType)) {
isNotEqualToSerializer=IsNotEqualToSerializer.Create("IsNotEqualTo","http://schemas.microsoft.com/exchange/services/2006/types");
isNotEqualToSerializer.Serialize(writer,(IsNotEqualToType)item);
}
}
// The end element is written only when a start element was written above, which keeps the writer's
// element nesting balanced.
if (ElementName!=null) {
writer.WriteEndElement();
}
}
}
/// <summary>
/// Serializes an Excludes test made of one field path followed by an optional Bitmask element.
/// </summary>
internal class ExcludesSerializer:SchemaSerializer<ExcludesType> {
private SearchExpressionSerializer baseSerializer;
private IndexedFieldUriSerializer indexedFieldUriSerializer;
private ExtendedFieldUriSerializer extendedFieldUriSerializer;
private FieldUriSerializer fieldUriSerializer;
/// <summary>
/// Writes the Bitmask child with the ExcludesValue serializer.
/// </summary>
private ExcludesValueSerializer bitmaskSerializer;
public static ExcludesSerializer Create(string elementName,string xmlNamespace) {
ExcludesSerializer serializer=SerializerCache.Get<ExcludesSerializer>(xmlNamespace+"/"+elementName);
if (serializer==null) {
serializer=new ExcludesSerializer(elementName,xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public ExcludesSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace){
// The nameless base serializer adds the search-expression content inside the Excludes element
// without opening an element of its own.
baseSerializer=SearchExpressionSerializer.Create(null,xmlNamespace);
}
public override void Serialize(XmlWriter writer,ExcludesType value) {
if (ElementName!=null) {
writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace);
}
// Output order is base content, then the field path, then Bitmask, and reordering these calls
// changes the XML produced.
baseSerializer.Serialize(writer,value);
var item=value.Item;
if (item!=null) {
// Field-path types are matched exactly, so a path of any other runtime type writes no path element
// here.
if (item.GetType()==typeof(PathToIndexedFieldType)) {
indexedFieldUriSerializer=IndexedFieldUriSerializer.Create("IndexedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
indexedFieldUriSerializer.Serialize(writer,(PathToIndexedFieldType)item);
}
if (item.GetType()==typeof(PathToExtendedFieldType)) {
extendedFieldUriSerializer=ExtendedFieldUriSerializer.Create("ExtendedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
extendedFieldUriSerializer.Serialize(writer,(PathToExtendedFieldType)item);
}
if (item.GetType()==typeof(PathToUnindexedFieldType)) {
fieldUriSerializer=FieldUriSerializer.Create("FieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
fieldUriSerializer.Serialize(writer,(PathToUnindexedFieldType)item);
}
}
// A null Bitmask is skipped, leaving an Excludes element that holds only the field path.
if (value.Bitmask!=null) {
bitmaskSerializer=ExcludesValueSerializer.Create("Bitmask","http://schemas.microsoft.com/exchange/services/2006/types");
bitmaskSerializer.Serialize(writer,value.Bitmask);
}
if (ElementName!=null) {
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writes the Bitmask value as an element with a single string Value attribute.
/// </summary>
internal class ExcludesValueSerializer:SchemaSerializer<ExcludesValueType> {
public static ExcludesValueSerializer Create(string elementName,string xmlNamespace) {
ExcludesValueSerializer serializer=SerializerCache.Get<ExcludesValueSerializer>(xmlNamespace+"/"+elementName);
if (serializer==null) {
serializer=new ExcludesValueSerializer(elementName,xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public ExcludesValueSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace){
}
public override void Serialize(XmlWriter writer,ExcludesValueType value) {
if (ElementName!=null) {
writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace);
}
// As with constants, the Value attribute is written in the types namespace and value must not be
// null.
XmlValueWriter.WriteAttribute(writer,value.Value,"Value","http://schemas.microsoft.com/exchange/services/2006/types",ValueKind.String);
if (ElementName!=null) {
writer.WriteEndElement();
}
}
}
/// <summary>
/// Serializes an Exists test, which carries only a field path and no value to compare.
/// </summary>
internal class ExistsSerializer:SchemaSerializer<ExistsType> {
private SearchExpressionSerializer baseSerializer;
private IndexedFieldUriSerializer indexedFieldUriSerializer;
private FieldUriSerializer fieldUriSerializer;
private ExtendedFieldUriSerializer extendedFieldUriSerializer;
public static ExistsSerializer Create(string elementName,string xmlNamespace) {
ExistsSerializer serializer=SerializerCache.Get<ExistsSerializer>(xmlNamespace+"/"+elementName);
if (serializer==null) {
serializer=new ExistsSerializer(elementName,xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public ExistsSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace){
baseSerializer=SearchExpressionSerializer.Create(null,xmlNamespace);
}
public override void Serialize(XmlWriter writer,ExistsType value) {
if (ElementName!=null) {
writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace);
}
// Base content comes first, followed by at most one path element chosen by exact runtime type.
baseSerializer.Serialize(writer,value);
var item=value.Item;
if (item!=null) {
// The three path checks are separate and use exact type equality, so at most one runs; a null Item
// produces an Exists element with no path.
if (item.GetType()==typeof(PathToIndexedFieldType)) {
indexedFieldUriSerializer=IndexedFieldUriSerializer.Create("IndexedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
indexedFieldUriSerializer.Serialize(writer,(PathToIndexedFieldType)item);
}
if (item.GetType()==typeof(PathToUnindexedFieldType)) {
fieldUriSerializer=FieldUriSerializer.Create("FieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
fieldUriSerializer.Serialize(writer,(PathToUnindexedFieldType)item);
}
if (item.GetType()==typeof(PathToExtendedFieldType)) {
extendedFieldUriSerializer=ExtendedFieldUriSerializer.Create("ExtendedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
extendedFieldUriSerializer.Serialize(writer,(PathToExtendedFieldType)item);
}
}
if (ElementName!=null) {
writer.WriteEndElement();
}
}
}
/// <summary>
/// Shared writer for every two-operand comparison: one field path, then an optional
/// FieldURIOrConstant element. It derives from the non-generic base, and its Serialize is an
/// ordinary method rather than an override.
/// </summary>
internal class TwoOperandExpressionSerializer:SchemaSerializer {
private SearchExpressionSerializer baseSerializer;
private FieldUriSerializer fieldUriSerializer;
private IndexedFieldUriSerializer indexedFieldUriSerializer;
private ExtendedFieldUriSerializer extendedFieldUriSerializer;
private FieldUriOrConstantSerializer fieldUriOrConstantSerializer;
public static TwoOperandExpressionSerializer Create(string elementName,string xmlNamespace) {
TwoOperandExpressionSerializer serializer=SerializerCache.Get<TwoOperandExpressionSerializer>(xmlNamespace+"/"+elementName);
if (serializer==null) {
serializer=new TwoOperandExpressionSerializer(elementName,xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public TwoOperandExpressionSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace){
// The comparison serializers create this class with a null name, so it is cached under the
// "namespace/" key and shared by all of them.
baseSerializer=SearchExpressionSerializer.Create(null,xmlNamespace);
}
/// <summary>
/// Accepts any TwoOperandExpressionType, which lets IsEqualTo, IsLessThan and the others pass their
/// own values straight through.
/// </summary>
public void Serialize(XmlWriter writer,TwoOperandExpressionType value) {
if (ElementName!=null) {
writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace);
}
// The base search-expression content is written before either operand.
baseSerializer.Serialize(writer,value);
var item=value.Item;
if (item!=null) {
// The first operand must be exactly one of the three field-path types, or it is skipped.
if (item.GetType()==typeof(PathToUnindexedFieldType)) {
fieldUriSerializer=FieldUriSerializer.Create("FieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
fieldUriSerializer.Serialize(writer,(PathToUnindexedFieldType)item);
}
if (item.GetType()==typeof(PathToIndexedFieldType)) {
indexedFieldUriSerializer=IndexedFieldUriSerializer.Create("IndexedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
indexedFieldUriSerializer.Serialize(writer,(PathToIndexedFieldType)item);
}
if (item.GetType()==typeof(PathToExtendedFieldType)) {
extendedFieldUriSerializer=ExtendedFieldUriSerializer.Create("ExtendedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
extendedFieldUriSerializer.Serialize(writer,(PathToExtendedFieldType)item);
}
}
// A null second operand is skipped, so a comparison can be written with only its field path. For
// example, IsEqualTo on a field against the constant x writes IsEqualTo containing FieldURI, then
// FieldURIOrConstant containing Constant with Value="x".
if (value.FieldURIOrConstant!=null) {
fieldUriOrConstantSerializer=FieldUriOrConstantSerializer.Create("FieldURIOrConstant","http://schemas.microsoft.com/exchange/services/2006/types");
fieldUriOrConstantSerializer.Serialize(writer,value.FieldURIOrConstant);
}
if (ElementName!=null) {
writer.WriteEndElement();
}
}
}
/// <summary>
/// Wraps a two-operand comparison in an IsEqualTo element; the operands are written entirely by the
/// shared two-operand serializer.
/// </summary>
internal class IsEqualToSerializer:SchemaSerializer<IsEqualToType> {
private TwoOperandExpressionSerializer baseSerializer;
public static IsEqualToSerializer Create(string elementName,string xmlNamespace) {
IsEqualToSerializer serializer=SerializerCache.Get<IsEqualToSerializer>(xmlNamespace+"/"+elementName);
if (serializer==null) {
serializer=new IsEqualToSerializer(elementName,xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public IsEqualToSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace){
// A null name makes the shared serializer write only the operands, so they nest directly under
// this element.
baseSerializer=TwoOperandExpressionSerializer.Create(null,xmlNamespace);
}
public override void Serialize(XmlWriter writer,IsEqualToType value) {
if (ElementName!=null) {
writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace);
}
// The value is passed through as its two-operand base type.
baseSerializer.Serialize(writer,value);
if (ElementName!=null) {
writer.WriteEndElement();
}
}
}
/// <summary>
/// Serializes the right-hand operand of a comparison, which is either a constant or one of several
/// field or path references.
/// </summary>
internal class FieldUriOrConstantSerializer:SchemaSerializer<FieldURIOrConstantType> {
private ConstantValueSerializer constantSerializer;
private ExtendedFieldUriSerializer extendedFieldUriSerializer;
private IndexedFieldUriSerializer indexedFieldUriSerializer;
private PathSerializer pathSerializer;
private FieldUriSerializer fieldUriSerializer;
public static FieldUriOrConstantSerializer Create(string elementName,string xmlNamespace) {
FieldUriOrConstantSerializer serializer=SerializerCache.Get<FieldUriOrConstantSerializer>(xmlNamespace+"/"+elementName);
if (serializer==null) {
serializer=new FieldUriOrConstantSerializer(elementName,xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
/// <summary>
/// Unlike the expression serializers, this has no base serializer, so only the wrapper and the
/// chosen child are written.
/// </summary>
public FieldUriOrConstantSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace){
}
public override void Serialize(XmlWriter writer,FieldURIOrConstantType value) {
if (ElementName!=null) {
writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace);
}
var item=value.Item;
if (item!=null) {
// The item's exact runtime type selects the child element: Constant, ExtendedFieldURI,
// IndexedFieldURI, Path or FieldURI.
if (item.GetType()==typeof(ConstantValueType)) {
constantSerializer=ConstantValueSerializer.Create("Constant","http://schemas.microsoft.com/exchange/services/2006/types");
constantSerializer.Serialize(writer,(ConstantValueType)item);
}
if (item.GetType()==typeof(PathToExtendedFieldType)) {
extendedFieldUriSerializer=ExtendedFieldUriSerializer.Create("ExtendedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
extendedFieldUriSerializer.Serialize(writer,(PathToExtendedFieldType)item);
}
if (item.GetType()==typeof(PathToIndexedFieldType)) {
indexedFieldUriSerializer=IndexedFieldUriSerializer.Create("IndexedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
indexedFieldUriSerializer.Serialize(writer,(PathToIndexedFieldType)item);
}
// This branch matches only the exact base path type; instances of its subclasses go to their own
// branches above or below instead.
if (item.GetType()==typeof(BasePathToElementType)) {
pathSerializer=PathSerializer.Create("Path","http://schemas.microsoft.com/exchange/services/2006/types");
pathSerializer.Serialize(writer,(BasePathToElementType)item);
}
if (item.GetType()==typeof(PathToUnindexedFieldType)) {
fieldUriSerializer=FieldUriSerializer.Create("FieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
fieldUriSerializer.Serialize(writer,(PathToUnindexedFieldType)item);
}
}
// When the item is null or of an unmatched type, an empty FieldURIOrConstant element is still
// written if the serializer has a name.
if (ElementName!=null) {
writer.WriteEndElement();
}
}
}
/// <summary>
/// Wraps a two-operand comparison in an IsLessThanOrEqualTo element and delegates all operand
/// output to the shared two-operand serializer.
/// </summary>
internal class IsLessThanOrEqualToSerializer:SchemaSerializer<IsLessThanOrEqualToType> {
private TwoOperandExpressionSerializer baseSerializer;
public static IsLessThanOrEqualToSerializer Create(string elementName,string xmlNamespace) {
IsLessThanOrEqualToSerializer serializer=SerializerCache.Get<IsLessThanOrEqualToSerializer>(xmlNamespace+"/"+elementName);
if (serializer==null) {
serializer=new IsLessThanOrEqualToSerializer(elementName,xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public IsLessThanOrEqualToSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace){
baseSerializer=TwoOperandExpressionSerializer.Create(null,xmlNamespace);
}
public override void Serialize(XmlWriter writer,IsLessThanOrEqualToType value) {
if (ElementName!=null) {
writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace);
}
baseSerializer.Serialize(writer,value);
if (ElementName!=null) {
writer.WriteEndElement();
}
}
}
/// <summary>
/// Same pattern as the other comparisons, with IsLessThan as the wrapper element name.
/// </summary>
internal class IsLessThanSerializer:SchemaSerializer<IsLessThanType> {
private TwoOperandExpressionSerializer baseSerializer;
public static IsLessThanSerializer Create(string elementName,string xmlNamespace) {
IsLessThanSerializer serializer=SerializerCache.Get<IsLessThanSerializer>(xmlNamespace+"/"+elementName);
if (serializer==null) {
serializer=new IsLessThanSerializer(elementName,xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public IsLessThanSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace){
baseSerializer=TwoOperandExpressionSerializer.Create(null,xmlNamespace);
}
public override void Serialize(XmlWriter writer,IsLessThanType value) {
if (ElementName!=null) {
writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace);
}
baseSerializer.Serialize(writer,value);
if (ElementName!=null) {
writer.WriteEndElement();
}
}
}
/// <summary>
/// Same pattern as the other comparisons, with IsGreaterThanOrEqualTo as the wrapper element name.
/// </summary>
internal class IsGreaterThanOrEqualToSerializer:SchemaSerializer<IsGreaterThanOrEqualToType> {
private TwoOperandExpressionSerializer baseSerializer;
public static IsGreaterThanOrEqualToSerializer Create(string elementName,string xmlNamespace) {
IsGreaterThanOrEqualToSerializer serializer=SerializerCache.Get<IsGreaterThanOrEqualToSerializer>(xmlNamespace+"/"+elementName);
if (serializer==null) {
serializer=new IsGreaterThanOrEqualToSerializer(elementName,xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public IsGreaterThanOrEqualToSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace){
baseSerializer=TwoOperandExpressionSerializer.Create(null,xmlNamespace);
}
public override void Serialize(XmlWriter writer,IsGreaterThanOrEqualToType value) {
if (ElementName!=null) {
writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace);
}
baseSerializer.Serialize(writer,value);
if (ElementName!=null) {
writer.WriteEndElement();
}
}
}
/// <summary>
/// Same pattern as the other comparisons, with IsGreaterThan as the wrapper element name.
/// </summary>
internal class IsGreaterThanSerializer:SchemaSerializer<IsGreaterThanType> {
private TwoOperandExpressionSerializer baseSerializer;
public static IsGreaterThanSerializer Create(string elementName,string xmlNamespace) {
IsGreaterThanSerializer serializer=SerializerCache.Get<IsGreaterThanSerializer>(xmlNamespace+"/"+elementName);
if (serializer==null) {
serializer=new IsGreaterThanSerializer(elementName,xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public IsGreaterThanSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace){
baseSerializer=TwoOperandExpressionSerializer.Create(null,xmlNamespace);
}
public override void Serialize(XmlWriter writer,IsGreaterThanType value) {
if (ElementName!=null) {
writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace);
}
baseSerializer.Serialize(writer,value);
if (ElementName!=null) {
writer.WriteEndElement();
}
}
}
/// <summary>
/// Same pattern as the other comparisons, with IsNotEqualTo as the wrapper element name.
/// </summary>
internal class IsNotEqualToSerializer:SchemaSerializer<IsNotEqualToType> {
private TwoOperandExpressionSerializer baseSerializer;
public static IsNotEqualToSerializer Create(string elementName,string xmlNamespace) {
IsNotEqualToSerializer serializer=SerializerCache.Get<IsNotEqualToSerializer>(xmlNamespace+"/"+elementName);
if (serializer==null) {
serializer=new IsNotEqualToSerializer(elementName,xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public IsNotEqualToSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace){
// Gets the same cached nameless two-operand instance that every comparison serializer in this file
// uses.
baseSerializer=TwoOperandExpressionSerializer.Create(null,xmlNamespace);
}
public override void Serialize(XmlWriter writer,IsNotEqualToType value) {
if (ElementName!=null) {
writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace);
}
baseSerializer.Serialize(writer,value);
if (ElementName!=null) {
writer.WriteEndElement();
}
}
}
/// <summary>
/// Wraps a disjunction in an Or element and leaves all of the operand content to the
/// multiple-operand serializer.
/// </summary>
internal class OrSerializer:SchemaSerializer<OrType> {
private MultipleOperandExpressionSerializer baseSerializer;
public static OrSerializer Create(string elementName,string xmlNamespace) {
OrSerializer serializer=SerializerCache.Get<OrSerializer>(xmlNamespace+"/"+elementName);
if (serializer==null) {
serializer=new OrSerializer(elementName,xmlNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public OrSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace){
// The multiple-operand serializer is created with a null name, so its output nests directly inside
// the Or element.
baseSerializer=MultipleOperandExpressionSerializer.Create(null,xmlNamespace);
}
public override void Serialize(XmlWriter writer,OrType value) {
if (ElementName!=null) {
writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace);
}
// Whatever the multiple-operand serializer writes for the operands ends up between this element's
// start and end tags.
baseSerializer.Serialize(writer,value);
if (ElementName!=null) {
writer.WriteEndElement();
}
}
}
}
