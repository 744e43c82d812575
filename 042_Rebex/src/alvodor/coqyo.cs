/*
 * Reads a bsgak object from XML by handing every element or attribute node, unchanged, to the
 * nkguy serializer fetched with a null name. bxnld returns the instance nddso holds for a name,
 * creating and registering one when peips finds none.
 */
namespace alvodor
{
    using ewmod;
using System;
    using System.Xml;
    
    
    internal class coqyo : loqhh<bsgak> {
        
        public static coqyo bxnld(string name) {
            coqyo instance = nddso.peips<coqyo>(name);
            if ((instance == null)) {
                instance = new coqyo(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        
        private nkguy baseSerializer;
        
        public coqyo(string name) : 
                base(name) {
            this.baseSerializer = nkguy.uhyyf(null);
        }
        
        public override void uyzam(XmlReader reader, bsgak target) {
            if (this.qqgqu(reader)) {
                this.uzcoh(reader);
            }
            do {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    // Passing a bsgak where nkguy.uyzam expects a jndhx compiles only because
                    // bsgak converts implicitly to jndhx. ToFolderId and FolderIds are therefore
                    // parsed by nkguy's switch.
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
