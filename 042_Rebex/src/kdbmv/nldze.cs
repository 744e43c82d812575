/*
 * Fills a wtdgn from XML by mapping each non-empty child element, by name, to a member. Most
 * values are stored as raw text. GroupType goes through svqca.gzafv, IsMember and IsPinned through
 * Convert.ToBoolean, and JoinDate through Convert.ToDateTime. Unknown names are ignored.
 */
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Cryptography;
using System;
using System.Xml;

namespace kdbmv
{
  internal class nldze : wmkpm<wtdgn>
  {
    
    
    public static nldze zkbuh(string elementName)
    {
      nldze serializer = kyvmi.pzgoh<nldze>(elementName);
      if (serializer == null)
      {
        serializer = new nldze(elementName);
        kyvmi.dzxae(serializer);
      }
      return serializer;
    }
    
    public nldze(string elementName) : 
            base(elementName)
    {
    }
    
    public override void acrsd(XmlReader reader, wtdgn item)
    {
      if (jxunj(reader))
      {
        yvdwq(reader);
      }
      
      do
      {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
        {
          string localName = reader.LocalName;
          // Empty elements are skipped before reader.Read() because there is no text node to step
          // onto, and the member keeps its previous value.
          if (localName != null && !reader.IsEmptyElement)
          {
            // Each case steps from the start tag onto its text node with reader.Read() and takes
            // reader.Value. String members have no presence flag, unlike the converted members.
            switch (localName)
            {
              case "Alias":
                reader.Read();
                item.zuruo = reader.Value;
                break;
              case "CalendarUrl":
                reader.Read();
                item.xloly = reader.Value;
                break;
              case "DisplayName":
                reader.Read();
                item.suymo = reader.Value;
                break;
              case "ExternalDirectoryObjectId":
                reader.Read();
                item.zvwub = reader.Value;
                break;
              case "GroupType":
                reader.Read();
                item.hyufk = svqca.gzafv(reader.Value);
                // lpckm, qgult, rrkcj and raxxi are each set only after their conversion succeeds,
                // marking that the paired value came from the XML.
                item.lpckm = true;
                break;
              case "InboxUrl":
                reader.Read();
                item.nqmqs = reader.Value;
                break;
              case "IsMember":
                reader.Read();
                // Convert.ToBoolean accepts only "True" or "False" in any letter case, so text
                // such as "1" throws a FormatException before the flag is set.
                item.jwrdz = Convert.ToBoolean(reader.Value);
                item.qgult = true;
                break;
              case "IsPinned":
                reader.Read();
                item.cjkfh = Convert.ToBoolean(reader.Value);
                item.rrkcj = true;
                break;
              case "JoinDate":
                reader.Read();
                // Convert.ToDateTime parses with the current thread culture, so the same text can
                // be read differently on machines with other regional settings.
                item.uvcul = Convert.ToDateTime(reader.Value);
                item.raxxi = true;
                break;
              case "LegacyDn":
                reader.Read();
                item.osohk = reader.Value;
                break;
              case "PeopleUrl":
                reader.Read();
                item.zyrzm = reader.Value;
                break;
              case "PhotoUrl":
                reader.Read();
                item.uemdq = reader.Value;
                break;
              case "SmtpAddress":
                reader.Read();
                item.jkuwd = reader.Value;
                break;
            }
          }
        }
        
        if (yqwke)
        {
          yvdwq(reader);
        }
      }
      while (mnarx(reader));
    }
  }
}
