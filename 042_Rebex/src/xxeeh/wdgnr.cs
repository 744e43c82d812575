/*
 * Turns one XML element into a vkqrh record by walking its child nodes and acting on each local
 * name. mtkvd drives the walk. Simple text children are copied straight into string, date or
 * integer fields. Container children go to private helpers or inline loops that open a subtree,
 * parse each recognized item with a per-type reader from that type's static factory, and store the
 * results as an array. kczlb hands out instances by element name through ishkr, and the inherited
 * navigation calls (gzoxv, qrwkp, mpjoc, jkkwj, tlkha, nkzhl) must keep the order used here.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;

namespace xxeeh {
  /// <summary>
  /// The generic argument ties the overridden mtkvd to vkqrh, so every parsed value lands directly
  /// on the record passed in.
  /// </summary>
  internal class wdgnr : qcrqy<vkqrh> {
    /// <summary>
    /// Returns whatever ishkr.iscur gives for elementName. Only when that lookup yields null is a
    /// new wdgnr built for the name and passed to ishkr.tznpd before it is returned. The lookup and
    /// the registration are two separate calls with no lock between them here.
    /// </summary>
    static public wdgnr kczlb(string elementName) {
      wdgnr instance=ishkr.iscur<wdgnr>(elementName); if (instance==null) { instance=new wdgnr(elementName); ishkr.tznpd(instance); } return instance;
    }

    /// <summary>
    /// Item readers for the complex children and nested collections. Each stays null until its case
    /// first runs, and it is then reassigned from its type's factory before every single use, so
    /// nothing depends on what an earlier call left in it.
    /// </summary>
    private wrgra personaIdReader = null;
    private wajur bodyReader = null;
    private zkzus emailAddressReader = null;
    private lbjqj phoneNumberReader = null;
    private alszd folderIdReader = null;
    private kdtdy attributionReader = null;
    private daspc stringValueReader = null;
    private nqfwy phoneValueReader = null;
    private jqupv emailValueReader = null;
    private xvsru postalAddressReader = null;
    private nwicp stringArrayReader = null;
    private kinst extendedPropertyReader = null;

    /// <summary>
    /// The constructor is public, so creating an instance this way skips the ishkr.tznpd
    /// registration that kczlb performs.
    /// </summary>
    public wdgnr(string elementName) : base(elementName) {
    }

    /// <summary>
    /// Collects every StringAttributedValue child of the container the reader is on, in document
    /// order, each parsed by psqsz over its own subtree. The subtree reader is advanced with qrwkp
    /// and mpjoc, while the element test and jkkwj use the outer reader. Children with other names
    /// are passed over. A container with no matching child yields a zero-length array, never null.
    /// Many plural string-valued cases share it, such as DisplayNames, Titles and Hobbies.
    /// </summary>
    private kiaht[] ReadStringValues(XmlReader reader) {
      XmlReader subtree=reader.ReadSubtree();
      List<kiaht> values=new List<kiaht>();
      while(qrwkp(subtree)) { if (reader.NodeType==XmlNodeType.Element) { if (subtree.LocalName=="StringAttributedValue") { stringValueReader=daspc.osrxh("StringAttributedValue"); values.Add(stringValueReader.psqsz(subtree.ReadSubtree())); jkkwj(reader, "StringAttributedValue"); } } mpjoc(subtree); }
      return values.ToArray();
    }

    /// <summary>
    /// Same walk as ReadStringValues, but it matches PhoneNumberAttributedValue items and parses
    /// them with the nqfwy reader. Every phone and fax list uses it, from BusinessPhoneNumbers to
    /// WorkFaxes.
    /// </summary>
    private dolmc[] ReadPhoneValues(XmlReader reader) {
      XmlReader subtree=reader.ReadSubtree();
      List<dolmc> values=new List<dolmc>();
      while(qrwkp(subtree)) { if (reader.NodeType==XmlNodeType.Element) { if (subtree.LocalName=="PhoneNumberAttributedValue") { phoneValueReader=nqfwy.bxfte("PhoneNumberAttributedValue"); values.Add(phoneValueReader.psqsz(subtree.ReadSubtree())); jkkwj(reader, "PhoneNumberAttributedValue"); } } mpjoc(subtree); }
      return values.ToArray();
    }

    /// <summary>
    /// Same walk for EmailAddressAttributedValue items parsed by the jqupv reader; only Emails1,
    /// Emails2 and Emails3 use it.
    /// </summary>
    private pmopp[] ReadEmailValues(XmlReader reader) {
      XmlReader subtree=reader.ReadSubtree();
      List<pmopp> values=new List<pmopp>();
      while(qrwkp(subtree)) { if (reader.NodeType==XmlNodeType.Element) { if (subtree.LocalName=="EmailAddressAttributedValue") { emailValueReader=jqupv.oncmb("EmailAddressAttributedValue"); values.Add(emailValueReader.psqsz(subtree.ReadSubtree())); jkkwj(reader, "EmailAddressAttributedValue"); } } mpjoc(subtree); }
      return values.ToArray();
    }

    /// <summary>
    /// Same walk for PostalAddressAttributedValue items parsed by the xvsru reader, serving
    /// BusinessAddresses, HomeAddresses and OtherAddresses.
    /// </summary>
    private hswzq[] ReadPostalAddresses(XmlReader reader) {
      XmlReader subtree=reader.ReadSubtree();
      List<hswzq> values=new List<hswzq>();
      while(qrwkp(subtree)) { if (reader.NodeType==XmlNodeType.Element) { if (subtree.LocalName=="PostalAddressAttributedValue") { postalAddressReader=xvsru.bngew("PostalAddressAttributedValue"); values.Add(postalAddressReader.psqsz(subtree.ReadSubtree())); jkkwj(reader, "PostalAddressAttributedValue"); } } mpjoc(subtree); }
      return values.ToArray();
    }

    /// <summary>
    /// Fills person from the element the reader is on. gzoxv runs first, and mpjoc is applied only
    /// when it reports a move. The do-while then handles the current node before tlkha decides
    /// whether to go on, so the node reached by that first step is always examined. Names are
    /// matched exactly and case-sensitively, and names not listed fall through the switch with no
    /// effect. Fields are overwritten, not merged, so when a name appears twice the later value
    /// wins.
    /// </summary>
    public override void mtkvd(XmlReader reader, vkqrh person) {
      bool moved=gzoxv(reader);

      if (moved) { mpjoc(reader); }

      do {
        // Attribute nodes are dispatched too, so an attribute bearing one of these names reaches
        // the same case as a child element would.
        if ((reader.NodeType==XmlNodeType.Element)||(reader.NodeType==XmlNodeType.Attribute)) {
          string name=reader.LocalName;
          if (name!=null) {
            switch(name) {
              // Complex child: the wrgra reader parses the element's own subtree into rdnix, and
              // then jkkwj is called on the outer reader with the same element name.
              case "PersonaId":
                personaIdReader=wrgra.sdukf("PersonaId");
                person.rdnix=personaIdReader.psqsz(reader.ReadSubtree());
                jkkwj(reader, "PersonaId");
                break;
              case "PersonaType":
                // Pattern shared by all simple text fields. An empty element such as
                // <PersonaType/> leaves the field as it was. Otherwise Read steps onto the first
                // child node and stores its Value. For <PersonaType></PersonaType> that node is
                // the end tag, whose Value is an empty string, so the field is set to empty rather
                // than left alone.
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.ofvxk=reader.Value;
                break;
              case "PersonaObjectStatus":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.aixvw=reader.Value;
                break;
              case "CreationTime":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                // Convert.ToDateTime parses with the current culture and throws FormatException on
                // text it cannot read, which aborts the whole record. A value carrying an offset
                // or Z suffix comes back converted to local time. iynja is set true only after the
                // conversion succeeds.
                person.avdpz=Convert.ToDateTime(reader.Value); person.iynja=true;
                break;
              case "Bodies": {
                // Inline version of the helper walk for BodyContentAttributedValue items read by
                // wajur. The resulting array replaces meopk even when it is empty.
                XmlReader subtree=reader.ReadSubtree();
                List<cahrh> bodies=new List<cahrh>();
                while(qrwkp(subtree)) { if (reader.NodeType==XmlNodeType.Element) { if (subtree.LocalName=="BodyContentAttributedValue") { bodyReader=wajur.kncsp("BodyContentAttributedValue"); bodies.Add(bodyReader.psqsz(subtree.ReadSubtree())); jkkwj(reader, "BodyContentAttributedValue"); } } mpjoc(subtree); }
                person.meopk=bodies.ToArray();
                break;
              }
              case "DisplayNameFirstLastSortKey":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.sdmvn=reader.Value;
                break;
              case "DisplayNameLastFirstSortKey":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.wqyki=reader.Value;
                break;
              case "CompanyNameSortKey":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.mwmwz=reader.Value;
                break;
              case "HomeCitySortKey":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.xvtdk=reader.Value;
                break;
              case "WorkCitySortKey":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.nkcfx=reader.Value;
                break;
              case "DisplayNameFirstLastHeader":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.rywbi=reader.Value;
                break;
              case "DisplayNameLastFirstHeader":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.yiqxu=reader.Value;
                break;
              case "DisplayName":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.ndyfc=reader.Value;
                break;
              case "DisplayNameFirstLast":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.kfdzz=reader.Value;
                break;
              case "DisplayNameLastFirst":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.dnnuz=reader.Value;
                break;
              case "FileAs":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.xdsal=reader.Value;
                break;
              case "FileAsId":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.hrxwc=reader.Value;
                break;
              case "DisplayNamePrefix":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.hnldb=reader.Value;
                break;
              case "GivenName":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.ezvev=reader.Value;
                break;
              case "MiddleName":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.fluky=reader.Value;
                break;
              case "Surname":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.gnwpj=reader.Value;
                break;
              case "Generation":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.hjheh=reader.Value;
                break;
              case "Nickname":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.nuhox=reader.Value;
                break;
              case "YomiCompanyName":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.zprrc=reader.Value;
                break;
              case "YomiFirstName":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.piyjx=reader.Value;
                break;
              case "YomiLastName":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.bfdgi=reader.Value;
                break;
              case "Title":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.guifq=reader.Value;
                break;
              case "Department":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.oxsha=reader.Value;
                break;
              case "CompanyName":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.rrgqy=reader.Value;
                break;
              case "Location":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.plisc=reader.Value;
                break;
              case "EmailAddress":
                // The zkzus reader type parses both this single EmailAddress and each Address
                // inside EmailAddresses below, fetched from its factory under the matching element
                // name each time.
                emailAddressReader=zkzus.ziicp("EmailAddress");
                person.mvjvw=emailAddressReader.psqsz(reader.ReadSubtree());
                jkkwj(reader, "EmailAddress");
                break;
              // Items must be named Address. Any other child of EmailAddresses is skipped rather
              // than parsed.
              case "EmailAddresses": {
                XmlReader subtree=reader.ReadSubtree();
                List<pzsti> addresses=new List<pzsti>();
                while(qrwkp(subtree)) { if (reader.NodeType==XmlNodeType.Element) { if (subtree.LocalName=="Address") { emailAddressReader=zkzus.ziicp("Address"); addresses.Add(emailAddressReader.psqsz(subtree.ReadSubtree())); jkkwj(reader, "Address"); } } mpjoc(subtree); }
                person.ahexp=addresses.ToArray();
                break;
              }
              case "PhoneNumber":
                // Single complex phone child parsed by the lbjqj reader into ecsns, followed by
                // jkkwj with the same name, like PersonaId.
                phoneNumberReader=lbjqj.ztwav("PhoneNumber");
                person.ecsns=phoneNumberReader.psqsz(reader.ReadSubtree());
                jkkwj(reader, "PhoneNumber");
                break;
              case "ImAddress":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.ijsvz=reader.Value;
                break;
              case "HomeCity":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.skytr=reader.Value;
                break;
              case "WorkCity":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                person.shgpq=reader.Value;
                break;
              case "RelevanceScore":
                if (reader.IsEmptyElement) { break; }
                reader.Read();
                // Convert.ToInt32 accepts an optional sign and surrounding white space, so text "
                // 42 " gives 42 and sets hksqp. Text "4.2" throws FormatException, and a number
                // beyond the Int32 range throws OverflowException.
                person.afrnz=Convert.ToInt32(reader.Value); person.hksqp=true;
                break;
              // Inline walk collecting FolderId items through the alszd reader into dxzzx, in
              // document order.
              case "FolderIds": {
                XmlReader subtree=reader.ReadSubtree();
                List<ckbux> folderIds=new List<ckbux>();
                while(qrwkp(subtree)) { if (reader.NodeType==XmlNodeType.Element) { if (subtree.LocalName=="FolderId") { folderIdReader=alszd.jozcq("FolderId"); folderIds.Add(folderIdReader.psqsz(subtree.ReadSubtree())); jkkwj(reader, "FolderId"); } } mpjoc(subtree); }
                person.dxzzx=folderIds.ToArray();
                break;
              }
              // Inline walk collecting Attribution items through the kdtdy reader into rnvju.
              case "Attributions": {
                XmlReader subtree=reader.ReadSubtree();
                List<pzvqe> attributions=new List<pzvqe>();
                while(qrwkp(subtree)) { if (reader.NodeType==XmlNodeType.Element) { if (subtree.LocalName=="Attribution") { attributionReader=kdtdy.oyujw("Attribution"); attributions.Add(attributionReader.psqsz(subtree.ReadSubtree())); jkkwj(reader, "Attribution"); } } mpjoc(subtree); }
                person.rnvju=attributions.ToArray();
                break;
              }
              case "DisplayNames":
                // The plural cases map each container to its own field through a shared helper. A
                // further list of StringAttributedValue items only needs another case here and a
                // field on vkqrh.
                person.zwwjm=ReadStringValues(reader);
                break;
              case "FileAses":
                person.zhykj=ReadStringValues(reader);
                break;
              case "FileAsIds":
                person.qpbfn=ReadStringValues(reader);
                break;
              case "DisplayNamePrefixes":
                person.gjtlf=ReadStringValues(reader);
                break;
              case "GivenNames":
                person.yishj=ReadStringValues(reader);
                break;
              case "MiddleNames":
                person.oosox=ReadStringValues(reader);
                break;
              case "Surnames":
                person.bfbop=ReadStringValues(reader);
                break;
              case "Generations":
                person.vpuqk=ReadStringValues(reader);
                break;
              case "Nicknames":
                person.athpe=ReadStringValues(reader);
                break;
              case "Initials":
                person.zkjng=ReadStringValues(reader);
                break;
              case "YomiCompanyNames":
                person.rafne=ReadStringValues(reader);
                break;
              case "YomiFirstNames":
                person.cttlc=ReadStringValues(reader);
                break;
              case "YomiLastNames":
                person.sspqa=ReadStringValues(reader);
                break;
              case "BusinessPhoneNumbers":
                // Numbered variants such as BusinessPhoneNumbers and BusinessPhoneNumbers2 are
                // distinct names and fill distinct fields; they are never combined.
                person.uydzy=ReadPhoneValues(reader);
                break;
              case "BusinessPhoneNumbers2":
                person.gwani=ReadPhoneValues(reader);
                break;
              case "HomePhones":
                person.otwsv=ReadPhoneValues(reader);
                break;
              case "HomePhones2":
                person.ifvxf=ReadPhoneValues(reader);
                break;
              case "MobilePhones":
                person.ozlyh=ReadPhoneValues(reader);
                break;
              case "MobilePhones2":
                person.guvjw=ReadPhoneValues(reader);
                break;
              case "AssistantPhoneNumbers":
                person.paurr=ReadPhoneValues(reader);
                break;
              case "CallbackPhones":
                person.axxtl=ReadPhoneValues(reader);
                break;
              case "CarPhones":
                person.bjojl=ReadPhoneValues(reader);
                break;
              case "HomeFaxes":
                person.zchtl=ReadPhoneValues(reader);
                break;
              case "OrganizationMainPhones":
                person.sdkwt=ReadPhoneValues(reader);
                break;
              case "OtherFaxes":
                person.ekadz=ReadPhoneValues(reader);
                break;
              case "OtherTelephones":
                person.uyfgf=ReadPhoneValues(reader);
                break;
              case "OtherPhones2":
                person.xvnis=ReadPhoneValues(reader);
                break;
              case "Pagers":
                person.mvlgj=ReadPhoneValues(reader);
                break;
              case "RadioPhones":
                person.amlxr=ReadPhoneValues(reader);
                break;
              case "TelexNumbers":
                person.dvxxu=ReadPhoneValues(reader);
                break;
              case "TTYTDDPhoneNumbers":
                person.otsap=ReadPhoneValues(reader);
                break;
              case "WorkFaxes":
                person.oitob=ReadPhoneValues(reader);
                break;
              case "Emails1":
                // Each numbered email list keeps its own array; Emails2 does not append to
                // Emails1.
                person.mglyw=ReadEmailValues(reader);
                break;
              case "Emails2":
                person.vgbgo=ReadEmailValues(reader);
                break;
              case "Emails3":
                person.iojyu=ReadEmailValues(reader);
                break;
              case "BusinessHomePages":
                person.rqdzk=ReadStringValues(reader);
                break;
              case "PersonalHomePages":
                person.hbadp=ReadStringValues(reader);
                break;
              case "OfficeLocations":
                person.eygma=ReadStringValues(reader);
                break;
              case "ImAddresses":
                person.nrbzy=ReadStringValues(reader);
                break;
              case "ImAddresses2":
                person.ifxlv=ReadStringValues(reader);
                break;
              case "ImAddresses3":
                person.ohqxt=ReadStringValues(reader);
                break;
              case "BusinessAddresses":
                // Postal address lists hold hswzq values produced by the xvsru reader, one per
                // PostalAddressAttributedValue item.
                person.ucbhw=ReadPostalAddresses(reader);
                break;
              case "HomeAddresses":
                person.skcfk=ReadPostalAddresses(reader);
                break;
              case "OtherAddresses":
                person.jqoki=ReadPostalAddresses(reader);
                break;
              case "Titles":
                person.enfef=ReadStringValues(reader);
                break;
              case "Departments":
                person.ztosn=ReadStringValues(reader);
                break;
              case "CompanyNames":
                person.syyid=ReadStringValues(reader);
                break;
              case "Managers":
                person.dnrqe=ReadStringValues(reader);
                break;
              case "AssistantNames":
                person.olcuz=ReadStringValues(reader);
                break;
              case "Professions":
                person.nkmwq=ReadStringValues(reader);
                break;
              case "SpouseNames":
                person.jnwha=ReadStringValues(reader);
                break;
              // Children items are StringArrayAttributedValue, not StringAttributedValue, so this
              // case cannot reuse ReadStringValues. It parses each item with the nwicp reader into
              // an ozxvx array.
              case "Children": {
                XmlReader subtree=reader.ReadSubtree();
                List<ozxvx> children=new List<ozxvx>();
                while(qrwkp(subtree)) { if (reader.NodeType==XmlNodeType.Element) { if (subtree.LocalName=="StringArrayAttributedValue") { stringArrayReader=nwicp.skolq("StringArrayAttributedValue"); children.Add(stringArrayReader.psqsz(subtree.ReadSubtree())); jkkwj(reader, "StringArrayAttributedValue"); } } mpjoc(subtree); }
                person.psntd=children.ToArray();
                break;
              }
              case "Schools":
                person.riplu=ReadStringValues(reader);
                break;
              case "Hobbies":
                person.jvuey=ReadStringValues(reader);
                break;
              // WeddingAnniversaries and Birthdays stay as attributed string values. Unlike
              // CreationTime, no date conversion happens here, so malformed dates cannot throw at
              // this point.
              case "WeddingAnniversaries":
                person.ijufa=ReadStringValues(reader);
                break;
              case "Birthdays":
                person.xrcnv=ReadStringValues(reader);
                break;
              case "Locations":
                person.lanem=ReadStringValues(reader);
                break;
              // Inline walk for ExtendedPropertyAttributedValue items read by kinst. As with the
              // other containers, a missing ExtendedProperties element leaves nshds untouched,
              // while an empty one sets it to a zero-length array.
              case "ExtendedProperties": {
                XmlReader subtree=reader.ReadSubtree();
                List<vopza> properties=new List<vopza>();
                while(qrwkp(subtree)) { if (reader.NodeType==XmlNodeType.Element) { if (subtree.LocalName=="ExtendedPropertyAttributedValue") { extendedPropertyReader=kinst.drpxl("ExtendedPropertyAttributedValue"); properties.Add(extendedPropertyReader.psqsz(subtree.ReadSubtree())); jkkwj(reader, "ExtendedPropertyAttributedValue"); } } mpjoc(subtree); }
                person.nshds=properties.ToArray();
                break;
              }
            }
          }
        }

        // nkzhl is an inherited flag, checked after every node whether or not it matched a case.
        // When it is set, mpjoc is applied to the reader before tlkha decides whether another
        // iteration runs.
        if (nkzhl) { mpjoc(reader); }
      } while (tlkha(reader));
    }
  }

}
