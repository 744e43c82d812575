/*
 * Reads a gfjrm attachment from XML. Only AttachLongPathName is stored here, as raw text. All
 * other elements or attributes fall through to the shared vbmid reader, which fills the common
 * attachment fields on the same object.
 */
using System;
using System.Xml;

namespace kdbmv
{
  internal class mlobl : wmkpm<gfjrm>
  {
    private vbmid attachmentReader;

    public static mlobl cffpe(string elementName)
    {
      mlobl instance = kyvmi.pzgoh<mlobl>(elementName);
      if (instance == null)
      {
        instance = new mlobl(elementName);
        kyvmi.dzxae(instance);
      }
      return instance;
    }

    public mlobl(string elementName) : base(elementName)
    {
      attachmentReader = vbmid.hnkcu((string)null);
    }

    public override void acrsd(XmlReader reader, gfjrm attachment)
    {
      if (jxunj(reader))
      {
        yvdwq(reader);
      }

      do
      {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
        {
          if (reader.LocalName == "AttachLongPathName")
          {
            if (reader.IsEmptyElement == false)
            {
              reader.Read();
              string s = reader.Value;
              attachment.lhqer = s;
            }
          }
          else
          {
            // The same reader is passed on so vbmid handles the current node; gfjrm must be usable
            // as a qliko for this call to compile.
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
