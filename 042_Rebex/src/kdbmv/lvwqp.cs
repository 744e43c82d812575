/*
 * Fills a qslto by handing a RecognitionId child to the ivtao reader, which extracts its
 * RequestId. Every other element or attribute node goes to one zhxsz reader created in the
 * constructor. The nlbkr that ivtao returns is stored in siwmr.
 */
using System;
using System.Xml;
namespace kdbmv
{
    internal class lvwqp : wmkpm<qslto>
    {
        private zhxsz fallbackReader;

        private ivtao recognitionIdReader;

        public static lvwqp wumul(string elementName)
        {
            lvwqp reader = kyvmi.pzgoh<lvwqp>(elementName);
            if (reader == null)
            {
                reader = new lvwqp(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }

        public lvwqp(string elementName) : base(elementName)
        {
            fallbackReader = zhxsz.jhuyf(null);
        }

        public override void acrsd(XmlReader xr, qslto result)
        {
            if (jxunj(xr))
            {
                yvdwq(xr);
            }
            do
            {
                if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
                {
                    if (xr.LocalName == "RecognitionId")
                    {
                        // The ivtao reader is fetched through its factory on every match;
                        // recognitionIdReader simply holds the latest one.
                        recognitionIdReader = ivtao.uabgm("RecognitionId");
                        // ReadSubtree confines the nested parse to RecognitionId and its
                        // descendants.
                        result.siwmr = recognitionIdReader.weocm(xr.ReadSubtree());
                        fwmup(xr, "RecognitionId");
                    }
                    else
                    {
                        fallbackReader.acrsd(xr, result);
                    }
                }
                if (yqwke)
                {
                    yvdwq(xr);
                }
            }
            while (mnarx(xr));
        }
    }
}
