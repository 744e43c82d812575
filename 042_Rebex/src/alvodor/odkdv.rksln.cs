/*
 * Writes a juuia as XML within an optional wrapper element. A dvxll serializer first writes the
 * base members, then knufp is written as a FieldURI element in the Exchange 2006 types namespace.
 * fwqey returns the instance that cilai has cached under namespaceUri + "/" + elementName, and
 * constructs and registers a new one only when the lookup misses.
 */
using System.Xml;

using Rebex;
using alvodor.Rebex.Security.Cryptography;
using Rebex.Net;
using Rebex.Security.Certificates;

using Rebex.WebServices.Exchange;
using Rebex;

#pragma warning disable 0618
#pragma warning disable 0649
#pragma warning disable 0626
#pragma warning disable 1591
#pragma warning disable 0659
namespace alvodor
{
    #region serializers_mixin

    internal class rksln : nchqh<juuia>
    {
        private dvxll baseSerializer;

        public static rksln fwqey(string elementName, string namespaceUri)
        {
            rksln serializer = cilai.uohqr<rksln>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new rksln(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public rksln(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
            // Created with a null element name and the same namespace as this serializer.
            baseSerializer = dvxll.xgxbf(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, juuia obj)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            // Base elements precede FieldURI because output order follows call order.
            baseSerializer.eyqak(writer, obj);

            nvzew.cnbca(
                writer, obj.knufp,
                "FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);

            // Mirrors the opening check so an end element is written only when a start element
            // was.
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    #endregion
}
