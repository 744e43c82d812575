namespace tlczo {

    using System.Xml;

    internal class ServerVersionSerializer : fppov <fogil> {

        new public static ServerVersionSerializer GetInstance(string sName, string sType) {
            ServerVersionSerializer p = tnmbt.pefhb<ServerVersionSerializer>(sType + "/" + sName);
            if (p == null) {
                p = new ServerVersionSerializer(sName, sType);
                tnmbt.zahri(p);
            }
            return p;
        }

        public ServerVersionSerializer(string sName, string sType)
            : base(sName, sType) {}

        public override void uofia(System.Xml.XmlWriter writer, fogil p) {
            if (wryev != null) {
                writer.WriteStartElement(brmfq.ncoju(flcze), wryev, flcze);
            }
            {
                dkqek.cymft(writer, p.rttey, "Version", "http://schemas.microsoft.com/exchange/services/2006/types", uvmwm.kimgn);
            }
            if (wryev != null) {
                writer.WriteEndElement();
            }
        }
    }
}
