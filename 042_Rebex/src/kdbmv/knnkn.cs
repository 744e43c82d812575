/*
 * Reads an nbrre attachment from XML. IsContactPhoto and Content are handled here, and every other
 * element or attribute is passed, with the same reader and object, to a shared vbmid reader that
 * fills the common attachment fields. Content text is base64-decoded into a byte array.
 */
using System;
using System.Xml;

namespace kdbmv
{
  internal class knnkn : wmkpm<nbrre>
  {
    private vbmid attachmentReader;

    public static knnkn rgnmf(string elementName)
    {
      knnkn instance = kyvmi.pzgoh<knnkn>(elementName);
      if (instance == null)
      {
        instance = new knnkn(elementName);
        kyvmi.dzxae(instance);
      }
      return instance;
    }

    public knnkn(string elementName) : base(elementName)
    {
      // Fetched once with a null element name and reused for every field this class does not
      // handle itself.
      attachmentReader = vbmid.hnkcu((string)null);
    }

    public override void acrsd(XmlReader reader, nbrre attachment)
    {
      if (jxunj(reader))
      {
        yvdwq(reader);
      }

      do
      {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
        {
          string name = reader.LocalName;
          if (name == "IsContactPhoto")
          {
            if (reader.IsEmptyElement == false)
            {
              reader.Read();
              string s = reader.Value;
              attachment.rheag = Convert.ToBoolean(s);
              // qyxrr records that the flag was read, since rheag alone cannot tell false from
              // absent.
              attachment.qyxrr = true;
            }
          }
          else if (name == "Content")
          {
            if (reader.IsEmptyElement == false)
            {
              reader.Read();
              string s = reader.Value;
              // Convert.FromBase64String throws FormatException on malformed text; each
              // 4-character group such as "AAAA" yields 3 bytes.
              attachment.mycnc = Convert.FromBase64String(s);
            }
          }
          else
          {
            attachmentReader.acrsd(reader, attachment);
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
