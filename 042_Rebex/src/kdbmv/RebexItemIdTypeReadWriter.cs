/*
 * Reads an iheoq instance from XML by copying the Value of each text node it visits into tgggs.
 * Element, attribute, whitespace and CDATA nodes are not copied.
 */
using System.Xml;

namespace kdbmv
{
    internal class RebexItemIdTypeReadWriter : wmkpm<iheoq>
    {
        
        /// <summary>
        /// A new instance is created and handed to kyvmi.dzxae only when kyvmi.pzgoh yields null
        /// for elementName.
        /// </summary>
        public static RebexItemIdTypeReadWriter GetOrCreate(string elementName)
        {
            RebexItemIdTypeReadWriter rebexItemIdTypeReadWriter = kyvmi.pzgoh<RebexItemIdTypeReadWriter>(elementName);
            if (rebexItemIdTypeReadWriter == null)
            {
                rebexItemIdTypeReadWriter = new RebexItemIdTypeReadWriter(elementName);
                kyvmi.dzxae(rebexItemIdTypeReadWriter);
            }
            return rebexItemIdTypeReadWriter;
        }
        
        public RebexItemIdTypeReadWriter(string elementName) : 
                base(elementName)
        {
        }
        
        public override void acrsd(System.Xml.XmlReader reader, iheoq s)
        {
            if (jxunj(reader))
            {
                yvdwq(reader);
            }
            do
            {
                if ((reader.NodeType == System.Xml.XmlNodeType.Text))
                {
                    // Each text node replaces the previous value, so with several text nodes tgggs
                    // ends with the last one; if none is visited, tgggs keeps its prior value.
                    s.tgggs = reader.Value;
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
