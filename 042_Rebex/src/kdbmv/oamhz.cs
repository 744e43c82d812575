/*
 * Fills an ostya from XML. Each Group inside Groups is parsed by the nldze serializer into an
 * array, and PhotoUrl is kept as raw text. Every other element is passed, with the same reader and
 * item, to a zhxsz fallback created in the constructor.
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
  internal class oamhz : wmkpm<ostya>
  {
    private zhxsz fallbackSerializer;
    private nldze groupSerializer;
    
    /// <summary>
    /// A null result from kyvmi.pzgoh for this element name leads to a new oamhz, which is
    /// registered through kyvmi.dzxae.
    /// </summary>
    public static oamhz bkoaa(string elementName)
    {
      oamhz serializer = kyvmi.pzgoh<oamhz>(elementName);
      if (serializer == null)
      {
        serializer = new oamhz(elementName);
        kyvmi.dzxae(serializer);
      }
      return serializer;
    }
    
    public oamhz(string elementName) : 
            base(elementName)
    {
      fallbackSerializer = zhxsz.jhuyf(null);
    }
    
    public override void acrsd(XmlReader reader, ostya item)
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
          if (localName == "Groups")
          {
            // Groups is walked with its own subtree reader, stepped by biwiw and yvdwq, and each
            // Group found is parsed from a further subtree.
            XmlReader groupsReader = reader.ReadSubtree();
            List<wtdgn> groups = new List<wtdgn>();
            while (biwiw(groupsReader))
            {
              if (reader.NodeType == XmlNodeType.Element)
              {
                if (groupsReader.LocalName == "Group")
                {
                  groupSerializer = nldze.zkbuh("Group");
                  groups.Add(groupSerializer.weocm(groupsReader.ReadSubtree()));
                  fwmup(reader, "Group");
                }
              }
              
              yvdwq(groupsReader);
            }
            
            // Replaces any earlier oshkb; Groups with no Group children gives an empty array
            // rather than null.
            item.oshkb = groups.ToArray();
          }
          else if (localName == "PhotoUrl")
          {
            // An empty PhotoUrl element is skipped, and jlawv keeps its previous value.
            if (!reader.IsEmptyElement)
            {
              reader.Read();
              string photoUrl = reader.Value;
              item.jlawv = photoUrl;
            }
          }
          else
          {
            fallbackSerializer.acrsd(reader, item);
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
