/*
 * Reads an ndyse instance from XML by copying the Value of each text node it visits into oxewd. No
 * names are matched, and no other node kind is stored.
 */
using System.Xml;

namespace kdbmv
{
    internal class RebexSourceFolderIdTypeReadWriter : wmkpm<ndyse>
    {
        
        /// <summary>
        /// Builds, registers with kyvmi.dzxae, and returns a new instance only when kyvmi.pzgoh
        /// returns null for elementName.
        /// </summary>
        public static RebexSourceFolderIdTypeReadWriter GetOrCreate(string elementName)
        {
            RebexSourceFolderIdTypeReadWriter rebexSourceFolderIdTypeReadWriter = kyvmi.pzgoh<RebexSourceFolderIdTypeReadWriter>(elementName);
            if (rebexSourceFolderIdTypeReadWriter == null)
            {
                rebexSourceFolderIdTypeReadWriter = new RebexSourceFolderIdTypeReadWriter(elementName);
                kyvmi.dzxae(rebexSourceFolderIdTypeReadWriter);
            }
            return rebexSourceFolderIdTypeReadWriter;
        }
        
        public RebexSourceFolderIdTypeReadWriter(string elementName) : 
                base(elementName)
        {
        }
        
        public override void acrsd(System.Xml.XmlReader reader, ndyse s)
        {
            if (jxunj(reader))
            {
                yvdwq(reader);
            }
            do
            {
                if ((reader.NodeType == System.Xml.XmlNodeType.Text))
                {
                    // Only nodes of type Text are copied, so CDATA or whitespace content is not
                    // stored; with several text nodes, the last one wins, and with none, oxewd
                    // keeps its prior value.
                    s.oxewd = reader.Value;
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
