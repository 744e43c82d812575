/*
 * Fills an hghcx from XML by copying the text of its Scope and Value child elements into qorsl and
 * tzqkw; other elements are ignored.
 */
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Cryptography;
using System;
using System.Xml;

namespace kdbmv
{
  internal class vdyjj : wmkpm<hghcx>
  {
    
    
    public static vdyjj zclxt(string elementName)
    {
      vdyjj serializer = kyvmi.pzgoh<vdyjj>(elementName);
      if (serializer == null)
      {
        serializer = new vdyjj(elementName);
        kyvmi.dzxae(serializer);
      }
      return serializer;
    }
    
    public vdyjj(string elementName) : 
            base(elementName)
    {
    }
    
    public override void acrsd(XmlReader reader, hghcx item)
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
          if (localName == "Scope")
          {
            // IsEmptyElement is checked first because on an empty element reader.Read() would move
            // past it instead of onto a text node; the skipped field keeps its old value.
            if (!reader.IsEmptyElement)
            {
              reader.Read();
              string scope = reader.Value;
              item.qorsl = scope;
            }
          }
          else if (localName == "Value")
          {
            // Follows the same rule as Scope: an empty Value element leaves tzqkw unchanged.
            if (!reader.IsEmptyElement)
            {
              reader.Read();
              string value = reader.Value;
              item.tzqkw = value;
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
