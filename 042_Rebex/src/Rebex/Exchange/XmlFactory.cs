/*
 * Serializes Exchange Web Services data objects into XML through a family of writer classes, one
 * per value type, each deriving from XPR<T> and overriding DH(XmlWriter, T). Instances come from
 * each class's static CH factory. CH returns whatever NA.Z gives back for the key xmlNamespace +
 * "/" + elementName, and otherwise constructs a writer and hands it to NA.T. DH opens a wrapper
 * element only when ElementName is non-null. It then writes inherited content through a base
 * writer built with a null element name, so that content lands inside the same wrapper. Own fields
 * follow in a fixed order, and nested objects are delegated to other writers fetched through their
 * CH factory inside DH.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
/// <summary>
/// Writer for PXK. Its DH reads nothing from the value and only emits the wrapper, so with a null
/// ElementName it writes nothing at all; CGR relies on exactly that form.
/// </summary>
internal  class DGR:XPR<PXK>
{
public   DGR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
}
/// <summary>
/// Factory shared in shape by every class here. The key joins namespace and name with a slash, and
/// C# concatenation treats a null name as empty, so CH(null, ns) uses the key ns + "/". Writers
/// created for inlining base content therefore get a key distinct from any named element.
/// </summary>
public static   DGR CH(string elementName,string xmlNamespace)
{
// A non-null result is returned as is, so two CH calls with the same pair can yield the same
// instance; DH must therefore not depend on per-call state beyond its arguments.
DGR serializer=NA.Z<DGR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
// Reached only when NA.Z returned null; the new writer is passed to NA.T before it is returned,
// and the same order holds in every factory below.
serializer=new DGR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
/// <summary>
/// Produces an empty element named ElementName, or no output when ElementName is null; the value
/// argument is never read.
/// </summary>
public override void DH(XmlWriter writer,PXK value)
{
// The prefix comes from WBR.O applied to the namespace, and the same start-element call opens the
// wrapper in every DH in this file.
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for BXK, which first writes the PXK part through DGR and then its own fields; the Mailbox
/// and Value elements in AGR and PGR are produced with this class.
/// </summary>
internal  class CGR:XPR<BXK>
{
/// <summary>
/// Built in the constructor with a null element name, so its output (none, for DGR) goes straight
/// into this writer's wrapper instead of a nested element.
/// </summary>
DGR baseWriter;
/// <summary>
/// Assigned from ItemIdWriter's factory inside DH each time value.T is non-null, not in the
/// constructor, so it holds whatever the last such call fetched.
/// </summary>
ZBR itemIdWriter;
public   CGR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
this.baseWriter=DGR.CH(null,xmlNamespace);
}
public static   CGR CH(string elementName,string xmlNamespace)
{
CGR serializer=NA.Z<CGR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new CGR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
/// <summary>
/// Output order follows call order: base content, Name, EmailAddress, RoutingType, optional
/// MailboxType, optional ItemId, then OriginalDisplayName. Reordering these calls changes the
/// element order in the written XML.
/// </summary>
public override void DH(XmlWriter writer,BXK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
// The cast passes the object to the writer typed for PXK; because baseWriter has a null
// ElementName, this call adds no output of its own.
this.baseWriter.DH(writer,(PXK)value);
ValueWriter.J(writer,value.R,"Name","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
ValueWriter.J(writer,value.J,"EmailAddress","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
ValueWriter.J(writer,value.D,"RoutingType","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
// MailboxType is gated by the boolean value.Z rather than by a null check on value.C, so it is
// written only when that flag is true, whatever value.C holds.
if(value.Z)
{
ValueWriter.J(writer,value.C,"MailboxType","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
}
// A null value.T skips the ItemId element entirely; otherwise the ZBR writer for ItemId in the
// types namespace writes it in place between MailboxType and OriginalDisplayName.
if(value.T!=null)
{
this.itemIdWriter=ZBR.CH("ItemId","http://schemas.microsoft.com/exchange/services/2006/types");
this.itemIdWriter.DH(writer,value.T);
}
ValueWriter.J(writer,value.N,"OriginalDisplayName","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for OXK that emits Number and then Type inside the wrapper; HGR uses it under the element
/// name Value.
/// </summary>
internal  class YGR:XPR<OXK>
{
public   YGR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
}
public static   YGR CH(string elementName,string xmlNamespace)
{
YGR serializer=NA.Z<YGR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new YGR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
/// <summary>
/// Both fields go through ValueWriter.J unconditionally, so whether an absent field appears in the
/// output is left entirely to that call.
/// </summary>
public override void DH(XmlWriter writer,OXK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
ValueWriter.J(writer,value.R,"Number","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
ValueWriter.J(writer,value.J,"Type","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for UXK: inherited content from a ZGR writer created with a null name, then Id and
/// ChangeKey.
/// </summary>
internal  class TGR:XPR<UXK>
{
ZGR baseWriter;
public   TGR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
// The null element name makes ZGR write its content directly inside this writer's wrapper, so the
// inherited and derived fields appear as siblings.
this.baseWriter=ZGR.CH(null,xmlNamespace);
}
public static   TGR CH(string elementName,string xmlNamespace)
{
TGR serializer=NA.Z<TGR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new TGR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
/// <summary>
/// The value is passed to the base writer without a cast, so UXK must convert to the type ZGR.DH
/// accepts.
/// </summary>
public override void DH(XmlWriter writer,UXK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
this.baseWriter.DH(writer,value);
// Id and ChangeKey pass QPR.J, while most other fields in this file pass QPR.R; keep that argument
// when adding fields of the same kind.
ValueWriter.J(writer,value.R,"Id","http://schemas.microsoft.com/exchange/services/2006/types",QPR.J);
ValueWriter.J(writer,value.J,"ChangeKey","http://schemas.microsoft.com/exchange/services/2006/types",QPR.J);
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for IXK that follows the TGR pattern but emits only Id after the ZGR base content.
/// </summary>
internal  class NGR:XPR<IXK>
{
ZGR baseWriter;
public   NGR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
this.baseWriter=ZGR.CH(null,xmlNamespace);
}
public static   NGR CH(string elementName,string xmlNamespace)
{
NGR serializer=NA.Z<NGR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new NGR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
/// <summary>
/// Base content first, then Id with QPR.J, all inside the optional wrapper.
/// </summary>
public override void DH(XmlWriter writer,IXK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
this.baseWriter.DH(writer,value);
ValueWriter.J(writer,value.R,"Id","http://schemas.microsoft.com/exchange/services/2006/types",QPR.J);
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for VXK: ZGR base content, Id and ChangeKey with QPR.J, then an optional nested Mailbox
/// written by CGR.
/// </summary>
internal  class AGR:XPR<VXK>
{
ZGR baseWriter;
CGR mailboxWriter;
public   AGR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
this.baseWriter=ZGR.CH(null,xmlNamespace);
}
public static   AGR CH(string elementName,string xmlNamespace)
{
AGR serializer=NA.Z<AGR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new AGR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,VXK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
this.baseWriter.DH(writer,value);
ValueWriter.J(writer,value.R,"Id","http://schemas.microsoft.com/exchange/services/2006/types",QPR.J);
ValueWriter.J(writer,value.J,"ChangeKey","http://schemas.microsoft.com/exchange/services/2006/types",QPR.J);
// When value.D is null the Mailbox element is omitted; otherwise CGR writes it with a Mailbox
// wrapper in the types namespace, including everything CGR.DH emits for a BXK.
if(value.D!=null)
{
this.mailboxWriter=CGR.CH("Mailbox","http://schemas.microsoft.com/exchange/services/2006/types");
this.mailboxWriter.DH(writer,value.D);
}
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for XXK with no base writer; its optional children are gated either by null checks
/// (SourceId, FolderId) or by separate boolean flags.
/// </summary>
internal  class LGR:XPR<XXK>
{
ZBR sourceIdWriter;
TGR folderIdWriter;
public   LGR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
}
public static   LGR CH(string elementName,string xmlNamespace)
{
LGR serializer=NA.Z<LGR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new LGR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
/// <summary>
/// Order: Id, optional SourceId, DisplayName, then IsWritable, IsQuickContact and IsHidden each
/// behind its own flag, and finally optional FolderId.
/// </summary>
public override void DH(XmlWriter writer,XXK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
ValueWriter.J(writer,value.R,"Id","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
// SourceId reuses the ZBR writer with a different element name, so a distinct factory key is built
// for it (types namespace + "/SourceId").
if(value.J!=null)
{
this.sourceIdWriter=ZBR.CH("SourceId","http://schemas.microsoft.com/exchange/services/2006/types");
this.sourceIdWriter.DH(writer,value.J);
}
ValueWriter.J(writer,value.D,"DisplayName","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
// Each of the three flags Z, N and L gates only the field written right after it; for example, Z
// false and N true emits IsQuickContact but not IsWritable.
if(value.Z)
{
ValueWriter.J(writer,value.C,"IsWritable","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
}
if(value.N)
{
ValueWriter.J(writer,value.T,"IsQuickContact","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
}
if(value.L)
{
ValueWriter.J(writer,value.A,"IsHidden","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
}
// FolderId is produced by TGR, so the nested element carries ZGR base content followed by Id and
// ChangeKey.
if(value.M!=null)
{
this.folderIdWriter=TGR.CH("FolderId","http://schemas.microsoft.com/exchange/services/2006/types");
this.folderIdWriter.DH(writer,value.M);
}
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for QXK: a Value element followed by an optional Attributions list; the same list pattern
/// recurs in HGR, PGR, BGR, GGR and UGR.
/// </summary>
internal  class MGR:XPR<QXK>
{
public   MGR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
}
public static   MGR CH(string elementName,string xmlNamespace)
{
MGR serializer=NA.Z<MGR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new MGR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,QXK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
ValueWriter.J(writer,value.R,"Value","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
// A null list omits the Attributions element, while an empty, non-null list still writes an empty
// Attributions element, because the start and end calls run regardless of the item count.
if(value.J!=null)
{
// The prefix "t" is fixed here rather than taken from WBR.O, so the list wrapper always uses that
// prefix for the types namespace.
writer.WriteStartElement("t","Attributions","http://schemas.microsoft.com/exchange/services/2006/types");
// Each string becomes one Attribution child in list order; two items give two Attribution elements
// inside the one wrapper.
foreach(string attribution in value.J)
{
ValueWriter.J(writer,attribution,"Attribution","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
}
writer.WriteEndElement();
}
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for EXK that nests a phone-number object under Value and then the optional Attributions
/// list.
/// </summary>
internal  class HGR:XPR<EXK>
{
YGR phoneNumberWriter;
public   HGR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
}
public static   HGR CH(string elementName,string xmlNamespace)
{
HGR serializer=NA.Z<HGR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new HGR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,EXK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
// A null value.R skips the Value element entirely; otherwise YGR writes Value containing Number
// and Type.
if(value.R!=null)
{
this.phoneNumberWriter=YGR.CH("Value","http://schemas.microsoft.com/exchange/services/2006/types");
this.phoneNumberWriter.DH(writer,value.R);
}
if(value.J!=null)
{
writer.WriteStartElement("t","Attributions","http://schemas.microsoft.com/exchange/services/2006/types");
foreach(string attribution in value.J)
{
ValueWriter.J(writer,attribution,"Attribution","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
}
writer.WriteEndElement();
}
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for WQK; its Value child is a mailbox written by CGR, followed by the optional
/// Attributions list.
/// </summary>
internal  class PGR:XPR<WQK>
{
CGR mailboxWriter;
public   PGR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
}
public static   PGR CH(string elementName,string xmlNamespace)
{
PGR serializer=NA.Z<PGR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new PGR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,WQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
// CGR is requested under the element name Value, giving a different factory key from the Mailbox
// writer AGR uses.
if(value.R!=null)
{
this.mailboxWriter=CGR.CH("Value","http://schemas.microsoft.com/exchange/services/2006/types");
this.mailboxWriter.DH(writer,value.R);
}
if(value.J!=null)
{
writer.WriteStartElement("t","Attributions","http://schemas.microsoft.com/exchange/services/2006/types");
foreach(string attribution in value.J)
{
ValueWriter.J(writer,attribution,"Attribution","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
}
writer.WriteEndElement();
}
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for RQK; its Value child is an address written by OGR, followed by the optional
/// Attributions list.
/// </summary>
internal  class BGR:XPR<RQK>
{
OGR addressWriter;
public   BGR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
}
public static   BGR CH(string elementName,string xmlNamespace)
{
BGR serializer=NA.Z<BGR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new BGR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,RQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
// Omitted when value.R is null; otherwise OGR writes a Value element holding the address fields.
if(value.R!=null)
{
this.addressWriter=OGR.CH("Value","http://schemas.microsoft.com/exchange/services/2006/types");
this.addressWriter.DH(writer,value.R);
}
if(value.J!=null)
{
writer.WriteStartElement("t","Attributions","http://schemas.microsoft.com/exchange/services/2006/types");
foreach(string attribution in value.J)
{
ValueWriter.J(writer,attribution,"Attribution","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
}
writer.WriteEndElement();
}
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for KQK that emits the address text fields unconditionally and the numeric location
/// fields only when their flags are set.
/// </summary>
internal  class OGR:XPR<KQK>
{
public   OGR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
}
public static   OGR CH(string elementName,string xmlNamespace)
{
OGR serializer=NA.Z<OGR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new OGR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,KQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
// Street through Type are always passed to ValueWriter.J in this order, before any flagged field.
ValueWriter.J(writer,value.R,"Street","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
ValueWriter.J(writer,value.J,"City","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
ValueWriter.J(writer,value.D,"State","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
ValueWriter.J(writer,value.C,"Country","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
ValueWriter.J(writer,value.Z,"PostalCode","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
ValueWriter.J(writer,value.T,"PostOfficeBox","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
ValueWriter.J(writer,value.N,"Type","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
// Each flag gates one field: L for Latitude, B for Longitude, U for Accuracy, V for Altitude and
// WR for AltitudeAccuracy. With L true and B false, only Latitude of the pair is written.
if(value.L)
{
ValueWriter.J(writer,value.A,"Latitude","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
}
if(value.B)
{
ValueWriter.J(writer,value.M,"Longitude","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
}
if(value.U)
{
ValueWriter.J(writer,value.O,"Accuracy","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
}
if(value.V)
{
ValueWriter.J(writer,value.I,"Altitude","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
}
if(value.WR)
{
ValueWriter.J(writer,value.Q,"AltitudeAccuracy","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
}
// FormattedAddress and LocationUri are unflagged, so they sit between AltitudeAccuracy and the
// flagged LocationSource.
ValueWriter.J(writer,value.RR,"FormattedAddress","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
ValueWriter.J(writer,value.KR,"LocationUri","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
// LocationSource is written only when value.SR is true and is the last child before the wrapper
// closes.
if(value.SR)
{
ValueWriter.J(writer,value.JR,"LocationSource","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
}
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for JQK that emits two string lists, Values and Attributions, each with its own wrapper.
/// </summary>
internal  class GGR:XPR<JQK>
{
public   GGR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
}
public static   GGR CH(string elementName,string xmlNamespace)
{
GGR serializer=NA.Z<GGR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new GGR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,JQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
// A null value.R omits Values; a non-null list writes one Value child per string, and an empty
// list gives an empty Values element.
if(value.R!=null)
{
writer.WriteStartElement("t","Values","http://schemas.microsoft.com/exchange/services/2006/types");
foreach(string item in value.R)
{
ValueWriter.J(writer,item,"Value","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
}
writer.WriteEndElement();
}
if(value.J!=null)
{
writer.WriteStartElement("t","Attributions","http://schemas.microsoft.com/exchange/services/2006/types");
foreach(string attribution in value.J)
{
ValueWriter.J(writer,attribution,"Attribution","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
}
writer.WriteEndElement();
}
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for SQK; its Value child is delegated to VOR, followed by the optional Attributions list.
/// </summary>
internal  class UGR:XPR<SQK>
{
VOR valueWriter;
public   UGR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
}
public static   UGR CH(string elementName,string xmlNamespace)
{
UGR serializer=NA.Z<UGR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new UGR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,SQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
// VOR's factory is called under the element name Value, so VOR's DH gets that wrapper for the
// nested object.
if(value.R!=null)
{
this.valueWriter=VOR.CH("Value","http://schemas.microsoft.com/exchange/services/2006/types");
this.valueWriter.DH(writer,value.R);
}
if(value.J!=null)
{
writer.WriteStartElement("t","Attributions","http://schemas.microsoft.com/exchange/services/2006/types");
foreach(string attribution in value.J)
{
ValueWriter.J(writer,attribution,"Attribution","http://schemas.microsoft.com/exchange/services/2006/types",QPR.R);
}
writer.WriteEndElement();
}
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for FQK: base content from JBR, then an optional ImItemList in the messages namespace.
/// </summary>
internal  class IGR:XPR<FQK>
{
JBR baseWriter;
GOR itemListWriter;
public   IGR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
// Created with a null name, so JBR writes the base fields directly inside this writer's wrapper;
// every writer from here to the end uses this arrangement.
this.baseWriter=JBR.CH(null,xmlNamespace);
}
public static   IGR CH(string elementName,string xmlNamespace)
{
IGR serializer=NA.Z<IGR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new IGR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,FQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
// The MIK cast hands the object to the base writer typed for MIK, so only the MIK part is written
// here.
this.baseWriter.DH(writer,(MIK)value);
// ImItemList is omitted when value.DR is null; otherwise GOR writes it after all the base fields.
if(value.DR!=null)
{
this.itemListWriter=GOR.CH("ImItemList","http://schemas.microsoft.com/exchange/services/2006/messages");
this.itemListWriter.DH(writer,value.DR);
}
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for DQK: JBR base content followed by an optional ImGroup written by UOR.
/// </summary>
internal  class VGR:XPR<DQK>
{
JBR baseWriter;
UOR groupWriter;
public   VGR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
this.baseWriter=JBR.CH(null,xmlNamespace);
}
public static   VGR CH(string elementName,string xmlNamespace)
{
VGR serializer=NA.Z<VGR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new VGR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,DQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
// The base fields must come first; the optional ImGroup element is appended only after them.
this.baseWriter.DH(writer,(MIK)value);
if(value.YR!=null)
{
this.groupWriter=UOR.CH("ImGroup","http://schemas.microsoft.com/exchange/services/2006/messages");
this.groupWriter.DH(writer,value.YR);
}
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for CQK with the same output shape as VGR: base content, then an optional ImGroup from
/// value.YR.
/// </summary>
internal  class XGR:XPR<CQK>
{
JBR baseWriter;
UOR groupWriter;
public   XGR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
this.baseWriter=JBR.CH(null,xmlNamespace);
}
public static   XGR CH(string elementName,string xmlNamespace)
{
XGR serializer=NA.Z<XGR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new XGR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,CQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
this.baseWriter.DH(writer,(MIK)value);
if(value.YR!=null)
{
this.groupWriter=UOR.CH("ImGroup","http://schemas.microsoft.com/exchange/services/2006/messages");
this.groupWriter.DH(writer,value.YR);
}
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for YQK whose output is only the JBR base content inside the optional wrapper.
/// </summary>
internal  class QGR:XPR<YQK>
{
JBR baseWriter;
public   QGR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
this.baseWriter=JBR.CH(null,xmlNamespace);
}
public static   QGR CH(string elementName,string xmlNamespace)
{
QGR serializer=NA.Z<QGR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new QGR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
/// <summary>
/// With a null ElementName this call writes exactly what JBR writes for the MIK part and nothing
/// else.
/// </summary>
public override void DH(XmlWriter writer,YQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
this.baseWriter.DH(writer,(MIK)value);
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for ZQK that, like QGR, adds no fields beyond the JBR base content.
/// </summary>
internal  class EGR:XPR<ZQK>
{
JBR baseWriter;
public   EGR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
this.baseWriter=JBR.CH(null,xmlNamespace);
}
public static   EGR CH(string elementName,string xmlNamespace)
{
EGR serializer=NA.Z<EGR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new EGR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,ZQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
this.baseWriter.DH(writer,(MIK)value);
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for TQK: base content, then an optional Persona element written by JGR in the messages
/// namespace.
/// </summary>
internal  class WUR:XPR<TQK>
{
JBR baseWriter;
JGR personaWriter;
public   WUR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
this.baseWriter=JBR.CH(null,xmlNamespace);
}
public static   WUR CH(string elementName,string xmlNamespace)
{
WUR serializer=NA.Z<WUR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new WUR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,TQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
this.baseWriter.DH(writer,(MIK)value);
// A null value.ZR skips Persona; otherwise JGR writes it after the base fields.
if(value.ZR!=null)
{
this.personaWriter=JGR.CH("Persona","http://schemas.microsoft.com/exchange/services/2006/messages");
this.personaWriter.DH(writer,value.ZR);
}
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for NQK with the same shape as WUR: base content, then an optional Persona.
/// </summary>
internal  class RUR:XPR<NQK>
{
JBR baseWriter;
JGR personaWriter;
public   RUR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
this.baseWriter=JBR.CH(null,xmlNamespace);
}
public static   RUR CH(string elementName,string xmlNamespace)
{
RUR serializer=NA.Z<RUR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new RUR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,NQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
this.baseWriter.DH(writer,(MIK)value);
if(value.ZR!=null)
{
this.personaWriter=JGR.CH("Persona","http://schemas.microsoft.com/exchange/services/2006/messages");
this.personaWriter.DH(writer,value.ZR);
}
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for AQK that writes only the JBR base content.
/// </summary>
internal  class KUR:XPR<AQK>
{
JBR baseWriter;
public   KUR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
this.baseWriter=JBR.CH(null,xmlNamespace);
}
public static   KUR CH(string elementName,string xmlNamespace)
{
KUR serializer=NA.Z<KUR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new KUR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,AQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
this.baseWriter.DH(writer,(MIK)value);
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for LQK that writes only the JBR base content.
/// </summary>
internal  class JUR:XPR<LQK>
{
JBR baseWriter;
public   JUR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
this.baseWriter=JBR.CH(null,xmlNamespace);
}
public static   JUR CH(string elementName,string xmlNamespace)
{
JUR serializer=NA.Z<JUR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new JUR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,LQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
this.baseWriter.DH(writer,(MIK)value);
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for MQK that writes only the JBR base content.
/// </summary>
internal  class SUR:XPR<MQK>
{
JBR baseWriter;
public   SUR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
this.baseWriter=JBR.CH(null,xmlNamespace);
}
public static   SUR CH(string elementName,string xmlNamespace)
{
SUR serializer=NA.Z<SUR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new SUR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,MQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
this.baseWriter.DH(writer,(MIK)value);
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for HQK: base content, then an optional MovedItemId written by ZBR in the messages
/// namespace.
/// </summary>
internal  class FUR:XPR<HQK>
{
JBR baseWriter;
ZBR movedItemIdWriter;
public   FUR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
this.baseWriter=JBR.CH(null,xmlNamespace);
}
public static   FUR CH(string elementName,string xmlNamespace)
{
FUR serializer=NA.Z<FUR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new FUR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,HQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
this.baseWriter.DH(writer,(MIK)value);
// ZBR is requested here with the messages namespace, whereas CGR and LGR request it with the types
// namespace, so the two uses build different factory keys.
if(value.TR!=null)
{
this.movedItemIdWriter=ZBR.CH("MovedItemId","http://schemas.microsoft.com/exchange/services/2006/messages");
this.movedItemIdWriter.DH(writer,value.TR);
}
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for PQK: base content, then AppMarketplaceUrl passed unconditionally to ValueWriter.J.
/// </summary>
internal  class DUR:XPR<PQK>
{
JBR baseWriter;
public   DUR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
this.baseWriter=JBR.CH(null,xmlNamespace);
}
public static   DUR CH(string elementName,string xmlNamespace)
{
DUR serializer=NA.Z<DUR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new DUR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,PQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
this.baseWriter.DH(writer,(MIK)value);
ValueWriter.J(writer,value.NR,"AppMarketplaceUrl","http://schemas.microsoft.com/exchange/services/2006/messages",QPR.R);
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for BQK: base content, then an optional Manifests list of byte arrays.
/// </summary>
internal  class CUR:XPR<BQK>
{
JBR baseWriter;
public   CUR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
this.baseWriter=JBR.CH(null,xmlNamespace);
}
public static   CUR CH(string elementName,string xmlNamespace)
{
CUR serializer=NA.Z<CUR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new CUR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,BQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
this.baseWriter.DH(writer,(MIK)value);
// A null value.AR omits Manifests, and an empty collection writes an empty Manifests element; the
// wrapper uses the fixed prefix "m".
if(value.AR!=null)
{
writer.WriteStartElement("m","Manifests","http://schemas.microsoft.com/exchange/services/2006/messages");
foreach(byte[] manifest in value.AR)
{
// Each byte array goes through the byte[] overload of ValueWriter.J as one Manifest child, in
// collection order.
ValueWriter.J(writer,manifest,"Manifest","http://schemas.microsoft.com/exchange/services/2006/messages",QPR.R);
}
writer.WriteEndElement();
}
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for OQK that writes only the JBR base content.
/// </summary>
internal  class YUR:XPR<OQK>
{
JBR baseWriter;
public   YUR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
this.baseWriter=JBR.CH(null,xmlNamespace);
}
public static   YUR CH(string elementName,string xmlNamespace)
{
YUR serializer=NA.Z<YUR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new YUR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,OQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
this.baseWriter.DH(writer,(MIK)value);
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for GQK: base content, then four text fields in a fixed order.
/// </summary>
internal  class ZUR:XPR<GQK>
{
JBR baseWriter;
public   ZUR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
this.baseWriter=JBR.CH(null,xmlNamespace);
}
public static   ZUR CH(string elementName,string xmlNamespace)
{
ZUR serializer=NA.Z<ZUR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new ZUR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,GQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
this.baseWriter.DH(writer,(MIK)value);
ValueWriter.J(writer,value.LR,"ImageBase64","http://schemas.microsoft.com/exchange/services/2006/messages",QPR.R);
ValueWriter.J(writer,value.MR,"EmailText","http://schemas.microsoft.com/exchange/services/2006/messages",QPR.R);
ValueWriter.J(writer,value.HR,"PortalText","http://schemas.microsoft.com/exchange/services/2006/messages",QPR.R);
ValueWriter.J(writer,value.PR,"DisclaimerText","http://schemas.microsoft.com/exchange/services/2006/messages",QPR.R);
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
/// <summary>
/// Writer for UQK: base content, an optional ClientExtensions list written item by item with NUR,
/// then RawMasterTableXml.
/// </summary>
internal  class TUR:XPR<UQK>
{
JBR baseWriter;
NUR extensionWriter;
public   TUR(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
{
this.baseWriter=JBR.CH(null,xmlNamespace);
}
public static   TUR CH(string elementName,string xmlNamespace)
{
TUR serializer=NA.Z<TUR>(xmlNamespace+"/"+elementName);
if(serializer!=null)
{
return serializer;
}
serializer=new TUR(elementName,xmlNamespace);
NA.T(serializer);
return serializer;
}
public override void DH(XmlWriter writer,UQK value)
{
if(ElementName!=null)
{
writer.WriteStartElement(WBR.O(XmlNamespace),ElementName,XmlNamespace);
}
this.baseWriter.DH(writer,(MIK)value);
// Null value.BR omits ClientExtensions; an empty collection still yields an empty ClientExtensions
// element.
if(value.BR!=null)
{
writer.WriteStartElement("m","ClientExtensions","http://schemas.microsoft.com/exchange/services/2006/messages");
// Each IQK item produces one ClientExtension element, so three extensions give three children in
// collection order.
foreach(IQK extension in value.BR)
{
// The NUR writer is fetched on every iteration with the same name and types namespace, although
// the enclosing ClientExtensions wrapper is in the messages namespace.
this.extensionWriter=NUR.CH("ClientExtension","http://schemas.microsoft.com/exchange/services/2006/types");
this.extensionWriter.DH(writer,extension);
}
writer.WriteEndElement();
}
// RawMasterTableXml is written after the extensions list whether or not that list was present.
ValueWriter.J(writer,value.OR,"RawMasterTableXml","http://schemas.microsoft.com/exchange/services/2006/messages",QPR.R);
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
}
