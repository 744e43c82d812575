/*
 * Fills a txckj from XML by walking the reader's nodes and routing each element by its local name.
 * RootFolder content goes to the dvnbj serializer. Term elements found inside HighlightTerms go to
 * the vdyjj serializer, and their results are gathered into an array. Any other element goes to a
 * zhxsz fallback that works on the same reader and item.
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
  internal class crisa : wmkpm<txckj>
  {
    private zhxsz fallbackSerializer;
    private dvnbj rootFolderSerializer;
    private vdyjj termSerializer;
    
    /// <summary>
    /// Asks kyvmi for a crisa under this element name, and only when that returns null builds one
    /// and passes it to kyvmi.dzxae.
    /// </summary>
    public static crisa zlpxp(string elementName)
    {
      crisa serializer = kyvmi.pzgoh<crisa>(elementName);
      if (serializer == null)
      {
        serializer = new crisa(elementName);
        kyvmi.dzxae(serializer);
      }
      return serializer;
    }
    
    public crisa(string elementName) : 
            base(elementName)
    {
      // Created once in the constructor, so every unmatched element in acrsd reuses this one
      // fallback.
      fallbackSerializer = zhxsz.jhuyf(null);
    }
    
    public override void acrsd(XmlReader reader, txckj item)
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
          if (localName == "RootFolder")
          {
            rootFolderSerializer = dvnbj.zwqao("RootFolder");
            item.sbnpc = rootFolderSerializer.weocm(reader.ReadSubtree());
            fwmup(reader, "RootFolder");
          }
          else if (localName == "HighlightTerms")
          {
            // HighlightTerms is walked with its own subtree reader, stepped by biwiw and yvdwq,
            // and each Term is parsed from a further subtree.
            XmlReader termsReader = reader.ReadSubtree();
            List<hghcx> terms = new List<hghcx>();
            while (biwiw(termsReader))
            {
              if (reader.NodeType == XmlNodeType.Element)
              {
                if (termsReader.LocalName == "Term")
                {
                  termSerializer = vdyjj.zclxt("Term");
                  terms.Add(termSerializer.weocm(termsReader.ReadSubtree()));
                  fwmup(reader, "Term");
                }
              }
              
              yvdwq(termsReader);
            }
            
            // Replaces any earlier yhftm rather than adding to it; HighlightTerms with no Term
            // children yields an empty array, not null.
            item.yhftm = terms.ToArray();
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
