/*
 * Builds objects from XML: most classes here read the children of one element and fill a target
 * object, choosing what to do by reader.LocalName. Every reader class has a static factory that
 * asks nddso.peips for an instance under the element name and, if that returns null, constructs
 * one and hands it to nddso.qovip. A nested element is passed as a ReadSubtree reader to another
 * reader's vccpr, the result is stored on the target, and then uugem is called on the outer reader
 * with that element's name. List elements such as AdditionalProperties and Updates are collected
 * into a List and stored as an array. Several readers pass names they do not match to a base or
 * paging reader.
 */
using System;
using System.Xml;

namespace alvodor {
/// <summary><para>
/// AppendToFolderField schema reader.
/// </para></summary>
internal class hmjdy : loqhh<nwztl>
{
/// <summary>
/// Built once in the constructor with a null element name, and it receives every element or
/// attribute whose name is not one of the five folder kinds below, always with the same target.
/// </summary>
private rkjkx baseReader;
/// <summary>
/// The folder-kind readers are replaced from their factories each time their element is met. Each
/// holds the reader last used and stays null until its element appears.
/// </summary>
private tqoys calendarFolderReader;
private tchqv contactsFolderReader;
private jzgji tasksFolderReader;
private lnsnt searchFolderReader;
private ktcnu folderReader;
/// <summary>
/// Looks up a reader under elementName first. Only when nddso.peips returns null is a new instance
/// built and registered, so repeated calls with one name go through the same lookup.
/// </summary>
public static hmjdy gajqv(string elementName) {hmjdy instance = nddso.peips<hmjdy>(elementName);if (instance == null) {instance = new hmjdy(elementName);nddso.qovip(instance);}return instance;}
public hmjdy(string elementName) : base(elementName) {
baseReader = rkjkx.uctnw(null);}
/// Reads all nodes from given reader into given instance
public override void uyzam(System.Xml.XmlReader reader, nwztl target) {if (qqgqu(reader)) {uzcoh(reader);}
// The body runs for the current node before ovvrv is first consulted. That means the node the
// reader sits on after the qqgqu/uzcoh step is dispatched too, and ibdvv decides whether uzcoh
// runs again after each node.
do {
// Attribute nodes are accepted alongside elements, so an attribute whose local name matches a case
// is handled exactly like an element of that name.
if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
switch(reader.LocalName) {
// All five folder kinds write the same mpnkp field, so the last one read wins. For example, Folder
// followed by CalendarFolder leaves the CalendarFolder result.
case "TasksFolder":
tasksFolderReader = jzgji.lbowl("TasksFolder");
target.mpnkp = tasksFolderReader.vccpr(reader.ReadSubtree());
uugem(reader, "TasksFolder");
break;
case "Folder":
folderReader = ktcnu.wyoea("Folder");
target.mpnkp = folderReader.vccpr(reader.ReadSubtree());
uugem(reader, "Folder");
break;
case "SearchFolder":
searchFolderReader = lnsnt.ohrrs("SearchFolder");
target.mpnkp = searchFolderReader.vccpr(reader.ReadSubtree());
uugem(reader, "SearchFolder");
break;
case "CalendarFolder":
calendarFolderReader = tqoys.ulfcs("CalendarFolder");
target.mpnkp = calendarFolderReader.vccpr(reader.ReadSubtree());
uugem(reader, "CalendarFolder");
break;
case "ContactsFolder":
contactsFolderReader = tchqv.pmkff("ContactsFolder");
target.mpnkp = contactsFolderReader.vccpr(reader.ReadSubtree());
uugem(reader, "ContactsFolder");
break;
// Any other name, including ones the base reader may itself ignore, is handed on with the same
// reader position and the same target.
default:
baseReader.uyzam(reader, target);
break;
}
}if (ibdvv) {uzcoh(reader);}
} while (ovvrv(reader));
}
}

/// <summary><para>
/// DeleteFolderField schema reader.
/// </para></summary>
internal class nujhl : loqhh<albjl>
{
/// <summary>
/// Created in the constructor from rkjkx.uctnw with a null name, the same way as in the append
/// reader above.
/// </summary>
private rkjkx baseReader;
public static nujhl dsjxl(string elementName) {nujhl instance = nddso.peips<nujhl>(elementName);if (instance == null) {instance = new nujhl(elementName);nddso.qovip(instance);}return instance;}
public nujhl(string elementName) : base(elementName) {
baseReader = rkjkx.uctnw(null);}
/// Reads all nodes from given reader into given instance
public override void uyzam(System.Xml.XmlReader reader, albjl target) {if (qqgqu(reader)) {uzcoh(reader);}
do {
if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
switch(reader.LocalName) {
}
// No name is matched here, so every element or attribute node goes straight to the base reader.
// eftwo uses this class for DeleteFolderField entries.
baseReader.uyzam(reader, target);
}if (ibdvv) {uzcoh(reader);}
} while (ovvrv(reader));
}
}

/// <summary><para>
/// SetFolderField schema reader.
/// </para></summary>
internal class oytix : loqhh<tbjgi>
{
/// <summary>
/// These mirror the append reader's fields; eftwo uses this class for SetFolderField entries.
/// </summary>
private rkjkx baseReader;
private tchqv contactsFolderReader;
private tqoys calendarFolderReader;
private jzgji tasksFolderReader;
private lnsnt searchFolderReader;
private ktcnu folderReader;
public static oytix notpr(string elementName) {oytix instance = nddso.peips<oytix>(elementName);if (instance == null) {instance = new oytix(elementName);nddso.qovip(instance);}return instance;}
public oytix(string elementName) : base(elementName) {
baseReader = rkjkx.uctnw(null);}
/// Reads all nodes from given reader into given instance
public override void uyzam(System.Xml.XmlReader reader, tbjgi target) {if (qqgqu(reader)) {uzcoh(reader);}
do {
if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
switch(reader.LocalName) {
// Each folder kind overwrites peyju, so only the last folder-kind element encountered is kept.
case "Folder":
folderReader = ktcnu.wyoea("Folder");
target.peyju = folderReader.vccpr(reader.ReadSubtree());
uugem(reader, "Folder");
break;
case "TasksFolder":
tasksFolderReader = jzgji.lbowl("TasksFolder");
target.peyju = tasksFolderReader.vccpr(reader.ReadSubtree());
uugem(reader, "TasksFolder");
break;
case "CalendarFolder":
calendarFolderReader = tqoys.ulfcs("CalendarFolder");
target.peyju = calendarFolderReader.vccpr(reader.ReadSubtree());
uugem(reader, "CalendarFolder");
break;
case "ContactsFolder":
contactsFolderReader = tchqv.pmkff("ContactsFolder");
target.peyju = contactsFolderReader.vccpr(reader.ReadSubtree());
uugem(reader, "ContactsFolder");
break;
case "SearchFolder":
searchFolderReader = lnsnt.ohrrs("SearchFolder");
target.peyju = searchFolderReader.vccpr(reader.ReadSubtree());
uugem(reader, "SearchFolder");
break;
// Names outside the five folder kinds fall back to the rkjkx base reader with the same target.
default:
baseReader.uyzam(reader, target);
break;
}
}if (ibdvv) {uzcoh(reader);}
} while (ovvrv(reader));
}
}

/// <summary>
/// Reads ctpwx targets without matching any name itself. Every element or attribute node is
/// forwarded to a zrgke reader created with a null name.
/// </summary>
internal class idsyr : loqhh<ctpwx>
{
private zrgke baseReader;
public static idsyr hrvbx(string elementName) {idsyr instance = nddso.peips<idsyr>(elementName);if (instance == null) {instance = new idsyr(elementName);nddso.qovip(instance);}return instance;}
public idsyr(string elementName) : base(elementName) {
baseReader = zrgke.rusum(null);}
/// Reads all nodes from given reader into given instance
public override void uyzam(System.Xml.XmlReader reader, ctpwx target) {if (qqgqu(reader)) {uzcoh(reader);}
do {
if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
switch(reader.LocalName) {
}
baseReader.uyzam(reader, target);
}if (ibdvv) {uzcoh(reader);}
} while (ovvrv(reader));
}
}

/// <summary>
/// Reads xdubq targets. Eleven item kinds are each read by their own reader into the single pfdip
/// field, and any other name goes to a zrgke base reader.
/// </summary>
internal class ogowg : loqhh<xdubq>
{
/// <summary>
/// Shared with idsyr's pattern: obtained from zrgke.rusum(null) in the constructor and used only in
/// the default branch.
/// </summary>
private zrgke baseReader;
private xrjgb messageReader;
private rcxwz calendarItemReader;
private pdxic contactReader;
private nncvy distributionListReader;
private uzjzb itemReader;
private zwrys meetingCancellationReader;
private ixbnk meetingMessageReader;
private jzurz meetingRequestReader;
private vqorc meetingResponseReader;
private jbber postItemReader;
private ynjvu taskReader;
public static ogowg scstm(string elementName) {ogowg instance = nddso.peips<ogowg>(elementName);if (instance == null) {instance = new ogowg(elementName);nddso.qovip(instance);}return instance;}
public ogowg(string elementName) : base(elementName) {
baseReader = zrgke.rusum(null);}
/// Reads all nodes from given reader into given instance
public override void uyzam(System.Xml.XmlReader reader, xdubq target) {if (qqgqu(reader)) {uzcoh(reader);}
do {
if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
switch(reader.LocalName) {
// Every item case below follows the same three steps: fetch the reader by element name, store its
// vccpr result in pfdip, then call uugem with the same name. With two item elements, the later one
// replaces the earlier.
case "Message":
messageReader = xrjgb.okbkm("Message");
target.pfdip = messageReader.vccpr(reader.ReadSubtree());
uugem(reader, "Message");
break;
case "CalendarItem":
calendarItemReader = rcxwz.fjojk("CalendarItem");
target.pfdip = calendarItemReader.vccpr(reader.ReadSubtree());
uugem(reader, "CalendarItem");
break;
case "Contact":
contactReader = pdxic.yfyuc("Contact");
target.pfdip = contactReader.vccpr(reader.ReadSubtree());
uugem(reader, "Contact");
break;
case "DistributionList":
distributionListReader = nncvy.xppgd("DistributionList");
target.pfdip = distributionListReader.vccpr(reader.ReadSubtree());
uugem(reader, "DistributionList");
break;
case "Item":
itemReader = uzjzb.vqxdz("Item");
target.pfdip = itemReader.vccpr(reader.ReadSubtree());
uugem(reader, "Item");
break;
case "MeetingCancellation":
meetingCancellationReader = zwrys.veaec("MeetingCancellation");
target.pfdip = meetingCancellationReader.vccpr(reader.ReadSubtree());
uugem(reader, "MeetingCancellation");
break;
case "MeetingMessage":
meetingMessageReader = ixbnk.qvvft("MeetingMessage");
target.pfdip = meetingMessageReader.vccpr(reader.ReadSubtree());
uugem(reader, "MeetingMessage");
break;
case "MeetingRequest":
meetingRequestReader = jzurz.btfix("MeetingRequest");
target.pfdip = meetingRequestReader.vccpr(reader.ReadSubtree());
uugem(reader, "MeetingRequest");
break;
case "MeetingResponse":
meetingResponseReader = vqorc.yxucp("MeetingResponse");
target.pfdip = meetingResponseReader.vccpr(reader.ReadSubtree());
uugem(reader, "MeetingResponse");
break;
case "PostItem":
postItemReader = jbber.zqpqf("PostItem");
target.pfdip = postItemReader.vccpr(reader.ReadSubtree());
uugem(reader, "PostItem");
break;
case "Task":
taskReader = ynjvu.kkmbw("Task");
target.pfdip = taskReader.vccpr(reader.ReadSubtree());
uugem(reader, "Task");
break;
// Names that are not item kinds go to the zrgke base reader, so its fields can be filled alongside
// pfdip.
default:
baseReader.uyzam(reader, target);
break;
}
}if (ibdvv) {uzcoh(reader);}
} while (ovvrv(reader));
}
}

/// <summary><para>
/// ItemShape schema reader.
/// </para></summary>
internal class lpkcn : loqhh<iivwk>
{
private kuuin pathReader;
/// <summary>
/// These field readers are fetched fresh for each child of AdditionalProperties and keep the last
/// one used.
/// </summary>
private tvqub extendedFieldReader;
private dbhcc fieldReader;
private xpeuc indexedFieldReader;
public static lpkcn whwvd(string elementName) {lpkcn instance = nddso.peips<lpkcn>(elementName);if (instance == null) {instance = new lpkcn(elementName);nddso.qovip(instance);}return instance;}
/// <summary>
/// No base reader is created here, so names missing from the switch below are skipped without any
/// action.
/// </summary>
public lpkcn(string elementName) : base(elementName) {}
/// Reads all nodes from given reader into given instance
public override void uyzam(System.Xml.XmlReader reader, iivwk target) {if (qqgqu(reader)) {uzcoh(reader);}
do {
if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
switch(reader.LocalName) {
// An empty element such as <BaseShape/> leaves iogdt untouched. Otherwise Read moves onto the
// child node, and its Value is passed to embmq.cixtx.
case "BaseShape":
if (!reader.IsEmptyElement) {reader.Read();
string value = reader.Value;
target.iogdt = embmq.cixtx(value);}
break;
// Each boolean option is paired with a flag that is set only after Convert.ToBoolean returns.
// "true" or "False" parse, but "1" throws FormatException and leaves the flag false.
case "IncludeMimeContent":
if (!reader.IsEmptyElement) {reader.Read();
string value = reader.Value;
target.jjbje = System.Convert.ToBoolean(value);
target.nqwpj = true;}
break;
case "BodyType":
// bmvky.lcphz converts the text and qojfs takes the result; the paired lqzjx flag records that
// BodyType was present.
if (!reader.IsEmptyElement) {reader.Read();
string value = reader.Value;
target.qojfs = bmvky.lcphz(value);
target.lqzjx = true;}
break;
case "UniqueBodyType":
// Same conversion as BodyType, but stored in pgrlk with rpmoo as its flag.
if (!reader.IsEmptyElement) {reader.Read();
string value = reader.Value;
target.pgrlk = bmvky.lcphz(value);
target.rpmoo = true;}
break;
case "NormalizedBodyType":
// Same conversion again, into wjdzv with riggk as its flag.
if (!reader.IsEmptyElement) {reader.Read();
string value = reader.Value;
target.wjdzv = bmvky.lcphz(value);
target.riggk = true;}
break;
case "FilterHtmlContent":
if (!reader.IsEmptyElement) {reader.Read();
string value = reader.Value;
target.ukryj = System.Convert.ToBoolean(value);
target.uwblk = true;}
break;
case "ConvertHtmlCodePageToUTF8":
if (!reader.IsEmptyElement) {reader.Read();
string value = reader.Value;
target.qyfaa = System.Convert.ToBoolean(value);
target.ogeox = true;}
break;
case "InlineImageUrlTemplate":
// Unlike its neighbours, this string is stored as read, with no conversion and no presence flag.
if (!reader.IsEmptyElement) {reader.Read();
string value = reader.Value;
target.adojm = value;}
break;
case "BlockExternalImages":
if (!reader.IsEmptyElement) {reader.Read();
string value = reader.Value;
target.tqhje = System.Convert.ToBoolean(value);
target.xewhy = true;}
break;
case "AddBlankTargetToLinks":
if (!reader.IsEmptyElement) {reader.Read();
string value = reader.Value;
target.lvjlv = System.Convert.ToBoolean(value);
target.hqhey = true;}
break;
case "MaximumBodySize":
// Convert.ToInt32 accepts "1024", but "2147483648" throws OverflowException and "abc" throws
// FormatException. In either failure zjsmz stays unset.
if (!reader.IsEmptyElement) {reader.Read();
string value = reader.Value;
target.nlybw = System.Convert.ToInt32(value);
target.zjsmz = true;}
break;
case "AdditionalProperties":
// A scoped reader limits the walk below to the children of AdditionalProperties. The List is built
// anew each time, so a second AdditionalProperties element replaces the first.
System.Xml.XmlReader subtree = reader.ReadSubtree();
System.Collections.Generic.List<yqtjs> properties = new System.Collections.Generic.List<yqtjs>();
// stmtu advances the scoped reader, and uzcoh(subtree) runs after every node, whether or not it
// matched.
while (stmtu(subtree)) {
if (reader.NodeType == System.Xml.XmlNodeType.Element) {
switch(subtree.LocalName) {
// The three URI kinds are read by their own readers and appended in document order. For example,
// FieldURI, ExtendedFieldURI, FieldURI gives a three-element list in that order.
case "ExtendedFieldURI":
extendedFieldReader = tvqub.rzlps("ExtendedFieldURI");
properties.Add(extendedFieldReader.vccpr(subtree.ReadSubtree()));
uugem(reader, "ExtendedFieldURI");
break;
case "FieldURI":
fieldReader = dbhcc.sqdbo("FieldURI");
properties.Add(fieldReader.vccpr(subtree.ReadSubtree()));
uugem(reader, "FieldURI");
break;
case "IndexedFieldURI":
indexedFieldReader = xpeuc.khidr("IndexedFieldURI");
properties.Add(indexedFieldReader.vccpr(subtree.ReadSubtree()));
uugem(reader, "IndexedFieldURI");
break;
}
}uzcoh(subtree);
}
// An AdditionalProperties element with no recognised children still stores an empty array rather
// than null.
target.aunxc = properties.ToArray();
break;
}
}if (ibdvv) {uzcoh(reader);}
} while (ovvrv(reader));
}
}

/// <summary><para>
/// FolderChange schema reader.
/// </para></summary>
internal class eftwo : loqhh<tuqcz>
{
/// <summary>
/// These field readers are the delete, append and set readers defined above, together with the two
/// folder-id readers.
/// </summary>
private nnaxe folderIdReader;
private gwdzf distinguishedFolderIdReader;
private nujhl deleteFieldReader;
private hmjdy appendFieldReader;
private oytix setFieldReader;
public static eftwo ualzh(string elementName) {eftwo instance = nddso.peips<eftwo>(elementName);if (instance == null) {instance = new eftwo(elementName);nddso.qovip(instance);}return instance;}
/// <summary>
/// No base reader is created, so names other than FolderId, DistinguishedFolderId and Updates do
/// nothing.
/// </summary>
public eftwo(string elementName) : base(elementName) {}
/// Reads all nodes from given reader into given instance
public override void uyzam(System.Xml.XmlReader reader, tuqcz target) {if (qqgqu(reader)) {uzcoh(reader);}
do {
if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
switch(reader.LocalName) {
case "FolderId":
// FolderId and DistinguishedFolderId both write pjqlx; if both appear, whichever comes later is
// kept.
folderIdReader = nnaxe.qzfuq("FolderId");
target.pjqlx = folderIdReader.vccpr(reader.ReadSubtree());
uugem(reader, "FolderId");
break;
case "DistinguishedFolderId":
distinguishedFolderIdReader = gwdzf.jicyp("DistinguishedFolderId");
target.pjqlx = distinguishedFolderIdReader.vccpr(reader.ReadSubtree());
uugem(reader, "DistinguishedFolderId");
break;
case "Updates":
// Each Updates element starts a fresh list, and it is walked through a scoped reader the same way
// as AdditionalProperties.
System.Xml.XmlReader subtree = reader.ReadSubtree();
System.Collections.Generic.List<rwnzz> changes = new System.Collections.Generic.List<rwnzz>();
while (stmtu(subtree)) {
if (reader.NodeType == System.Xml.XmlNodeType.Element) {
switch(subtree.LocalName) {
case "DeleteFolderField":
// Each change kind goes to the reader class registered for it, and the results keep their document
// order in the list. For example, Set, Delete gives [Set result, Delete result].
deleteFieldReader = nujhl.dsjxl("DeleteFolderField");
changes.Add(deleteFieldReader.vccpr(subtree.ReadSubtree()));
uugem(reader, "DeleteFolderField");
break;
case "AppendToFolderField":
appendFieldReader = hmjdy.gajqv("AppendToFolderField");
changes.Add(appendFieldReader.vccpr(subtree.ReadSubtree()));
uugem(reader, "AppendToFolderField");
break;
case "SetFolderField":
setFieldReader = oytix.notpr("SetFolderField");
changes.Add(setFieldReader.vccpr(subtree.ReadSubtree()));
uugem(reader, "SetFolderField");
break;
}
}uzcoh(subtree);
}
// Replaces any earlier mioba; an Updates element with no recognised children yields an empty
// array.
target.mioba = changes.ToArray();
break;
}
}if (ibdvv) {uzcoh(reader);}
} while (ovvrv(reader));
}
}

/// <summary><para>
/// Paging schema reader for MaxEntriesReturned.
/// </para></summary>
internal class meqbd : hzbur
{
/// <summary>
/// Inherits hzbur rather than loqhh, so it has no uyzam override. The paging readers below call its
/// iaeiy from their default branches.
/// </summary>
public static meqbd jdlrn(string elementName) {meqbd instance = nddso.peips<meqbd>(elementName);if (instance == null) {instance = new meqbd(elementName);nddso.qovip(instance);}return instance;}
public meqbd(string elementName) : base(elementName) {}
/// <summary>
/// Reads all nodes from given reader into given instance
/// </summary>
public void iaeiy(System.Xml.XmlReader reader, otcre target) {if (qqgqu(reader)) {uzcoh(reader);}
// Walks nodes with the same loop as the other readers, but matches only one name.
do {
if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
string name = reader.LocalName;
switch(name) {
case "MaxEntriesReturned":
// The integer is read with ReadContentAsInt, and jkrdc is set only after that call returns, so a
// failed read leaves it false.
target.zdufw = reader.ReadContentAsInt();
target.jkrdc = true;
break;
}
}if (ibdvv) {uzcoh(reader);}
} while (ovvrv(reader));
}
}

/// <summary><para>
/// Paging schema reader for InitialName and FinalName.
/// </para></summary>
internal class bgfng : loqhh<tglgx>
{
/// <summary>
/// Shared MaxEntriesReturned reader, obtained in the constructor with a null name. Because its
/// target is passed in, tglgx must be usable where iaeiy expects otcre.
/// </summary>
private meqbd pagingReader;
public static bgfng gwwwt(string elementName) {bgfng instance = nddso.peips<bgfng>(elementName);if (instance == null) {instance = new bgfng(elementName);nddso.qovip(instance);}return instance;}
public bgfng(string elementName) : base(elementName) {
pagingReader = meqbd.jdlrn(null);}
/// Reads all nodes from given reader into given instance
public override void uyzam(System.Xml.XmlReader reader, tglgx target) {if (qqgqu(reader)) {uzcoh(reader);}
do {
if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
switch(reader.LocalName) {
// InitialName and FinalName are read as plain strings with no presence flag; a repeated element
// overwrites the earlier value.
case "InitialName":
target.enoid = reader.ReadContentAsString();
break;
case "FinalName":
target.cjovv = reader.ReadContentAsString();
break;
// Any other name, MaxEntriesReturned included, is passed to the meqbd reader with this target.
default:
pagingReader.iaeiy(reader, target);
break;
}
}if (ibdvv) {uzcoh(reader);}
} while (ovvrv(reader));
}
}

/// <summary><para>
/// Paging schema reader for StartDate and EndDate.
/// </para></summary>
internal class jrsfi : loqhh<gvoua>
{
/// <summary>
/// Same delegation as in bgfng, with gvoua as the target passed to iaeiy.
/// </summary>
private meqbd pagingReader;
public static jrsfi qsjlp(string elementName) {jrsfi instance = nddso.peips<jrsfi>(elementName);if (instance == null) {instance = new jrsfi(elementName);nddso.qovip(instance);}return instance;}
public jrsfi(string elementName) : base(elementName) {
pagingReader = meqbd.jdlrn(null);}
/// Reads all nodes from given reader into given instance
public override void uyzam(System.Xml.XmlReader reader, gvoua target) {if (qqgqu(reader)) {uzcoh(reader);}
do {
if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
switch(reader.LocalName) {
case "StartDate":
// Both dates are parsed by ReadContentAsDateTime with no presence flag, so a target without them
// keeps the default.
target.koidr = reader.ReadContentAsDateTime();
break;
case "EndDate":
target.lemec = reader.ReadContentAsDateTime();
break;
default:
pagingReader.iaeiy(reader, target);
break;
}
}if (ibdvv) {uzcoh(reader);}
} while (ovvrv(reader));
}
}

/// <summary><para>
/// Paging schema reader for Condition and BasePoint.
/// </para></summary>
internal class pvxxz : loqhh<ktunq>
{
/// <summary>
/// conditionReader is refetched from qoozu each time a Condition element is read.
/// </summary>
private meqbd pagingReader;
private qoozu conditionReader;
public static pvxxz snhqg(string elementName) {pvxxz instance = nddso.peips<pvxxz>(elementName);if (instance == null) {instance = new pvxxz(elementName);nddso.qovip(instance);}return instance;}
public pvxxz(string elementName) : base(elementName) {
pagingReader = meqbd.jdlrn(null);}
/// Reads all nodes from given reader into given instance
public override void uyzam(System.Xml.XmlReader reader, ktunq target) {if (qqgqu(reader)) {uzcoh(reader);}
do {
if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
switch(reader.LocalName) {
case "Condition":
conditionReader = qoozu.kcirc("Condition");
// The Condition subtree is read by its own reader, and uugem then runs with the name "Condition".
target.ucwyi = conditionReader.vccpr(reader.ReadSubtree());
uugem(reader, "Condition");
break;
case "BasePoint":
// BasePoint text is read as a string and converted by vqumr.piwhw; hndlb converts it the same way.
string value = reader.ReadContentAsString();
target.bgzcn = vqumr.piwhw(value);
break;
default:
pagingReader.iaeiy(reader, target);
break;
}
}if (ibdvv) {uzcoh(reader);}
} while (ovvrv(reader));
}
}

/// <summary><para>
/// Paging schema reader for Numerator and Denominator.
/// </para></summary>
internal class uvmng : loqhh<fmlzo>
{
/// <summary>
/// Paging reader for fmlzo targets, sharing MaxEntriesReturned handling through meqbd.
/// </summary>
private meqbd pagingReader;
public static uvmng addkc(string elementName) {uvmng instance = nddso.peips<uvmng>(elementName);if (instance == null) {instance = new uvmng(elementName);nddso.qovip(instance);}return instance;}
public uvmng(string elementName) : base(elementName) {
pagingReader = meqbd.jdlrn(null);}
/// Reads all nodes from given reader into given instance
public override void uyzam(System.Xml.XmlReader reader, fmlzo target) {if (qqgqu(reader)) {uzcoh(reader);}
do {
if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
switch(reader.LocalName) {
case "Numerator":
// Numerator and Denominator are separate ints with no flags. Nothing here relates one to the
// other, so a Denominator of 0 is stored as read.
target.beirh = reader.ReadContentAsInt();
break;
case "Denominator":
target.rukuz = reader.ReadContentAsInt();
break;
default:
pagingReader.iaeiy(reader, target);
break;
}
}if (ibdvv) {uzcoh(reader);}
} while (ovvrv(reader));
}
}

/// <summary><para>
/// Paging schema reader for Offset and BasePoint.
/// </para></summary>
internal class hndlb : loqhh<qfdqm>
{
/// <summary>
/// Paging reader for qfdqm targets; MaxEntriesReturned again goes through the shared meqbd reader.
/// </summary>
private meqbd pagingReader;
public static hndlb difnm(string elementName) {hndlb instance = nddso.peips<hndlb>(elementName);if (instance == null) {instance = new hndlb(elementName);nddso.qovip(instance);}return instance;}
public hndlb(string elementName) : base(elementName) {
pagingReader = meqbd.jdlrn(null);}
/// Reads all nodes from given reader into given instance
public override void uyzam(System.Xml.XmlReader reader, qfdqm target) {if (qqgqu(reader)) {uzcoh(reader);}
do {
if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
switch(reader.LocalName) {
case "Offset":
// Offset is stored as an int, while BasePoint gets the same vqumr.piwhw conversion as in pvxxz.
target.yciks = reader.ReadContentAsInt();
break;
case "BasePoint":
string value = reader.ReadContentAsString();
target.vncsb = vqumr.piwhw(value);
break;
default:
pagingReader.iaeiy(reader, target);
break;
}
}if (ibdvv) {uzcoh(reader);}
} while (ovvrv(reader));
}
}

/// <summary>
/// Reads igpbr targets. Unknown names are ignored because there is no base or default branch.
/// </summary>
internal class suqwo : loqhh<igpbr>
{
private nnaxe parentFolderIdReader;
private eeeik itemIdReader;
public static suqwo vxjdv(string elementName) {suqwo instance = nddso.peips<suqwo>(elementName);if (instance == null) {instance = new suqwo(elementName);nddso.qovip(instance);}return instance;}
public suqwo(string elementName) : base(elementName) {}
/// Reads all nodes from given reader into given instance
public override void uyzam(System.Xml.XmlReader reader, igpbr target) {if (qqgqu(reader)) {uzcoh(reader);}
do {
if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
switch(reader.LocalName) {
case "ParentFolderId":
// The ParentFolderId element is read with the nnaxe reader, the same one eftwo uses for FolderId.
parentFolderIdReader = nnaxe.qzfuq("ParentFolderId");
target.wdzuv = parentFolderIdReader.vccpr(reader.ReadSubtree());
uugem(reader, "ParentFolderId");
break;
case "ItemId":
itemIdReader = eeeik.vkrdm("ItemId");
target.fhhuv = itemIdReader.vccpr(reader.ReadSubtree());
uugem(reader, "ItemId");
break;
case "Data":
// An empty Data element leaves bjque unchanged. Otherwise the child's text is Base64-decoded, so a
// 4-character string yields 3 bytes, and invalid text throws FormatException.
if (!reader.IsEmptyElement) {reader.Read();
string value = reader.Value;
target.bjque = System.Convert.FromBase64String(value);}
break;
case "CreateAction":
// The text is converted by ozpgh.qhtnj before being stored, and no flag records its presence.
string action = reader.ReadContentAsString();
target.xnwhm = ozpgh.qhtnj(action);
break;
case "IsAssociated":
// IsAssociated is the only field here with a presence flag, set after the boolean read returns.
target.yrcoc = reader.ReadContentAsBoolean();
target.sxgxq = true;
break;
}
}if (ibdvv) {uzcoh(reader);}
} while (ovvrv(reader));
}
}

/// <summary><para>
/// Response shape schema reader.
/// </para></summary>
internal class gqjdg : loqhh<vgjnl>
{
/// <summary>
/// Holds the same URI readers as lpkcn, fetched per child of AdditionalProperties.
/// </summary>
private xpeuc indexedFieldReader;
private kuuin pathReader;
private tvqub extendedFieldReader;
private dbhcc fieldReader;
public static gqjdg lasvo(string elementName) {gqjdg instance = nddso.peips<gqjdg>(elementName);if (instance == null) {instance = new gqjdg(elementName);nddso.qovip(instance);}return instance;}
/// <summary>
/// No base reader; only BaseShape and AdditionalProperties are handled, and all other names are
/// skipped.
/// </summary>
public gqjdg(string elementName) : base(elementName) {}
/// Reads all nodes from given reader into given instance
public override void uyzam(System.Xml.XmlReader reader, vgjnl target) {if (qqgqu(reader)) {uzcoh(reader);}
do {
if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
switch(reader.LocalName) {
case "BaseShape":
// Reads BaseShape the same way as lpkcn, but stores it in zzrfh, and an empty element leaves it
// unchanged.
if (!reader.IsEmptyElement) {reader.Read();
string value = reader.Value;
target.zzrfh = embmq.cixtx(value);}
break;
case "AdditionalProperties":
// Same collection pattern as in lpkcn: a fresh list per AdditionalProperties element, filled in
// document order.
System.Xml.XmlReader subtree = reader.ReadSubtree();
System.Collections.Generic.List<yqtjs> properties = new System.Collections.Generic.List<yqtjs>();
while (stmtu(subtree)) {
if (reader.NodeType == System.Xml.XmlNodeType.Element) {
switch(subtree.LocalName) {
// The case order differs from lpkcn, but the list order follows the document, not the switch.
case "IndexedFieldURI":
indexedFieldReader = xpeuc.khidr("IndexedFieldURI");
properties.Add(indexedFieldReader.vccpr(subtree.ReadSubtree()));
uugem(reader, "IndexedFieldURI");
break;
case "ExtendedFieldURI":
extendedFieldReader = tvqub.rzlps("ExtendedFieldURI");
properties.Add(extendedFieldReader.vccpr(subtree.ReadSubtree()));
uugem(reader, "ExtendedFieldURI");
break;
case "FieldURI":
fieldReader = dbhcc.sqdbo("FieldURI");
properties.Add(fieldReader.vccpr(subtree.ReadSubtree()));
uugem(reader, "FieldURI");
break;
}
}uzcoh(subtree);
}
// Always an array, empty when no recognised URI children are found.
target.dxvyo = properties.ToArray();
break;
}
}if (ibdvv) {uzcoh(reader);}
} while (ovvrv(reader));
}
}

/// <summary>
/// Like meqbd, derives from hzbur and exposes its own method instead of overriding uyzam.
/// </summary>
internal class udmmu : hzbur
{
public static udmmu nxekt(string elementName) {udmmu instance = nddso.peips<udmmu>(elementName);if (instance == null) {instance = new udmmu(elementName);nddso.qovip(instance);}return instance;}
public udmmu(string elementName) : base(elementName) {}
/// <summary>
/// Reads all nodes from given reader into given instance
/// </summary>
public void dlrkl(System.Xml.XmlReader reader, lhfrp target) {if (qqgqu(reader)) {uzcoh(reader);}
// Only steps through the nodes using the shared qqgqu, ibdvv, uzcoh and ovvrv calls; no node name
// is checked and target is not written.
do {if (ibdvv) {uzcoh(reader);}
} while (ovvrv(reader));
}
}
} // namespace;
