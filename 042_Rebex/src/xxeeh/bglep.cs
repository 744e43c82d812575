/*
 * Reads an element into a qbqfq and collects every DiscoverySearchConfiguration child of
 * DiscoverySearchConfigurations into an iqewf array, with crwlh parsing each entry. Any other
 * element reached in the main loop is handed, with the same reader and target, to the brpvm
 * serializer obtained in the constructor. The list is read through its own ReadSubtree reader, so
 * the inner loop driven by qrwkp stays within that one element.
 */
using xxeeh;
using System;

namespace xxeeh
{
    class bglep : qcrqy<qbqfq>
    {
        brpvm baseSerializer;
        
        crwlh configurationSerializer;
        
        public static bglep vnkxh(string elementName)
        {
            bglep existing = ishkr.iscur<bglep>(elementName);
            bglep serializer = (existing == null ? new bglep(elementName)
            : existing);
            if ((existing == null))
            {
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public bglep(string elementName) :
            base(elementName)
        {
            // brpvm.vtrgv is called with null once per instance, and the result is kept. Every
            // element that mtkvd does not recognise goes to it.
            baseSerializer = brpvm.vtrgv(null);
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, qbqfq target)
        {
            if ((gzoxv(reader) == true))
            {
                mpjoc(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                    || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    // Only the list element is handled here. Everything else falls to the else
                    // branch below.
                    if ((reader.LocalName == "DiscoverySearchConfigurations"))
                    {
                        System.Xml.XmlReader configurationsReader = reader.ReadSubtree();
                        System.Collections.Generic.List<iqewf> configurations = new System.Collections.Generic.List<iqewf>();
                        // The loop runs while qrwkp returns true for the subtree reader, and each
                        // pass ends with mpjoc on that same subtree reader.
                        for (
                        ; (qrwkp(configurationsReader) == true); 
                        )
                        {
                            if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                            {
                                if ((configurationsReader.LocalName == "DiscoverySearchConfiguration"))
                                {
                                    configurationSerializer = crwlh.niftf("DiscoverySearchConfiguration");
                                    // psqsz parses only the entry's own subtree, and jkkwj is then
                                    // called with the entry's name.
                                    configurations.Add(configurationSerializer.psqsz(configurationsReader.ReadSubtree()));
                                    jkkwj(reader, "DiscoverySearchConfiguration");
                                }
                            }
                            mpjoc(configurationsReader);
                        }
                        // The field is replaced even when no entry matched; in that case it holds
                        // an empty array, not null.
                        target.bnaoi = configurations.ToArray();
                    }
                    else
                    {
                        baseSerializer.mtkvd(reader, target);
                    }
                }
                if ((nkzhl == true))
                {
                    mpjoc(reader);
                }
            }
            while ((tlkha(reader) == true));
        }
    }
}
