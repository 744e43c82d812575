namespace tlczo {

    using System.Xml;

    internal class ManagementRoleSerializer : fppov <zjvbz> {

        new public static ManagementRoleSerializer GetInstance(string sName, string sType) {
            ManagementRoleSerializer p = tnmbt.pefhb<ManagementRoleSerializer>(sType + "/" + sName);
            if (p == null) {
                p = new ManagementRoleSerializer(sName, sType);
                tnmbt.zahri(p);
            }
            return p;
        }

        public ManagementRoleSerializer(string sName, string sType)
            : base(sName, sType) {}

        public override void uofia(System.Xml.XmlWriter writer, zjvbz p) {
            if (wryev != null) {
                writer.WriteStartElement(brmfq.ncoju(flcze), wryev, flcze);
            }
            if (p.jyuvo != null) {
                writer.WriteStartElement("t", "UserRoles", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach ( string o in p.jyuvo ) {
                    dkqek.voctw(writer, o, "Role", "http://schemas.microsoft.com/exchange/services/2006/types", uvmwm.bpqdr);
                }
                writer.WriteEndElement();
            }
            if (p.dlihd != null) {
                writer.WriteStartElement("t", "ApplicationRoles", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach ( string o in p.dlihd ) {
                    dkqek.voctw(writer, o, "Role", "http://schemas.microsoft.com/exchange/services/2006/types", uvmwm.bpqdr);
                }
                writer.WriteEndElement();
            }
            if (wryev != null) {
                writer.WriteEndElement();
            }
        }
    }
}
