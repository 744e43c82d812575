/*
 * Fills an oeofq from XML by passing each element or attribute node it visits to a szijs reader;
 * it matches no element names of its own.
 */
using System;
using System.Xml;

namespace rtuin
{
    internal class ammhv : dlzjm<oeofq>
    {
        private szijs innerReader;
        
        /// <summary>
        /// Returns what tjugs.dcvcu gives for elementName; only when that is null does it build a
        /// new instance and pass it to tjugs.bxkbt before returning it.
        /// </summary>
        public static ammhv jhcof(string elementName)
        {
            ammhv cached = tjugs.dcvcu<ammhv>(elementName);
            ammhv instance = cached == null ? null : cached;
            
            if ( instance == null)
            {
                instance = new ammhv(elementName);
                tjugs.bxkbt(instance);
            }
            
            return instance;
        }

        public ammhv(string elementName) : base(elementName)
        {
            // Obtained through szijs.rcflr with a null name, which runs the same lookup-or-create
            // path.
            innerReader = szijs.rcflr(null);
        }
        
        public override void pnnag(System.Xml.XmlReader reader, oeofq target)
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
                            // The oeofq target is passed where szijs.pnnag expects a wlwvf, so
                            // oeofq must convert implicitly to that type for this to compile.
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
