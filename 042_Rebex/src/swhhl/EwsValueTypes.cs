/*
 * Reads XML request bodies into value objects: each class here overrides hvknw to walk an
 * XmlReader over one element, match child elements and attributes by local name, and store what it
 * reads in fields of the value passed in. Simple children are copied as text or converted through
 * a helper. Complex children go to a nested serializer that a factory returns for the element
 * name. List containers are read through a ReadSubtree reader into a List and then stored as an
 * array. Names a class does not handle go to a ckoll serializer made in the constructor, which
 * gets the same value object, and each class has a static accessor that reuses an instance found
 * through sjlds under the given name or creates and registers one.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace swhhl
{
/// <speakable>GetMailTipsType</speakable>
internal class xzrcp : jfyfr<mpicy>
{

/// <summary>
/// Built once in the constructor. The default branch of hvknw forwards every unmatched node to it
/// with the same value instance, so whatever it reads lands on that object.
/// </summary>
ckoll baseSerializer;
/// <summary>
/// Reassigned from ayarz.fcakq with the element name on every SendingAs or Mailbox match; it only
/// carries the serializer from the factory call to qhyjz.
/// </summary>
ayarz emailAddressSerializer;

/// <summary>
/// Returns the instance sjlds.unyqj finds for name. Only when that is null is a new one built and
/// passed to sjlds.qodtg, and whichever instance results is returned.
/// </summary>
public static xzrcp njzpz(string name)
{
xzrcp instance = sjlds.unyqj<xzrcp>(name);
  if (instance == null)
  {
    instance = new xzrcp(name);
    sjlds.qodtg(instance);
  }
  return instance;
}

public xzrcp(string name)
: base(name)
{
// ckoll.sanzn is called with null here, as in every class of this file.
baseSerializer = ckoll.sanzn(null);
}

/// <summary>
/// qrglm decides whether ovlpi runs before the loop, and the do-while then runs its body at least
/// once, so the node the reader stands on after that step is always examined.
/// </summary>
public override void hvknw(XmlReader reader, mpicy value)
{
if (qrglm(reader))
  ovlpi(reader);
do
{
// Only element and attribute nodes are dispatched; other node kinds fall straight through to the
// iamty and zrglh steps.
if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
  switch (reader.LocalName)
  {
    case "SendingAs":
    emailAddressSerializer = ayarz.fcakq("SendingAs");
    // The nested serializer reads from a ReadSubtree reader scoped to SendingAs, and hucxs is then
    // called on the outer reader with the same name.
    value.ygsln = emailAddressSerializer.qhyjz(reader.ReadSubtree());
    hucxs(reader, "SendingAs");
    break;

    // Each Mailbox child becomes one entry in document order, and other children are stepped past
    // by ovlpi. A Recipients element with no Mailbox child still sets xjznm, to a zero-length
    // array rather than null.
    case "Recipients":
    var subtree = reader.ReadSubtree();
    var recipients = new List<bwshz>();
    while (jvhgz(subtree))
    {
      if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Mailbox")
      {
        // A new factory lookup is made for every Mailbox, so three Mailbox children mean three
        // ayarz.fcakq calls.
        emailAddressSerializer = ayarz.fcakq("Mailbox");
        recipients.Add(emailAddressSerializer.qhyjz(subtree.ReadSubtree()));
        hucxs(reader, "Mailbox");
      }
      ovlpi(subtree);
    }
    value.xjznm = recipients.ToArray();
    break;

    // An empty MailTipsRequested element leaves yrqff as it was. Otherwise reader.Read moves to
    // the node after the start tag, and that node's Value (the text, for simple content) goes
    // through cjusf.sijow.
    case "MailTipsRequested":
    if (!reader.IsEmptyElement)
    {
      reader.Read();
      var text = reader.Value;
value.yrqff = cjusf.sijow(text);
    }
    break;

    default:
    // Unmatched names, including any attribute not listed above, are handled by baseSerializer
    // with the same value.
    baseSerializer.scxss(reader, value);
    break;
  }
// When iamty is true, ovlpi runs once more before zrglh decides whether the loop continues.
if (iamty)
  ovlpi(reader);
} while (zrglh(reader));
}


} // xzrcp

} // swhhl
namespace swhhl
{

/// <summary>
/// Reads one named child, MailboxSmtpAddress, as plain text into wpqtp; every other element or
/// attribute goes to baseSerializer.
/// </summary>
internal class iktnk : jfyfr<zlnxy>
{

ckoll baseSerializer;

public static iktnk vpehs(string name)
{
iktnk instance = sjlds.unyqj<iktnk>(name);
  if (instance == null)
  {
    instance = new iktnk(name);
    sjlds.qodtg(instance);
  }
  return instance;
}

public iktnk(string name)
: base(name)
{
baseSerializer = ckoll.sanzn(null);
}

public override void hvknw(XmlReader reader, zlnxy value)
{
if (qrglm(reader))
  ovlpi(reader);
do
{
if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
  if (reader.LocalName == "MailboxSmtpAddress")
  {
    // For an empty MailboxSmtpAddress element nothing is assigned, so wpqtp keeps its earlier
    // value; non-empty content is stored without conversion.
    if (!reader.IsEmptyElement)
    {
      reader.Read();
      var text = reader.Value;
value.wpqtp = text;
    }
  }
  else
    baseSerializer.scxss(reader, value);
if (iamty)
  ovlpi(reader);
} while (zrglh(reader));
}


} // iktnk

} // swhhl
namespace swhhl
{

/// <speakable>ResolveNamesType</speakable>
internal class xdmlz : jfyfr<dhgma>
{

ckoll baseSerializer;
/// <summary>
/// Used only for DistinguishedFolderId children of ParentFolderIds; folderIdSerializer serves
/// FolderId children the same way.
/// </summary>
qbnvw distinguishedFolderIdSerializer;
svqys folderIdSerializer;

public static xdmlz bbpyp(string name)
{
xdmlz instance = sjlds.unyqj<xdmlz>(name);
  if (instance == null)
  {
    instance = new xdmlz(name);
    sjlds.qodtg(instance);
  }
  return instance;
}

public xdmlz(string name)
: base(name)
{
baseSerializer = ckoll.sanzn(null);
}

public override void hvknw(XmlReader reader, dhgma value)
{
if (qrglm(reader))
  ovlpi(reader);
do
{
if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
  switch (reader.LocalName)
  {
    // Both folder id kinds are cast to odvvj and go into one list in document order.
    // DistinguishedFolderId followed by FolderId yields a two-entry array with the distinguished
    // id first, and children with any other name add nothing.
    case "ParentFolderIds":
    var subtree = reader.ReadSubtree();
    var folderIds = new List<odvvj>();
    while (jvhgz(subtree))
    {
      if (reader.NodeType == XmlNodeType.Element)
        switch (subtree.LocalName)
        {
          case "DistinguishedFolderId":
          distinguishedFolderIdSerializer = qbnvw.nkgzj("DistinguishedFolderId");
          folderIds.Add((odvvj)distinguishedFolderIdSerializer.qhyjz(subtree.ReadSubtree()));
          hucxs(reader, "DistinguishedFolderId");
          break;

          case "FolderId":
          folderIdSerializer = svqys.fnexy("FolderId");
          folderIds.Add((odvvj)folderIdSerializer.qhyjz(subtree.ReadSubtree()));
          hucxs(reader, "FolderId");
          break;
        }
      ovlpi(subtree);
    }
    // Assigned even when the list is empty, so a ParentFolderIds element with no children gives
    // uiwvg a zero-length array.
    value.uiwvg = folderIds.ToArray();
    break;

    case "UnresolvedEntry":
    if (!reader.IsEmptyElement)
    {
      reader.Read();
      var entry = reader.Value;
value.tqcpq = entry;
    }
    break;

    case "ReturnFullContactData":
// ReadContentAsBoolean parses the current node's content by XML boolean rules, where "true" and
// "1" both give true. Content that is not a valid boolean throws.
value.yqaod = reader.ReadContentAsBoolean();
    break;

    case "SearchScope":
var searchScope = reader.ReadContentAsString();
// kqhwb.kwxnj maps the string to the field's type; unlike ContactDataShape, no companion flag is
// set here.
value.dudzf = kqhwb.kwxnj(searchScope);
    break;

    case "ContactDataShape":
var contactDataShape = reader.ReadContentAsString();
value.enoau = ncxns.xdmrs(contactDataShape);
// In this method sfzwq is raised only here, recording that enoau was read from the input.
value.sfzwq = true;
    break;

    default:
    baseSerializer.scxss(reader, value);
    break;
  }
if (iamty)
  ovlpi(reader);
} while (zrglh(reader));
}


} // xdmlz

} // swhhl
namespace swhhl
{

/// <speakable>GetClientAccessTokenType</speakable>
internal class ceicl : jfyfr<ftztd>
{

ckoll baseSerializer;
/// <summary>
/// Fetched again through fbnqy.ygscj for every TokenRequest child.
/// </summary>
fbnqy tokenRequestSerializer;

public static ceicl eupfz(string name)
{
ceicl instance = sjlds.unyqj<ceicl>(name);
  if (instance == null)
  {
    instance = new ceicl(name);
    sjlds.qodtg(instance);
  }
  return instance;
}

public ceicl(string name)
: base(name)
{
baseSerializer = ckoll.sanzn(null);
}

public override void hvknw(XmlReader reader, ftztd value)
{
if (qrglm(reader))
  ovlpi(reader);
do
{
if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
  if (reader.LocalName == "TokenRequests")
  {
    // TokenRequests is the only name matched directly. Its TokenRequest children are parsed one by
    // one into pduwf in document order, and a container without them gives an empty array.
    var subtree = reader.ReadSubtree();
    var tokenRequests = new List<jkjia>();
    while (jvhgz(subtree))
    {
      if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "TokenRequest")
      {
        tokenRequestSerializer = fbnqy.ygscj("TokenRequest");
        tokenRequests.Add(tokenRequestSerializer.qhyjz(subtree.ReadSubtree()));
        hucxs(reader, "TokenRequest");
      }
      ovlpi(subtree);
    }
    value.pduwf = tokenRequests.ToArray();
  }
  else
    baseSerializer.scxss(reader, value);
if (iamty)
  ovlpi(reader);
} while (zrglh(reader));
}


} // ceicl

} // swhhl
namespace swhhl
{

/// <speakable>GetAttachmentType</speakable>
internal class ysftf : jfyfr<gjdoe>
{

ckoll baseSerializer;
/// <summary>
/// Reads the single AttachmentShape child into mfrio; attachmentIdSerializer handles the entries of
/// AttachmentIds.
/// </summary>
neeyh attachmentShapeSerializer;
lumcr attachmentIdSerializer;

public static ysftf lspse(string name)
{
ysftf instance = sjlds.unyqj<ysftf>(name);
  if (instance == null)
  {
    instance = new ysftf(name);
    sjlds.qodtg(instance);
  }
  return instance;
}

public ysftf(string name)
: base(name)
{
baseSerializer = ckoll.sanzn(null);
}

public override void hvknw(XmlReader reader, gjdoe value)
{
if (qrglm(reader))
  ovlpi(reader);
do
{
if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
  switch (reader.LocalName)
  {
    case "AttachmentShape":
    attachmentShapeSerializer = neeyh.riqyq("AttachmentShape");
    // If AttachmentShape occurs twice, the second read overwrites mfrio.
    value.mfrio = attachmentShapeSerializer.qhyjz(reader.ReadSubtree());
    hucxs(reader, "AttachmentShape");
    break;

    case "AttachmentIds":
    // jeukv is replaced, not appended to, each time an AttachmentIds element is read, so two
    // containers with two ids each leave only the second pair.
    var subtree = reader.ReadSubtree();
    var attachmentIds = new List<wnszf>();
    while (jvhgz(subtree))
    {
      if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "AttachmentId")
      {
        attachmentIdSerializer = lumcr.abgbz("AttachmentId");
        attachmentIds.Add(attachmentIdSerializer.qhyjz(subtree.ReadSubtree()));
        hucxs(reader, "AttachmentId");
      }
      ovlpi(subtree);
    }
    value.jeukv = attachmentIds.ToArray();
    break;

    default:
    baseSerializer.scxss(reader, value);
    break;
  }
if (iamty)
  ovlpi(reader);
} while (zrglh(reader));
}


} // ysftf

} // swhhl
namespace swhhl
{

/// <speakable>DeleteAttachmentType</speakable>
internal class dueur : jfyfr<pvxrw>
{

ckoll baseSerializer;
/// <summary>
/// Obtained through lumcr.abgbz for each child; it is the same serializer type ysftf uses for
/// attachment ids.
/// </summary>
lumcr attachmentIdSerializer;

public static dueur mjisq(string name)
{
dueur instance = sjlds.unyqj<dueur>(name);
  if (instance == null)
  {
    instance = new dueur(name);
    sjlds.qodtg(instance);
  }
  return instance;
}

public dueur(string name)
: base(name)
{
baseSerializer = ckoll.sanzn(null);
}

public override void hvknw(XmlReader reader, pvxrw value)
{
if (qrglm(reader))
  ovlpi(reader);
do
{
if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
  if (reader.LocalName == "AttachmentIds")
  {
    // AttachmentId children are collected into pxfnc. Other names inside the container are stepped
    // past by ovlpi without being recorded.
    var subtree = reader.ReadSubtree();
    var attachmentIds = new List<wnszf>();
    while (jvhgz(subtree))
    {
      if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "AttachmentId")
      {
        attachmentIdSerializer = lumcr.abgbz("AttachmentId");
        attachmentIds.Add(attachmentIdSerializer.qhyjz(subtree.ReadSubtree()));
        hucxs(reader, "AttachmentId");
      }
      ovlpi(subtree);
    }
    value.pxfnc = attachmentIds.ToArray();
  }
  else
    baseSerializer.scxss(reader, value);
if (iamty)
  ovlpi(reader);
} while (zrglh(reader));
}


} // dueur

} // swhhl
namespace swhhl
{

/// <speakable>CreateAttachmentType</speakable>
internal class ovcay : jfyfr<yynuq>
{

ckoll baseSerializer;
kgwmh itemIdSerializer;
movic fileAttachmentSerializer;
/// <summary>
/// fileAttachmentSerializer and itemAttachmentSerializer both feed one sadpg list, chosen by the
/// child's local name.
/// </summary>
rqorf itemAttachmentSerializer;

public static ovcay rogul(string name)
{
ovcay instance = sjlds.unyqj<ovcay>(name);
  if (instance == null)
  {
    instance = new ovcay(name);
    sjlds.qodtg(instance);
  }
  return instance;
}

public ovcay(string name)
: base(name)
{
baseSerializer = ckoll.sanzn(null);
}

public override void hvknw(XmlReader reader, yynuq value)
{
if (qrglm(reader))
  ovlpi(reader);
do
{
if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
  switch (reader.LocalName)
  {
    case "ParentItemId":
    itemIdSerializer = kgwmh.trghn("ParentItemId");
    value.evxfw = itemIdSerializer.qhyjz(reader.ReadSubtree());
    hucxs(reader, "ParentItemId");
    break;

    // FileAttachment and ItemAttachment children keep their document order in one sadpg array, so
    // File, Item, File gives three entries in that order. Other names are dropped.
    case "Attachments":
    var subtree = reader.ReadSubtree();
    var attachments = new List<sadpg>();
    while (jvhgz(subtree))
    {
      if (reader.NodeType == XmlNodeType.Element)
        switch (subtree.LocalName)
        {
          case "FileAttachment":
          fileAttachmentSerializer = movic.weqoj("FileAttachment");
          // The cast to sadpg lets file and item attachments share the same array.
          attachments.Add((sadpg)fileAttachmentSerializer.qhyjz(subtree.ReadSubtree()));
          hucxs(reader, "FileAttachment");
          break;

          case "ItemAttachment":
          itemAttachmentSerializer = rqorf.srehx("ItemAttachment");
          attachments.Add((sadpg)itemAttachmentSerializer.qhyjz(subtree.ReadSubtree()));
          hucxs(reader, "ItemAttachment");
          break;
        }
      ovlpi(subtree);
    }
    value.vwurg = attachments.ToArray();
    break;

    default:
    baseSerializer.scxss(reader, value);
    break;
  }
if (iamty)
  ovlpi(reader);
} while (zrglh(reader));
}


} // ovcay

} // swhhl
namespace swhhl
{

/// <summary>
/// Reads a Properties list of String children and an Identity text value into yvrcl; all other
/// names go to baseSerializer.
/// </summary>
internal class yckqk : jfyfr<yvrcl>
{

ckoll baseSerializer;

public static yckqk lriyw(string name)
{
yckqk instance = sjlds.unyqj<yckqk>(name);
  if (instance == null)
  {
    instance = new yckqk(name);
    sjlds.qodtg(instance);
  }
  return instance;
}

public yckqk(string name)
: base(name)
{
baseSerializer = ckoll.sanzn(null);
}

public override void hvknw(XmlReader reader, yvrcl value)
{
if (qrglm(reader))
  ovlpi(reader);
do
{
if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
  switch (reader.LocalName)
  {
    case "Properties":
    var subtree = reader.ReadSubtree();
    var properties = new List<string>();
    while (jvhgz(subtree))
    {
      // Each matching String adds the Value of the node right after its start tag, in document
      // order; other children add nothing.
      if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "String")
      {
        subtree.Read();
        var property = subtree.Value;
properties.Add(property);
      }
      ovlpi(subtree);
    }
    value.feqxj = properties.ToArray();
    break;

    case "Identity":
    // An empty Identity element leaves uskvz unchanged.
    if (!reader.IsEmptyElement)
    {
      reader.Read();
      var text = reader.Value;
value.uskvz = text;
    }
    break;

    default:
    baseSerializer.scxss(reader, value);
    break;
  }
if (iamty)
  ovlpi(reader);
} while (zrglh(reader));
}


} // yckqk

} // swhhl
namespace swhhl
{

/// <summary>
/// Reads only ExternalDirectoryObjectId, as raw text into fbobj, and passes other names to
/// baseSerializer.
/// </summary>
internal class wrdxf : jfyfr<iytvl>
{

ckoll baseSerializer;

public static wrdxf qktia(string name)
{
wrdxf instance = sjlds.unyqj<wrdxf>(name);
  if (instance == null)
  {
    instance = new wrdxf(name);
    sjlds.qodtg(instance);
  }
  return instance;
}

public wrdxf(string name)
: base(name)
{
baseSerializer = ckoll.sanzn(null);
}

public override void hvknw(XmlReader reader, iytvl value)
{
if (qrglm(reader))
  ovlpi(reader);
do
{
if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
  if (reader.LocalName == "ExternalDirectoryObjectId")
  {
    // Follows the same empty-element rule as the other text fields: an empty
    // ExternalDirectoryObjectId element assigns nothing.
    if (!reader.IsEmptyElement)
    {
      reader.Read();
      var text = reader.Value;
value.fbobj = text;
    }
  }
  else
    baseSerializer.scxss(reader, value);
if (iamty)
  ovlpi(reader);
} while (zrglh(reader));
}


} // wrdxf

} // swhhl
namespace swhhl
{

/// <summary>
/// Fills dlcho from an Association child and atnzc from a Master child, each through its own nested
/// serializer, with no list handling.
/// </summary>
internal class bordm : jfyfr<xrpha>
{

ckoll baseSerializer;
mzugm associationSerializer;
zfjuk masterSerializer;

public static bordm huipy(string name)
{
bordm instance = sjlds.unyqj<bordm>(name);
  if (instance == null)
  {
    instance = new bordm(name);
    sjlds.qodtg(instance);
  }
  return instance;
}

public bordm(string name)
: base(name)
{
baseSerializer = ckoll.sanzn(null);
}

public override void hvknw(XmlReader reader, xrpha value)
{
if (qrglm(reader))
  ovlpi(reader);
do
{
if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
  switch (reader.LocalName)
  {
    case "Association":
    associationSerializer = mzugm.yyvan("Association");
    // Each occurrence replaces dlcho, so the last Association in the element wins.
    value.dlcho = associationSerializer.qhyjz(reader.ReadSubtree());
    hucxs(reader, "Association");
    break;

    case "Master":
    masterSerializer = zfjuk.nvmcu("Master");
    value.atnzc = masterSerializer.qhyjz(reader.ReadSubtree());
    hucxs(reader, "Master");
    break;

    default:
    baseSerializer.scxss(reader, value);
    break;
  }
if (iamty)
  ovlpi(reader);
} while (zrglh(reader));
}


} // bordm

} // swhhl
namespace swhhl
{

/// <speakable>GetPersonaType</speakable>
internal class epnwk : jfyfr<vvjrs>
{

ckoll baseSerializer;
/// <summary>
/// kgwmh is reused here for PersonaId, created with that element name rather than the ParentItemId
/// name used in ovcay.
/// </summary>
kgwmh itemIdSerializer;
ayarz emailAddressSerializer;

public static epnwk tpofc(string name)
{
epnwk instance = sjlds.unyqj<epnwk>(name);
  if (instance == null)
  {
    instance = new epnwk(name);
    sjlds.qodtg(instance);
  }
  return instance;
}

public epnwk(string name)
: base(name)
{
baseSerializer = ckoll.sanzn(null);
}

public override void hvknw(XmlReader reader, vvjrs value)
{
if (qrglm(reader))
  ovlpi(reader);
do
{
if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
  switch (reader.LocalName)
  {
    case "PersonaId":
    itemIdSerializer = kgwmh.trghn("PersonaId");
    value.oqbhx = itemIdSerializer.qhyjz(reader.ReadSubtree());
    hucxs(reader, "PersonaId");
    break;

    case "EmailAddress":
    emailAddressSerializer = ayarz.fcakq("EmailAddress");
    // apdwf gets the ayarz result for EmailAddress; xzrcp uses the same serializer type for
    // SendingAs and Mailbox.
    value.apdwf = emailAddressSerializer.qhyjz(reader.ReadSubtree());
    hucxs(reader, "EmailAddress");
    break;

    default:
    baseSerializer.scxss(reader, value);
    break;
  }
if (iamty)
  ovlpi(reader);
} while (zrglh(reader));
}


} // epnwk

} // swhhl
namespace swhhl
{

/// <speakable>FindPeopleType</speakable>
internal class pmgcx : jfyfr<llwwc>
{

ckoll baseSerializer;
cmwmj personaShapeSerializer;
vtetq indexedPageViewSerializer;
/// <summary>
/// Shared by Restriction and AggregationRestriction. The factory is called with the matching
/// element name, and the results go to hpftg and mhwyg.
/// </summary>
pbhob restrictionSerializer;
ckxco fieldOrderSerializer;
thhvi folderIdSerializer;

public static pmgcx ylgfe(string name)
{
pmgcx instance = sjlds.unyqj<pmgcx>(name);
  if (instance == null)
  {
    instance = new pmgcx(name);
    sjlds.qodtg(instance);
  }
  return instance;
}

public pmgcx(string name)
: base(name)
{
baseSerializer = ckoll.sanzn(null);
}

public override void hvknw(XmlReader reader, llwwc value)
{
if (qrglm(reader))
  ovlpi(reader);
do
{
if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
  switch (reader.LocalName)
  {
    case "PersonaShape":
    personaShapeSerializer = cmwmj.kpziy("PersonaShape");
    value.xfyuo = personaShapeSerializer.qhyjz(reader.ReadSubtree());
    hucxs(reader, "PersonaShape");
    break;

    case "IndexedPageItemView":
    indexedPageViewSerializer = vtetq.cuvns("IndexedPageItemView");
    value.szbmr = indexedPageViewSerializer.qhyjz(reader.ReadSubtree());
    hucxs(reader, "IndexedPageItemView");
    break;

    case "Restriction":
    restrictionSerializer = pbhob.vguhv("Restriction");
    value.hpftg = restrictionSerializer.qhyjz(reader.ReadSubtree());
    hucxs(reader, "Restriction");
    break;

    case "AggregationRestriction":
    restrictionSerializer = pbhob.vguhv("AggregationRestriction");
    value.mhwyg = restrictionSerializer.qhyjz(reader.ReadSubtree());
    hucxs(reader, "AggregationRestriction");
    break;

    case "SortOrder":
    // SortOrder becomes an apjvn array in htttp, in the order the FieldOrder children appear.
    var subtree = reader.ReadSubtree();
    var fieldOrders = new List<apjvn>();
    while (jvhgz(subtree))
    {
      if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "FieldOrder")
      {
        fieldOrderSerializer = ckxco.krzww("FieldOrder");
        fieldOrders.Add(fieldOrderSerializer.qhyjz(subtree.ReadSubtree()));
        hucxs(reader, "FieldOrder");
      }
      ovlpi(subtree);
    }
    value.htttp = fieldOrders.ToArray();
    break;

    case "ParentFolderId":
    folderIdSerializer = thhvi.yoxtt("ParentFolderId");
    value.pxgqa = folderIdSerializer.qhyjz(reader.ReadSubtree());
    hucxs(reader, "ParentFolderId");
    break;

    // Here QueryString is plain text stored in xysmo, whereas qzgnh reads a QueryString element
    // through jfpnx.
    case "QueryString":
    if (!reader.IsEmptyElement)
    {
      reader.Read();
      var text = reader.Value;
value.xysmo = text;
    }
    break;

    default:
    baseSerializer.scxss(reader, value);
    break;
  }
if (iamty)
  ovlpi(reader);
} while (zrglh(reader));
}


} // pmgcx

} // swhhl
namespace swhhl
{

/// <speakable>ApplyConversationActionType</speakable>
internal class fzlvl : jfyfr<fcpvo>
{

ckoll baseSerializer;
/// <summary>
/// Fetched through rhuet.oycdi for each ConversationAction child.
/// </summary>
rhuet conversationActionSerializer;

public static fzlvl vavwy(string name)
{
fzlvl instance = sjlds.unyqj<fzlvl>(name);
  if (instance == null)
  {
    instance = new fzlvl(name);
    sjlds.qodtg(instance);
  }
  return instance;
}

public fzlvl(string name)
: base(name)
{
baseSerializer = ckoll.sanzn(null);
}

public override void hvknw(XmlReader reader, fcpvo value)
{
if (qrglm(reader))
  ovlpi(reader);
do
{
if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
  if (reader.LocalName == "ConversationActions")
  {
    // ConversationAction children are parsed into wasat in document order. An empty container
    // still replaces wasat with a zero-length array.
    var subtree = reader.ReadSubtree();
    var actions = new List<hxkrq>();
    while (jvhgz(subtree))
    {
      if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "ConversationAction")
      {
        conversationActionSerializer = rhuet.oycdi("ConversationAction");
        actions.Add(conversationActionSerializer.qhyjz(subtree.ReadSubtree()));
        hucxs(reader, "ConversationAction");
      }
      ovlpi(subtree);
    }
    value.wasat = actions.ToArray();
  }
  else
    baseSerializer.scxss(reader, value);
if (iamty)
  ovlpi(reader);
} while (zrglh(reader));
}


} // fzlvl

} // swhhl
namespace swhhl
{

/// <speakable>FindConversationType</speakable>
internal class qzgnh : jfyfr<zorqe>
{

ckoll baseSerializer;
vtetq indexedPageViewSerializer;
/// <summary>
/// Used for SeekToConditionPageItemView, whose result shares the ntcwd field with the indexed page
/// view.
/// </summary>
cynsi seekToConditionViewSerializer;
ckxco fieldOrderSerializer;
thhvi folderIdSerializer;
jfpnx queryStringSerializer;
mzpel conversationShapeSerializer;

public static qzgnh zhcce(string name)
{
qzgnh instance = sjlds.unyqj<qzgnh>(name);
  if (instance == null)
  {
    instance = new qzgnh(name);
    sjlds.qodtg(instance);
  }
  return instance;
}

public qzgnh(string name)
: base(name)
{
baseSerializer = ckoll.sanzn(null);
}

public override void hvknw(XmlReader reader, zorqe value)
{
if (qrglm(reader))
  ovlpi(reader);
do
{
if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
  switch (reader.LocalName)
  {
    // IndexedPageItemView and SeekToConditionPageItemView both store into ntcwd, so if both appear
    // the one read later wins. IndexedPageItemView followed by SeekToConditionPageItemView leaves
    // the seek-to-condition view.
    case "IndexedPageItemView":
    indexedPageViewSerializer = vtetq.cuvns("IndexedPageItemView");
    value.ntcwd = indexedPageViewSerializer.qhyjz(reader.ReadSubtree());
    hucxs(reader, "IndexedPageItemView");
    break;

    case "SeekToConditionPageItemView":
    seekToConditionViewSerializer = cynsi.mpege("SeekToConditionPageItemView");
    value.ntcwd = seekToConditionViewSerializer.qhyjz(reader.ReadSubtree());
    hucxs(reader, "SeekToConditionPageItemView");
    break;

    case "SortOrder":
    var subtree = reader.ReadSubtree();
    var fieldOrders = new List<apjvn>();
    while (jvhgz(subtree))
    {
      if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "FieldOrder")
      {
        fieldOrderSerializer = ckxco.krzww("FieldOrder");
        fieldOrders.Add(fieldOrderSerializer.qhyjz(subtree.ReadSubtree()));
        hucxs(reader, "FieldOrder");
      }
      ovlpi(subtree);
    }
    value.czwqa = fieldOrders.ToArray();
    break;

    case "ParentFolderId":
    folderIdSerializer = thhvi.yoxtt("ParentFolderId");
    value.nghzs = folderIdSerializer.qhyjz(reader.ReadSubtree());
    hucxs(reader, "ParentFolderId");
    break;

    // MailboxScope is read only from a non-empty element. For an empty one, vkrpe and its flag
    // gvvtq are both left untouched.
    case "MailboxScope":
    if (!reader.IsEmptyElement)
    {
      reader.Read();
      var mailboxScope = reader.Value;
value.vkrpe = xnoos.bcftn(mailboxScope);
value.gvvtq = true;
    }
    break;

    case "QueryString":
    queryStringSerializer = jfpnx.tnqns("QueryString");
    value.atikm = queryStringSerializer.qhyjz(reader.ReadSubtree());
    hucxs(reader, "QueryString");
    break;

    case "ConversationShape":
    conversationShapeSerializer = mzpel.hwblo("ConversationShape");
    value.mabcs = conversationShapeSerializer.qhyjz(reader.ReadSubtree());
    hucxs(reader, "ConversationShape");
    break;

    case "Traversal":
// Traversal and ViewFilter use ReadContentAsString instead of the IsEmptyElement check, and each
// sets its flag, jgzik or cqfff, whenever its case is reached.
var traversal = reader.ReadContentAsString();
value.titpt = asmfb.ywjym(traversal);
value.jgzik = true;
    break;

    case "ViewFilter":
var viewFilter = reader.ReadContentAsString();
value.dzzwc = ywcpa.rhyrp(viewFilter);
value.cqfff = true;
    break;

    default:
    baseSerializer.scxss(reader, value);
    break;
  }
if (iamty)
  ovlpi(reader);
} while (zrglh(reader));
}


} // qzgnh
} // namespace
