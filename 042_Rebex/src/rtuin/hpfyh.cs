/*
 * Fills a twgth from XML by handing each element or attribute node it visits to a szijs reader; no
 * element name is matched here.
 */
using System;
using System.Xml;

namespace rtuin
{
    internal class hpfyh : dlzjm<twgth>
    {
        private szijs innerReader;
        
        /// <summary>
        /// Returns the result of tjugs.dcvcu for elementName; only when that is null is a new hpfyh
        /// constructed and passed to tjugs.bxkbt.
        /// </summary>
        public static hpfyh eeqsw(string elementName)
        {
            hpfyh cached = tjugs.dcvcu<hpfyh>(elementName);
            hpfyh instance = cached == null ? null : cached;
            
            if ( instance == null)
            {
                instance = new hpfyh(elementName);
                tjugs.bxkbt(instance);
            }
            
            return instance;
        }

        public hpfyh(string elementName) : base(elementName)
        {
            // Comes from szijs.rcflr with a null name, through the same lookup-or-create path.
            innerReader = szijs.rcflr(null);
        }
        
        public override void pnnag(System.Xml.XmlReader reader, twgth target)
        {
            if (lbfyj(reader) == true)
            {
                kauyc(reader);
            }
            
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                    default:
                        {
                            // A twgth is passed where szijs.pnnag takes a wlwvf, so twgth must
                            // convert implicitly to wlwvf for this call to compile.
                            innerReader.pnnag(reader, target);
                        }
                       
                        break;
                    }
                }
                
                if (tmjpg == true)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader) == true);
        }
    }
}
