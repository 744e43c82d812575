/*
 * Reads an lftfi instance from XML by copying the Value of each text node it visits into hhhpj.
 * Element, attribute, whitespace and CDATA nodes are not stored.
 */
using System.Xml;

namespace kdbmv
{
    internal class RebexTargetFolderIdTypeReadWriter : wmkpm<lftfi>
    {
        
        /// <summary>
        /// A new instance is made and registered through kyvmi.dzxae only when kyvmi.pzgoh returns
        /// null for elementName.
        /// </summary>
        public static RebexTargetFolderIdTypeReadWriter GetOrCreate(string elementName)
        {
            RebexTargetFolderIdTypeReadWriter rebexTargetFolderIdTypeReadWriter = kyvmi.pzgoh<RebexTargetFolderIdTypeReadWriter>(elementName);
            if (rebexTargetFolderIdTypeReadWriter == null)
            {
                rebexTargetFolderIdTypeReadWriter = new RebexTargetFolderIdTypeReadWriter(elementName);
                kyvmi.dzxae(rebexTargetFolderIdTypeReadWriter);
            }
            return rebexTargetFolderIdTypeReadWriter;
        }
        
        public RebexTargetFolderIdTypeReadWriter(string elementName) : 
                base(elementName)
        {
        }
        
        public override void acrsd(System.Xml.XmlReader reader, lftfi s)
        {
            if (jxunj(reader))
            {
                yvdwq(reader);
            }
            do
            {
                if ((reader.NodeType == System.Xml.XmlNodeType.Text))
                {
                    // Each text node overwrites hhhpj, so split text leaves only the last piece;
                    // if no text node is visited, hhhpj keeps whatever it held before.
                    s.hhhpj = reader.Value;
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
