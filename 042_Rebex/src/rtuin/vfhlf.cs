/*
 * Writes a knlox value as a fixed sequence of types-namespace elements: address parts, optional
 * coordinate and accuracy values, a formatted address, a location URI and a location source. These
 * sit inside a wrapper element when roqst is non-null. No base delegate is used, so every field is
 * written here in statement order. tywbw returns the wdrjs-registered instance.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace rtuin {
    internal class vfhlf : fsdzc<knlox> {
        public static vfhlf tywbw(string property, string xmlns) {
            vfhlf serializer;

            serializer = wdrjs.pbdvx<vfhlf>(xmlns + "/" + property);
            while (serializer == null) {
                serializer = new vfhlf(property, xmlns);
                wdrjs.qcusm(serializer);
                break;
            }

            return serializer;
        }

        public vfhlf(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace) {
        }

        public override void yybsn(XmlWriter writer, knlox value) {
            while (roqst != null) {

                writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
                break;
            }
            // These calls run unconditionally, so whether a missing Street, City or other part is
            // omitted is left to vjliv.vlxbk.
            vjliv.vlxbk(writer, value.pnzeg, "Street", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            vjliv.vlxbk(writer, value.wlegz, "City", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            vjliv.vlxbk(writer, value.ylxgo, "State", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            vjliv.vlxbk(writer, value.mxohm, "Country", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            vjliv.vlxbk(writer, value.qfqlo, "PostalCode", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            vjliv.vlxbk(writer, value.uahty, "PostOfficeBox", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            vjliv.vlxbk(writer, value.xxjsg, "Type", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            // Each of these five values is written only when its paired flag is false; for
            // example, depvo true skips Latitude. The flag, not the number, decides whether the
            // element appears.
            if (!value.depvo)
                vjliv.lbiov(writer, value.hxzje, "Latitude", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            if (!value.ulzns)
                vjliv.lbiov(writer, value.dholb, "Longitude", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            if (!value.oqnbx)
                vjliv.lbiov(writer, value.rrnng, "Accuracy", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            if (!value.qjpuc)
                vjliv.lbiov(writer, value.djtnd, "Altitude", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            if (!value.mmamy)
                vjliv.lbiov(writer, value.juahn, "AltitudeAccuracy", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            // FormattedAddress and LocationUri follow the coordinates, and moving these lines
            // reorders the output elements.
            vjliv.vlxbk(writer, value.tdsiy, "FormattedAddress", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            vjliv.vlxbk(writer, value.bvzkh, "LocationUri", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            // LocationSource is the last element and goes through vjliv.oiknc. Like the
            // coordinates, it is gated by its flag, ofgzw, being false.
            if (!value.ofgzw)
                vjliv.oiknc(writer, value.xaort, "LocationSource", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            // Closes the wrapper only when the start at the top was written, since both steps test
            // roqst.
            while (roqst != null) {

                writer.WriteEndElement();
                break;
            }
        }
    }
}
