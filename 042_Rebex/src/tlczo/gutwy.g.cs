namespace tlczo {

    using System.Xml;

    internal class StringArraySerializer : fppov <ztpro> {

        new public static StringArraySerializer GetInstance(string sName, string sType) {
            StringArraySerializer p = tnmbt.pefhb<StringArraySerializer>(sType + "/" + sName);
            if (p == null) {
                p = new StringArraySerializer(sName, sType);
                tnmbt.zahri(p);
            }
            return p;
        }

        public StringArraySerializer(string sName, string sType)
            : base(sName, sType) {}

        public override void uofia(System.Xml.XmlWriter writer, ztpro p) {
            if (wryev != null) {
                writer.WriteStartElement(brmfq.ncoju(flcze), wryev, flcze);
            }
            if (p.iisry != null) {
                foreach ( string o in p.iisry ) {
                    dkqek.voctw(writer, o, "String", "http://schemas.microsoft.com/exchange/services/2006/types", uvmwm.bpqdr);
                }
            }
            if (wryev != null) {
                writer.WriteEndElement();
            }
        }
    }
}
