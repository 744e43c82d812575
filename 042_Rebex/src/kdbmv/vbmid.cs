/*
 * Reads the fields common to all attachments into a qliko. acrsd walks the nodes and stores Name,
 * ContentType, ContentId and ContentLocation as text. It converts Size, LastModifiedTime and
 * IsInline to int, DateTime and bool, each with a presence flag, and hands AttachmentId to an
 * iwtes sub-reader over its subtree. Names it does not list are ignored. The other attachment
 * readers here call it for every element they do not handle themselves.
 */
using System;
using System.Xml;

namespace kdbmv
{
  internal class vbmid : wmkpm<qliko>
  {
    /// <summary>
    /// Replaced with the reader from iwtes.hxqyi each time an AttachmentId element is met.
    /// </summary>
    private iwtes attachmentIdReader;

    public static vbmid hnkcu(string elementName)
    {
      vbmid instance = kyvmi.pzgoh<vbmid>(elementName);
      if (instance == null)
      {
        instance = new vbmid(elementName);
        kyvmi.dzxae(instance);
      }
      return instance;
    }

    public vbmid(string elementName) : base(elementName)
    {
    }

    public override void acrsd(XmlReader reader, qliko attachment)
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
          switch (name)
          {
            case "AttachmentId":
              attachmentIdReader = iwtes.hxqyi("AttachmentId");
              // The iwtes reader sees only this element's subtree, and its weocm result becomes
              // the attachment id; fwmup follows with the same name, as in the item readers.
              attachment.fzfoe = attachmentIdReader.weocm(reader.ReadSubtree());
              fwmup(reader, "AttachmentId");
              break;

            case "Name":
              // Skipping empty elements means a self-closed <Name/> leaves the field unchanged
              // instead of reading the next node's value.
              if (reader.IsEmptyElement == false)
              {
                reader.Read();
                string value = reader.Value;
                attachment.kmfct = value;
              }
              break;

            case "ContentType":
              if (reader.IsEmptyElement == false)
              {
                reader.Read();
                string value = reader.Value;
                attachment.escgy = value;
              }
              break;

            case "ContentId":
              if (reader.IsEmptyElement == false)
              {
                reader.Read();
                string value = reader.Value;
                attachment.yiypg = value;
              }
              break;

            case "ContentLocation":
              if (reader.IsEmptyElement == false)
              {
                reader.Read();
                string value = reader.Value;
                attachment.duxov = value;
              }
              break;

            case "Size":
              if (reader.IsEmptyElement == false)
              {
                reader.Read();
                string value = reader.Value;
                // Convert.ToInt32 throws FormatException on non-numeric text and OverflowException
                // above 2147483647, so a size of 3221225472 fails here; fbgzj marks that a size
                // was read.
                attachment.odkgm = Convert.ToInt32(value);
                attachment.fbgzj = true;
              }
              break;

            case "LastModifiedTime":
              if (reader.IsEmptyElement == false)
              {
                reader.Read();
                string value = reader.Value;
                attachment.fkmkh = Convert.ToDateTime(value);
                attachment.jnzlp = true;
              }
              break;

            case "IsInline":
              if (reader.IsEmptyElement == false)
              {
                reader.Read();
                string value = reader.Value;
                // Convert.ToBoolean accepts only "true" or "false" in any case, with surrounding
                // spaces allowed, and throws on "1" or "0", unlike ReadContentAsBoolean in the
                // body reader.
                attachment.mmbwc = Convert.ToBoolean(value);
                attachment.zqrbv = true;
              }
              break;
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
