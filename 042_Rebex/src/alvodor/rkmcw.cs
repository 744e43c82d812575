/*
 * Reads a yomlw object from XML by handing every element or attribute node to the nkguy serializer
 * fetched with a null name. rxlqu returns the instance nddso holds for a name, creating and
 * registering one on a miss.
 */
namespace alvodor
{
    using ewmod;
using System;
    using System.Xml;
    
    
    internal class rkmcw : loqhh<yomlw> {
        
        public static rkmcw rxlqu(string name) {
            rkmcw instance = nddso.peips<rkmcw>(name);
            if ((instance == null)) {
                instance = new rkmcw(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        
        private nkguy baseSerializer;
        
        public rkmcw(string name) : 
                base(name) {
            this.baseSerializer = nkguy.uhyyf(null);
        }
        
        public override void uyzam(XmlReader reader, yomlw target) {
            if (this.qqgqu(reader)) {
                this.uzcoh(reader);
            }
            do {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    // yomlw must convert implicitly to jndhx for this call to compile. ToFolderId
                    // and FolderIds are therefore read by nkguy's switch, and anything else falls
                    // through to udmmu.dlrkl.
                    this.baseSerializer.uyzam(reader, target);
                }
                if (this.ibdvv) {
                    this.uzcoh(reader);
                }
            }
            while ((this.ovvrv(reader) == true));
        }
    }
}
