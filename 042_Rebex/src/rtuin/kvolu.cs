/*
 * Fills a dsefv from XML: the FolderChange children of FolderChanges become the gpxtx array, each
 * parsed by an fsluo reader, and every other element or attribute node is passed to the nphgb
 * reader's bfrjh. The surrounding loop uses lbfyj before its first pass, kauyc when tmjpg is true,
 * and repeats while xjgse returns true.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace rtuin
{
    internal class kvolu : dlzjm<dsefv>
    {
        private nphgb baseReader;
        private fsluo folderChangeReader;
        
        /// <summary>
        /// Returns the tjugs.dcvcu result for elementName, building and passing a new kvolu to
        /// tjugs.bxkbt only when that is null.
        /// </summary>
        public static kvolu xmlsi(string elementName)
        {
            kvolu cached = tjugs.dcvcu<kvolu>(elementName);
            kvolu instance = cached == null ? null : cached;
            
            if ( instance == null)
            {
                instance = new kvolu(elementName);
                tjugs.bxkbt(instance);
            }
            
            return instance;
        }

        public kvolu(string elementName) : base(elementName)
        {
            baseReader = nphgb.bewki(null);
        }
        
        public override void pnnag(System.Xml.XmlReader reader, dsefv target)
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
                    case "FolderChanges":
                        {
                            // The subtree reader limits the walk to FolderChanges and its
                            // descendants; only children named FolderChange add an entry, in the
                            // order they appear.
                            System.Xml.XmlReader changesReader = reader.ReadSubtree();
                            List<gxsbw> changes = new List<gxsbw>();
                            while (rzhry(changesReader) == true)
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (changesReader.LocalName)
                                    {
                                    case "FolderChange":
                                        {
                                            folderChangeReader = fsluo.kgvld("FolderChange");
                                            // No cast is used here, so wfwje's result must already
                                            // convert implicitly to gxsbw.
                                            changes.Add(folderChangeReader.wfwje(changesReader.ReadSubtree()));
                                            bhzob(reader, "FolderChange");
                                        }
                                       
                                        break;
                                    }
                                }
                                
                                kauyc(changesReader);
                            }
                            // With no FolderChange children, gpxtx is set to an empty array, not
                            // null.
                            target.gpxtx = changes.ToArray();
                        }
                       
                        break;
                    default:
                        {
                            // Any other name is passed to nphgb.bfrjh with this target.
                            baseReader.bfrjh(reader, target);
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
