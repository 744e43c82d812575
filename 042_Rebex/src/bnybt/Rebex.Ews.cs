/*
 * Finds or creates element definitions keyed by namespace and name, and writes a Format element in
 * the Exchange types namespace, wrapped in an outer element when tdhnb is set.
 */
namespace bnybt {
    class FormatElementDefinition:txbmh {
        public static FormatElementDefinition GetOrCreate(string name,string ns) {
            // The key is ns, a slash, then name; name "Item" in ns "t" gives "t/Item".
            FormatElementDefinition definition=lnrwg.cjxsq<FormatElementDefinition>(ns+"/"+name);
            if(definition==null) {
                definition=new FormatElementDefinition(name,ns);lnrwg.amtej(definition);
            }
            return definition;
        }
        public FormatElementDefinition(string name,string ns):base(name,ns) {
        }
        public void Write(System.Xml.XmlWriter writer,pvigd options) {
            // The same tdhnb check below closes this wrapper, keeping start and end elements
            // paired.
            if(tdhnb!=null) {
                writer.WriteStartElement(ppisx.xnumq(xfzde),tdhnb,xfzde);
            }
            migig.udcru(writer,options.kazaj ,"Format","http://schemas.microsoft.com/exchange/services/2006/types",mefzn.pwmgy);
            if(tdhnb!=null) {
                writer.WriteEndElement();
            }
        }
    }
}
