/*
 * Reads an element into a dylqo. It turns every NonIndexableItemStatistic under
 * NonIndexableItemStatistics into a goszp, parsed by aqoif, and stores them as an array. Any other
 * element goes to the brpvm serializer taken in the constructor, which fills the same target. The
 * statistics list is read through a dedicated subtree reader, in a loop that runs while qrwkp
 * returns true.
 */
using xxeeh;
using System;

namespace xxeeh
{
    class pqjtc : qcrqy<dylqo>
    {
        brpvm baseSerializer;
        
        aqoif statisticSerializer;
        
        public static pqjtc jnsbv(string elementName)
        {
            pqjtc existing = ishkr.iscur<pqjtc>(elementName);
            pqjtc serializer = (existing == null ? new pqjtc(elementName)
            : existing);
            if ((existing == null))
            {
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public pqjtc(string elementName) :
            base(elementName)
        {
            // The base serializer is obtained once with a null argument and kept for all later
            // reads.
            baseSerializer = brpvm.vtrgv(null);
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, dylqo target)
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
                    if ((reader.LocalName == "NonIndexableItemStatistics"))
                    {
                        // ReadSubtree gives a reader limited to this element and its descendants,
                        // so the inner loop stays within the list.
                        System.Xml.XmlReader statisticsReader = reader.ReadSubtree();
                        System.Collections.Generic.List<goszp> statistics = new System.Collections.Generic.List<goszp>();
                        for (
                        ; (qrwkp(statisticsReader) == true); 
                        )
                        {
                            if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                            {
                                if ((statisticsReader.LocalName == "NonIndexableItemStatistic"))
                                {
                                    // aqoif.zijwi is called for each matching child, and psqsz
                                    // parses that child's subtree. Children with other names are
                                    // not added.
                                    statisticSerializer = aqoif.zijwi("NonIndexableItemStatistic");
                                    statistics.Add(statisticSerializer.psqsz(statisticsReader.ReadSubtree()));
                                    jkkwj(reader, "NonIndexableItemStatistic");
                                }
                            }
                            // mpjoc is applied to the subtree reader on every pass, whether or not
                            // the node was added.
                            mpjoc(statisticsReader);
                        }
                        // The array is assigned even with zero entries, so rfitu ends up empty
                        // rather than null in that case.
                        target.rfitu = statistics.ToArray();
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
