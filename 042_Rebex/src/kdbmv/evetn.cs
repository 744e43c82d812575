/*
 * Fills a qlsoc from XML. GroupIndex is kept as its raw text, Items is handed to the yosso
 * serializer, and any other element is left untouched.
 */
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Cryptography;
using System;
using System.Xml;

namespace kdbmv
{
  internal class evetn : wmkpm<qlsoc>
  {
    private yosso itemsSerializer;
    
    /// <summary>
    /// Returns kyvmi's evetn for this name, creating and registering one when none is found.
    /// </summary>
    public static evetn cfkku(string elementName)
    {
      evetn serializer = kyvmi.pzgoh<evetn>(elementName);
      if (serializer == null)
      {
        serializer = new evetn(elementName);
        kyvmi.dzxae(serializer);
      }
      return serializer;
    }
    
    public evetn(string elementName) : 
            base(elementName)
    {
    }
    
    public override void acrsd(XmlReader reader, qlsoc item)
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
          if (localName == "GroupIndex")
          {
            // An empty GroupIndex element is skipped, so nvrmp keeps whatever value it had before.
            if (!reader.IsEmptyElement)
            {
              reader.Read();
              string value = reader.Value;
              item.nvrmp = value;
            }
          }
          else if (localName == "Items")
          {
            // The serializer is fetched by element name on each match rather than reused from the
            // field, and its result replaces cldtu.
            itemsSerializer = yosso.gfdxd("Items");
            item.cldtu = itemsSerializer.weocm(reader.ReadSubtree());
            fwmup(reader, "Items");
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
