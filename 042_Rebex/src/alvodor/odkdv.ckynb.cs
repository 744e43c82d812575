/*
 * Writes an sctrv as XML by passing each string in its efgad collection to nvzew.ahnxp as a Value
 * element in the Exchange 2006 types namespace, inside a wrapper element only when uhbjz is set.
 * Instances are shared through the cilai cache. hpmwr looks one up under the key namespaceUri +
 * "/" + elementName and only constructs and registers a new one when the lookup returns null.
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

    internal class ckynb : nchqh<sctrv>
    {
        public static ckynb hpmwr(string elementName, string namespaceUri)
        {
            // For elementName "Items" and namespaceUri "urn:x" the cache key is "urn:x/Items".
            ckynb serializer = cilai.uohqr<ckynb>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new ckynb(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public ckynb(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }

        public override void jsriw(XmlWriter writer, sctrv obj)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            // A null efgad writes no Value elements, only the wrapper if any.
            if (obj.efgad != null)
            {
                foreach (string value in obj.efgad)
                {

                    if (value.GetType() == typeof(string))
                    {
                        nvzew.ahnxp(
                            writer, (string)value,
                            "Value", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

                    }
                }
            }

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
