/*
 * Fills a tkttm with its GroupedItems entries. Each entry is parsed by the evetn serializer and
 * appended to a list, which is written back to vbyhy as an array at the end.
 */
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Cryptography;
using System;
using System.Xml;
using System.Collections.Generic;

namespace kdbmv
{
  internal class nwyhb : wmkpm<tkttm>
  {
    private evetn groupedItemsSerializer;
    
    public static nwyhb aflxe(string elementName)
    {
      nwyhb serializer = kyvmi.pzgoh<nwyhb>(elementName);
      if (serializer == null)
      {
        serializer = new nwyhb(elementName);
        kyvmi.dzxae(serializer);
      }
      return serializer;
    }
    
    public nwyhb(string elementName) : 
            base(elementName)
    {
    }
    
    public override void acrsd(XmlReader reader, tkttm item)
    {
      if (jxunj(reader))
      {
        yvdwq(reader);
      }
      
      // The list starts from any existing vbyhy, so calling acrsd again on the same item appends
      // to the earlier groups; for example, 2 existing groups plus 1 read gives 3.
      List<qlsoc> groupedItems;
      if (item.vbyhy == null)
      {
        groupedItems = new List<qlsoc>();
      }
      else
      {
        groupedItems = new List<qlsoc>(item.vbyhy);
      }
      
      do
      {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
        {
          if (reader.LocalName == "GroupedItems")
          {
            groupedItemsSerializer = evetn.cfkku("GroupedItems");
            groupedItems.Add(groupedItemsSerializer.weocm(reader.ReadSubtree()));
            fwmup(reader, "GroupedItems");
          }
        }
        
        if (yqwke)
        {
          yvdwq(reader);
        }
      }
      while (mnarx(reader));
      
      // Runs after the loop ends, so vbyhy is never null after a call, even when no GroupedItems
      // were found.
      item.vbyhy = groupedItems.ToArray();
    }
  }
}
