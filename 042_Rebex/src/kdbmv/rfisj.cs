/*
 * Fills a radnc body from XML. BodyType and IsTruncated elements or attributes set the body type
 * and the truncation flag. Any text node met during the walk becomes the body text.
 */
using System;
using System.Xml;

namespace kdbmv
{
  internal class rfisj : wmkpm<radnc>
  {
    public static rfisj kuvup(string elementName)
    {
      rfisj instance = kyvmi.pzgoh<rfisj>(elementName);
      if (instance == null)
      {
        instance = new rfisj(elementName);
        kyvmi.dzxae(instance);
      }
      return instance;
    }

    public rfisj(string elementName) : base(elementName)
    {
    }

    public override void acrsd(XmlReader reader, radnc body)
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
          if (name == "BodyType")
          {
            // Unlike the other readers here, these branches read the current node's content with
            // the XmlReader typed methods instead of stepping onto a child text node.
            string s = reader.ReadContentAsString();
            body.idiss = ircrd.movuh(s);
          }
          else if (name == "IsTruncated")
          {
            // ReadContentAsBoolean accepts the XML Schema forms true, false, 1 and 0; lapzv
            // records that the flag was read, since enniu alone cannot tell false from absent.
            body.enniu = reader.ReadContentAsBoolean();
            body.lapzv = true;
          }
        }

        // Checked on every pass, outside the element branch, so a later text node overwrites an
        // earlier one.
        if (reader.NodeType == XmlNodeType.Text)
        {
          body.jklmv = reader.Value;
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
