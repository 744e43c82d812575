/*
 * Builds objects from pieces of an XML response. Each class fills one kind of target object from
 * an XmlReader, matching elements and attributes by local name only, so the namespace prefix never
 * matters. Instances come from a static method that asks ishkr for one registered under the
 * element name, and builds and registers a new one only when that lookup returns null. Every mtkvd
 * uses the same loop: copy simple text into fields, hand nested elements to another class's psqsz
 * on a subtree reader, and, in some classes, pass unmatched names to a base parser that shares the
 * same reader and target. Except for IsExplicit, every value converted to a number, date, boolean
 * or enum has a companion field that is set to true only after the conversion succeeds.
 */
namespace xxeeh {
using System.Xml;
using System.Collections.Generic;

/// <summary>
/// Fills an xwoxi from Attendees, Location, Subject, MeetingString, StartTime and EndTime. Any
/// other element or attribute is passed to itemParser, so xwoxi must be usable where dmfln's mtkvd
/// expects its target.
/// </summary>
internal class zbhoc : qcrqy<xwoxi> {

  /// <summary>
  /// Built once in the constructor from dmfln.hdkse(null). It gets every node this class does not
  /// match, with the same reader and target, so it writes only the fields it knows.
  /// </summary>
  private dmfln itemParser;
  /// <summary>
  /// Not set in the constructor. It is reassigned from mlcze.jyzyt for each EmailUser child, so it
  /// holds whichever instance the latest lookup returned.
  /// </summary>
  private mlcze emailUserParser;

  public static zbhoc obxen(string elementName) {
    zbhoc result;
    // Only a null result from ishkr.iscur leads to construction. A found instance is returned as
    // is, and its fields may be reassigned by later parses.
    zbhoc cached = ishkr.iscur<zbhoc>(elementName);
    if (cached == null) {
      result = new zbhoc(elementName);
      // The new instance is handed to ishkr.tznpd before it is returned, so the next lookup for
      // this element name can find it.
      ishkr.tznpd(result);
    }
    else {
      result = cached;
    }
    return result;
  }

  public zbhoc(string elementName) : base(elementName) {
    // The null argument is passed straight to dmfln.hdkse, the same way every class here builds
    // its base parser.
    itemParser = dmfln.hdkse(null);
  }

  /// <summary>
  /// The do-while body runs at least once for the reader's current node before tlkha decides
  /// whether to continue. This means an element reached right after the optional mpjoc step is
  /// examined even if the loop would stop there.
  /// </summary>
  public override void mtkvd(System.Xml.XmlReader reader, xwoxi meeting) {
    if (gzoxv(reader)) {
      mpjoc(reader);  // Skip the start tag.
    }
    do {
      // On an attribute node LocalName is the attribute's name, so an attribute called, for
      // example, Subject is handled exactly like a Subject child element.
      if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
        switch (reader.LocalName) {
          case "Attendees":
              // The subtree reader is limited to the Attendees element and its descendants, so the
              // inner loop cannot read past the end of the list.
              System.Xml.XmlReader attendeesReader = reader.ReadSubtree();
              System.Collections.Generic.List<xwboa> attendees = new System.Collections.Generic.List<xwboa>();
              while (qrwkp(attendeesReader)) {
                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                  if (attendeesReader.LocalName == "EmailUser") {
                    // Each EmailUser child is parsed by psqsz on its own nested subtree reader,
                    // and the results are appended in document order.
                    emailUserParser = mlcze.jyzyt("EmailUser");
                    attendees.Add(emailUserParser.psqsz(attendeesReader.ReadSubtree()));
                    // jkkwj is given the outer reader and the child's name once the nested parse
                    // has consumed that child through its subtree reader.
                    jkkwj(reader, "EmailUser");
                  }
                }
                mpjoc(attendeesReader);
              }
              // The list always becomes an array, so Attendees with no EmailUser children gives
              // mrvxv a zero-length array, not null.
              meeting.mrvxv = attendees.ToArray();
            break;
          case "Location":
              // A self-closing element such as <Location/> has no text node. Skipping it leaves
              // sgqyl unchanged, whereas calling Read here would move onto whatever node follows.
              if (reader.IsEmptyElement) {
                break;
              }
              // For <Location>Room 5</Location>, Read moves from the start tag to the text node,
              // so Value is "Room 5" and that string is stored in sgqyl.
              reader.Read();
              string location = reader.Value;
              meeting.sgqyl = location;
            break;
          case "Subject":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string subject = reader.Value;
              meeting.sxbni = subject;
            break;
          case "MeetingString":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string meetingString = reader.Value;
              // The meeting string is stored exactly as received. Nothing here parses or validates
              // it.
              meeting.aduls = meetingString;
            break;
          case "StartTime":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string startTime = reader.Value;
              // Convert.ToDateTime reads the text with the invariant culture and throws
              // FormatException if it is not a date it can parse.
              // The parse is done before the flag is set, so the flag stays false when it fails.
              meeting.ggqdv = System.Convert.ToDateTime(startTime,
                System.Globalization.CultureInfo.InvariantCulture);
              meeting.mpyfv = true;
            break;
          case "EndTime":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string endTime = reader.Value;
              // Parsed the same way as StartTime. uvujo turns true only after ribrp has been
              // assigned without an exception.
              meeting.ribrp = System.Convert.ToDateTime(endTime,
                System.Globalization.CultureInfo.InvariantCulture);
              meeting.uvujo = true;
            break;
          default:
            // Names this class does not list go to the shared item parser, which reads them from
            // the same reader position into the same object.
            itemParser.mtkvd(reader, meeting);
            break;
        }
      }
      // nkzhl belongs to qcrqy and is not set anywhere in this file. When it is true, mpjoc runs
      // after every node, before tlkha is asked whether to go on.
      if (nkzhl) {
        mpjoc(reader);
      }
    } while (tlkha(reader));
  }
}  // End of zbhoc class.


/// <summary>
/// Fills an oamxu from a Url element, forwarding everything else to a dmfln item parser built in
/// the constructor.
/// </summary>
internal class nqjjb : qcrqy<oamxu> {

  private dmfln itemParser;

  public static nqjjb pptda(string elementName) {
    nqjjb result;
    nqjjb cached = ishkr.iscur<nqjjb>(elementName);
    if (cached == null) {
      result = new nqjjb(elementName);
      ishkr.tznpd(result);
    }
    else {
      result = cached;
    }
    return result;
  }

  public nqjjb(string elementName) : base(elementName) {
    itemParser = dmfln.hdkse(null);
  }

  public override void mtkvd(System.Xml.XmlReader reader, oamxu item) {
    if (gzoxv(reader)) {
      mpjoc(reader);  // Skip the start tag.
    }
    do {
      if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
        if (reader.LocalName == "Url") {
          // An empty Url element leaves jwwmp as it was. Otherwise the first text node inside it
          // becomes the value.
          if (!reader.IsEmptyElement) {
            reader.Read();
            string url = reader.Value;
            item.jwwmp = url;
          }
        }
        else {
          itemParser.mtkvd(reader, item);
        }
      }
      if (nkzhl) {
        mpjoc(reader);
      }
    } while (tlkha(reader));
  }
}  // End of nqjjb class.


/// <summary>
/// Fills a qhbss from an EmailAddress element and forwards every other name to a dmfln item parser.
/// </summary>
internal class pxkpx : qcrqy<qhbss> {

  private dmfln itemParser;

  public static pxkpx htqfi(string elementName) {
    pxkpx result;
    pxkpx cached = ishkr.iscur<pxkpx>(elementName);
    if (cached == null) {
      result = new pxkpx(elementName);
      ishkr.tznpd(result);
    }
    else {
      result = cached;
    }
    return result;
  }

  public pxkpx(string elementName) : base(elementName) {
    itemParser = dmfln.hdkse(null);
  }

  public override void mtkvd(System.Xml.XmlReader reader, qhbss item) {
    if (gzoxv(reader)) {
      mpjoc(reader);  // Skip the start tag.
    }
    do {
      if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
        if (reader.LocalName == "EmailAddress") {
          // For <EmailAddress>a@b</EmailAddress> the step into the text node yields "a@b" for
          // htrgn. A self-closing EmailAddress sets nothing.
          if (!reader.IsEmptyElement) {
            reader.Read();
            string emailAddress = reader.Value;
            item.htrgn = emailAddress;
          }
        }
        else {
          itemParser.mtkvd(reader, item);
        }
      }
      if (nkzhl) {
        mpjoc(reader);
      }
    } while (tlkha(reader));
  }
}  // End of pxkpx class.


/// <summary>
/// Fills an ovuto from an IsExplicit attribute and the element's text. It has no base parser, so
/// any other element or attribute is ignored.
/// </summary>
internal class tzxsz : qcrqy<ovuto> {

  public static tzxsz izmrp(string elementName) {
    tzxsz result;
    tzxsz cached = ishkr.iscur<tzxsz>(elementName);
    if (cached == null) {
      result = new tzxsz(elementName);
      ishkr.tznpd(result);
    }
    else {
      result = cached;
    }
    return result;
  }

  public tzxsz(string elementName) : base(elementName) {
  }

  public override void mtkvd(System.Xml.XmlReader reader, ovuto value) {
    if (gzoxv(reader)) {
      mpjoc(reader);  // Skip the start tag.
    }
    do {
      if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
        if (reader.LocalName == "IsExplicit") {
          // When positioned on the attribute, ReadContentAsBoolean parses its value as an XML
          // Schema boolean. It accepts "true", "false", "1" and "0", and throws FormatException
          // for other text.
          value.udsiv = reader.ReadContentAsBoolean();
        }
      }
      // Every text node the loop lands on overwrites razfm, so if several are reached the last one
      // wins.
      if (reader.NodeType == System.Xml.XmlNodeType.Text) {
        value.razfm = reader.Value;
      }
      if (nkzhl) {
        mpjoc(reader);
      }
    } while (tlkha(reader));
  }
}  // End of tzxsz class.


/// <summary>
/// Fills an stknu with rights-management details. There is no default branch, so any element or
/// attribute not listed here is skipped without effect.
/// </summary>
internal class bjoim : qcrqy<stknu> {

  public static bjoim lfzal(string elementName) {
    bjoim result;
    bjoim cached = ishkr.iscur<bjoim>(elementName);
    if (cached == null) {
      result = new bjoim(elementName);
      ishkr.tznpd(result);
    }
    else {
      result = cached;
    }
    return result;
  }

  public bjoim(string elementName) : base(elementName) {
  }

  public override void mtkvd(System.Xml.XmlReader reader, stknu rightsInfo) {
    if (gzoxv(reader)) {
      mpjoc(reader);  // Skip the start tag.
    }
    do {
      if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
        switch (reader.LocalName) {
          case "RightsManagedMessageDecryptionStatus":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string decryptionStatus = reader.Value;
              // Convert.ToInt32 parses with the current culture and throws FormatException for
              // non-numeric text, including an element with no text. In that case suvnq stays
              // false because it is set afterwards.
              rightsInfo.gyvuz = System.Convert.ToInt32(decryptionStatus);
              rightsInfo.suvnq = true;
            break;
          case "RmsTemplateId":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string templateId = reader.Value;
              rightsInfo.flnxt = templateId;
            break;
          case "TemplateName":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string templateName = reader.Value;
              rightsInfo.rcowz = templateName;
            break;
          case "TemplateDescription":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string templateDescription = reader.Value;
              rightsInfo.blnls = templateDescription;
            break;
          case "EditAllowed":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string editAllowed = reader.Value;
              // Convert.ToBoolean accepts "True" or "False" in any letter case, with surrounding
              // whitespace. "1" and "0" throw FormatException. For "true", sqlbp becomes true and
              // then dcmzi becomes true.
              rightsInfo.sqlbp = System.Convert.ToBoolean(editAllowed);
              rightsInfo.dcmzi = true;
            break;
          case "ReplyAllowed":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string replyAllowed = reader.Value;
              rightsInfo.cjzpo = System.Convert.ToBoolean(replyAllowed);
              rightsInfo.lurjx = true;
            break;
          case "ReplyAllAllowed":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string replyAllAllowed = reader.Value;
              rightsInfo.blwsc = System.Convert.ToBoolean(replyAllAllowed);
              rightsInfo.eqszf = true;
            break;
          case "ForwardAllowed":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string forwardAllowed = reader.Value;
              rightsInfo.dxhar = System.Convert.ToBoolean(forwardAllowed);
              rightsInfo.syupc = true;
            break;
          case "ModifyRecipientsAllowed":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string modifyRecipientsAllowed = reader.Value;
              rightsInfo.cdpmk = System.Convert.ToBoolean(modifyRecipientsAllowed);
              rightsInfo.nlkwj = true;
            break;
          case "ExtractAllowed":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string extractAllowed = reader.Value;
              rightsInfo.zoiuo = System.Convert.ToBoolean(extractAllowed);
              rightsInfo.akkqd = true;
            break;
          case "PrintAllowed":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string printAllowed = reader.Value;
              rightsInfo.yfarc = System.Convert.ToBoolean(printAllowed);
              rightsInfo.cmijt = true;
            break;
          case "ExportAllowed":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string exportAllowed = reader.Value;
              rightsInfo.iwraw = System.Convert.ToBoolean(exportAllowed);
              rightsInfo.mexrh = true;
            break;
          case "ProgrammaticAccessAllowed":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string programmaticAccessAllowed = reader.Value;
              rightsInfo.wcmuy = System.Convert.ToBoolean(programmaticAccessAllowed);
              rightsInfo.noowr = true;
            break;
          case "IsOwner":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string isOwner = reader.Value;
              rightsInfo.glbtr = System.Convert.ToBoolean(isOwner);
              rightsInfo.olscc = true;
            break;
          case "ContentOwner":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string contentOwner = reader.Value;
              // Owner text is kept as a plain string, with no companion flag.
              rightsInfo.zdnzv = contentOwner;
            break;
          case "ContentExpiryDate":
              // Written as a positive test instead of an early break, but the effect matches the
              // other cases: a self-closing element sets nothing.
              if (!reader.IsEmptyElement) {
                reader.Read();
                string contentExpiryDate = reader.Value;
                // The expiry value stays raw text. It is not converted to a date, unlike StartTime
                // and EndTime in zbhoc.
                rightsInfo.qpsce = contentExpiryDate;
              }
            break;
        }
      }
      if (nkzhl) {
        mpjoc(reader);
      }
    } while (tlkha(reader));
  }
}  // End of bjoim class.


/// <summary>
/// Fills an seond from DisplayName, FileAs, ContactSource and a Members list, forwarding every
/// other name to a puipy base parser built in the constructor.
/// </summary>
internal class yiyau : qcrqy<seond> {

  private puipy baseParser;
  /// <summary>
  /// Reassigned from cdfkv.aarjx for each Member child instead of being built once in the
  /// constructor.
  /// </summary>
  private cdfkv memberParser;

  public static yiyau zkbeu(string elementName) {
    yiyau result;
    yiyau cached = ishkr.iscur<yiyau>(elementName);
    if (cached == null) {
      result = new yiyau(elementName);
      ishkr.tznpd(result);
    }
    else {
      result = cached;
    }
    return result;
  }

  public yiyau(string elementName) : base(elementName) {
    baseParser = puipy.coclb(null);
  }

  public override void mtkvd(System.Xml.XmlReader reader, seond distributionList) {
    if (gzoxv(reader)) {
      mpjoc(reader);  // Skip the start tag.
    }
    do {
      if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
        switch (reader.LocalName) {
          case "DisplayName":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string displayName = reader.Value;
              distributionList.jiojw = displayName;
            break;
          case "FileAs":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string fileAs = reader.Value;
              distributionList.qvikq = fileAs;
            break;
          case "ContactSource":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string contactSource = reader.Value;
              // wjdio.jxlaz turns the text into the stored value. mlown is set only when that call
              // returns without throwing.
              distributionList.buyny = wjdio.jxlaz(contactSource);
              distributionList.mlown = true;
            break;
          case "Members":
              // The members subtree is walked like Attendees in zbhoc, collecting one ttdpt per
              // Member child in document order.
              System.Xml.XmlReader membersReader = reader.ReadSubtree();
              System.Collections.Generic.List<ttdpt> members = new System.Collections.Generic.List<ttdpt>();
              while (qrwkp(membersReader)) {
                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                  if (membersReader.LocalName == "Member") {
                    memberParser = cdfkv.aarjx("Member");
                    members.Add(memberParser.psqsz(membersReader.ReadSubtree()));
                    jkkwj(reader, "Member");
                  }
                }
                mpjoc(membersReader);
              }
              // A Members element with no Member children still yields an empty array, not null.
              distributionList.qdldz = members.ToArray();
            break;
          default:
            baseParser.mtkvd(reader, distributionList);
            break;
        }
      }
      if (nkzhl) {
        mpjoc(reader);
      }
    } while (tlkha(reader));
  }
}  // End of yiyau class.


/// <summary>
/// Fills a ttdpt from Mailbox, Status and Key. Any other name is ignored because there is no
/// default branch.
/// </summary>
internal class cdfkv : qcrqy<ttdpt> {

  private zkzus mailboxParser;

  public static cdfkv aarjx(string elementName) {
    cdfkv result;
    cdfkv cached = ishkr.iscur<cdfkv>(elementName);
    if (cached == null) {
      result = new cdfkv(elementName);
      ishkr.tznpd(result);
    }
    else {
      result = cached;
    }
    return result;
  }

  public cdfkv(string elementName) : base(elementName) {
  }

  public override void mtkvd(System.Xml.XmlReader reader, ttdpt member) {
    if (gzoxv(reader)) {
      mpjoc(reader);  // Skip the start tag.
    }
    do {
      if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
        switch (reader.LocalName) {
          case "Mailbox":
            // The Mailbox child is parsed on its own subtree reader. If more than one appears,
            // each result replaces the previous one in frhqm.
            mailboxParser = zkzus.ziicp("Mailbox");
            member.frhqm = mailboxParser.psqsz(reader.ReadSubtree());
            jkkwj(reader, "Mailbox");
            break;
          case "Status":
              if (reader.IsEmptyElement) {
                break;
              }
              reader.Read();
              string status = reader.Value;
              // wgbwj.amces converts the status text. kjsno is set only after that call returns.
              member.prtza = wgbwj.amces(status);
              member.kjsno = true;
            break;
          case "Key":
            // On an attribute node ReadContentAsString returns the attribute's value as a string,
            // which is stored in gcsou unchanged.
            member.gcsou = reader.ReadContentAsString();
            break;
        }
      }
      if (nkzhl) {
        mpjoc(reader);
      }
    } while (tlkha(reader));
  }
}  // End of cdfkv class.


/// <summary>
/// Fills a wfspr: NonIndexableItemDetailsResult goes to an eerhx parser, and every other name goes
/// to a brpvm base parser built in the constructor.
/// </summary>
internal class rxaoa : qcrqy<wfspr> {

  private brpvm baseParser;
  /// <summary>
  /// Refreshed from eerhx.lzppz each time a NonIndexableItemDetailsResult element is met.
  /// </summary>
  private eerhx resultParser;

  public static rxaoa ciadm(string elementName) {
    rxaoa result;
    rxaoa cached = ishkr.iscur<rxaoa>(elementName);
    if (cached == null) {
      result = new rxaoa(elementName);
      ishkr.tznpd(result);
    }
    else {
      result = cached;
    }
    return result;
  }

  public rxaoa(string elementName) : base(elementName) {
    baseParser = brpvm.vtrgv(null);
  }

  public override void mtkvd(System.Xml.XmlReader reader, wfspr response) {
    if (gzoxv(reader)) {
      mpjoc(reader);  // Skip the start tag.
    }
    do {
      if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
        if (reader.LocalName == "NonIndexableItemDetailsResult") {
          resultParser = eerhx.lzppz("NonIndexableItemDetailsResult");
          // psqsz receives only the subtree of this element, and its result is stored in eowgu. A
          // second occurrence would replace the first.
          response.eowgu = resultParser.psqsz(reader.ReadSubtree());
          jkkwj(reader, "NonIndexableItemDetailsResult");
        }
        else {
          baseParser.mtkvd(reader, response);
        }
      }
      if (nkzhl) {
        mpjoc(reader);
      }
    } while (tlkha(reader));
  }
}  // End of rxaoa class.


/// <summary>
/// Fills an ijlhw with two arrays: item details from Items and failed mailboxes from
/// FailedMailboxes. Other names are ignored.
/// </summary>
internal class eerhx : qcrqy<ijlhw> {

  private oekns itemDetailParser;
  private qgofe failedMailboxParser;

  public static eerhx lzppz(string elementName) {
    eerhx result;
    eerhx cached = ishkr.iscur<eerhx>(elementName);
    if (cached == null) {
      result = new eerhx(elementName);
      ishkr.tznpd(result);
    }
    else {
      result = cached;
    }
    return result;
  }

  public eerhx(string elementName) : base(elementName) {
  }

  public override void mtkvd(System.Xml.XmlReader reader, ijlhw detailsResult) {
    if (gzoxv(reader)) {
      mpjoc(reader);  // Skip the start tag.
    }
    do {
      if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
        switch (reader.LocalName) {
          case "Items":
              System.Xml.XmlReader itemsReader = reader.ReadSubtree();
              System.Collections.Generic.List<tzuob> items = new System.Collections.Generic.List<tzuob>();
              while (qrwkp(itemsReader)) {
                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                  if (itemsReader.LocalName == "NonIndexableItemDetail") {
                    // Each NonIndexableItemDetail child is parsed by an oekns instance on a nested
                    // subtree reader and kept in document order.
                    itemDetailParser = oekns.mtjbj("NonIndexableItemDetail");
                    items.Add(itemDetailParser.psqsz(itemsReader.ReadSubtree()));
                    jkkwj(reader, "NonIndexableItemDetail");
                  }
                }
                mpjoc(itemsReader);
              }
              // An Items element with no NonIndexableItemDetail children still sets luogk to a
              // zero-length array.
              detailsResult.luogk = items.ToArray();
            break;
          case "FailedMailboxes":
              System.Xml.XmlReader failedReader = reader.ReadSubtree();
              System.Collections.Generic.List<xefbh> failedMailboxes = new System.Collections.Generic.List<xefbh>();
              while (qrwkp(failedReader)) {
                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                  if (failedReader.LocalName == "FailedMailbox") {
                    // Each FailedMailbox child goes to a qgofe instance looked up by name, in the
                    // same way as the item details above.
                    failedMailboxParser = qgofe.dmwsk("FailedMailbox");
                    failedMailboxes.Add(failedMailboxParser.psqsz(failedReader.ReadSubtree()));
                    jkkwj(reader, "FailedMailbox");
                  }
                }
                mpjoc(failedReader);
              }
              // As with Items, capqk always receives an array, which is empty when no
              // FailedMailbox children were read.
              detailsResult.capqk = failedMailboxes.ToArray();
            break;
        }
      }
      if (nkzhl) {
        mpjoc(reader);
      }
    } while (tlkha(reader));
  }
}  // End of eerhx class.

}  // End of namespace.
