/*
 * Keeps one shared instance per name and namespace pair, and writes the instance as an empty XML
 * element.
 */
namespace snsrg
{
    using System.Xml;
    using txjfr;
    using yrkcg;
    using wlyep;
    using pgltx;
    using bzird;
    using msths;
    using tamqk;
    using suzyr;
    using ltnce;
    using gracs;
    using agbbi;
    using vuydb;
    using puoqr;

    internal class bwbbi : hovin { 
    
        public static bwbbi fqsbz(string name, string ns)
        {
            // The lookup key joins namespace and name with a slash, so name "a" in namespace
            // "urn:x" gives "urn:x/a".
            bwbbi searchableMailboxResolution = lqjbm.rgdlf<bwbbi>(ns + "/" + name);
            if (searchableMailboxResolution == null)
            {
                searchableMailboxResolution = new bwbbi(name, ns);
                // Registering the new instance makes later calls with the same pair return it.
                lqjbm.uqhxb(searchableMailboxResolution);
            }
            return searchableMailboxResolution;
        }
    
    
        public bwbbi(string name, string ns) : 
                base(name, ns) {
        }
        
        public void kmfvf(System.Xml.XmlWriter writer, jlgcu context) {
            // Start and end use the same check, so nothing is written when vldsf is null.
            if ((this.vldsf != null)) {
                writer.WriteStartElement(wnhyv.kmhpf(ywmza), this.vldsf, ywmza);
            }
            if ((this.vldsf != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
