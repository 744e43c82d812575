/*
 * Writes an rwhys as XML inside an optional wrapper element. A dvxll serializer first writes the
 * object's base members, then bzpdy goes out as FieldURI and lgwim as FieldIndex, both in the
 * Exchange 2006 types namespace. bbcxu returns the instance cached by cilai under namespaceUri +
 * "/" + elementName, and creates and registers a new one only when none is found.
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

    internal class lqatn : nchqh<rwhys>
    {
        private dvxll baseSerializer;

        public static lqatn bbcxu(string elementName, string namespaceUri)
        {
            lqatn serializer = cilai.uohqr<lqatn>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new lqatn(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public lqatn(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
            // The base serializer is created with a null element name and this serializer's
            // namespace.
            baseSerializer = dvxll.xgxbf(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, rwhys obj)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            // Base members come first because the writer emits elements in call order.
            baseSerializer.eyqak(writer, obj);

            nvzew.cnbca(
                writer, obj.bzpdy,
                "FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);

            nvzew.ahnxp(
                writer, obj.lgwim,
                "FieldIndex", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);

            // Must match the check at the start, or the writer's element nesting would be left
            // unbalanced.
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    #endregion
}
