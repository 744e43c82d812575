/*
 * Fills a dkiqx from XML by walking the reader and matching each element's local name. Groups and
 * Items subtrees go to the nwyhb and yosso serializers. The paging and count fields are read as
 * integers or a boolean straight from the current node.
 */
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Cryptography;
using System;
using System.Xml;

namespace kdbmv
{
  internal class dvnbj : wmkpm<dkiqx>
  {
    private nwyhb groupsSerializer;
    private yosso itemsSerializer;
    
    /// <summary>
    /// A null result from kyvmi.pzgoh for this element name leads to a new dvnbj, which is
    /// registered through kyvmi.dzxae.
    /// </summary>
    public static dvnbj zwqao(string elementName)
    {
      dvnbj serializer = kyvmi.pzgoh<dvnbj>(elementName);
      if (serializer == null)
      {
        serializer = new dvnbj(elementName);
        kyvmi.dzxae(serializer);
      }
      return serializer;
    }
    
    public dvnbj(string elementName) : 
            base(elementName)
    {
    }
    
    public override void acrsd(XmlReader reader, dkiqx item)
    {
      if (jxunj(reader))
      {
        yvdwq(reader);
      }
      
      do
      {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
        {
          switch (reader.LocalName)
          {
            // Groups and Items both store into ypcva, so when both appear the one read last is
            // kept.
            case "Groups":
              groupsSerializer = nwyhb.aflxe("Groups");
              item.ypcva = groupsSerializer.weocm(reader.ReadSubtree());
              fwmup(reader, "Groups");
              break;
            case "Items":
              itemsSerializer = yosso.gfdxd("Items");
              item.ypcva = itemsSerializer.weocm(reader.ReadSubtree());
              fwmup(reader, "Items");
              break;
            case "IndexedPagingOffset":
              // Each numeric field has a companion flag that is set true only after parsing
              // succeeds, so a present value of 0 can be told apart from an absent one; text that
              // is not a valid integer throws before the flag is set.
              item.vhuts = reader.ReadContentAsInt();
              item.oqpjk = true;
              break;
            case "NumeratorOffset":
              item.jpdrv = reader.ReadContentAsInt();
              item.dbsne = true;
              break;
            case "AbsoluteDenominator":
              item.voxmw = reader.ReadContentAsInt();
              item.oehkm = true;
              break;
            case "IncludesLastItemInRange":
              // The flag jtuyw marks that svdrb came from the XML, since false alone cannot show
              // presence.
              item.svdrb = reader.ReadContentAsBoolean();
              item.jtuyw = true;
              break;
            case "TotalItemsInView":
              item.bqisb = reader.ReadContentAsInt();
              item.myjcv = true;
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
