/*
 * Writes an item's start date to XML as a StartDate element in the Exchange Web Services types
 * namespace, and shares one instance per name and namespace pair.
 */
using Rebex.Security.Certificates;
using Rebex.Net;
using Rebex.IO;
using Rebex.Utils;
using Rebex.Mail;
using Rebex.Mail.Xml;
using Rebex.Mime.Headers;
using Rebex.Mime;
using Rebex;
using System.Xml;
using Rebex.Common;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Xml.Schema;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;
using System.Security.Cryptography;
namespace amimk {
    internal class StartDateProperty : qkxqu {
        public static StartDateProperty GetOrCreate(string name, string namespaceUri) {
            // The lookup key joins namespace and name with a slash: name "Start" in namespace
            // "urn:x" gives "urn:x/Start". A null result creates a new instance and passes it to
            // upsae.rlibw.
            StartDateProperty property = upsae.wcejb<StartDateProperty>(namespaceUri + "/" + name);
            if (property == null) {
                property = new StartDateProperty(name, namespaceUri);
                upsae.rlibw(property);
            }
            return property;
        }
        public StartDateProperty(string name, string namespaceUri) : base(name, namespaceUri) {
        }
        public void WriteStartDate(System.Xml.XmlWriter writer, lrasi item) {
            // When jdalw is set, StartDate is nested in an element named jdalw in namespace aitsw.
            // The end element is written under the same check, so the output stays balanced.
            if (jdalw != null) {
                writer.WriteStartElement(diowx.ukkyy(aitsw), jdalw, aitsw);
            }
            // The value comes from item.oadsi. The element name and namespace are fixed and do not
            // depend on this property's own name.
            bdakh.wslbl(writer, item.oadsi, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", pxeft.lmuzh);
            if (jdalw != null) {
                writer.WriteEndElement();
            }
        }
    }
}
