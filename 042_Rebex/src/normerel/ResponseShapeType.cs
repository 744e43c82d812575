/*
 * Gets or creates ResponseShapeType instances keyed by namespace URI and local name, and writes a
 * value's buwrk member as "Format" in the Exchange types namespace, wrapped in an element only
 * when ljved is set.
 */
using System.Xml;

using Rebex;
using Rebex.Net;
using Rebex.Mail;

namespace normerel
{
	internal class ResponseShapeType : jefez
	{
        public static ResponseShapeType GetOrCreate(string objectLocalName, string objectNamespaceUri)
        {
            // The key is the namespace URI, a slash, then the local name; when nothing is found, a
            // new instance is created and handed to uluje.kytyd.
            var obj = uluje.rvtto<ResponseShapeType>(objectNamespaceUri + "/" + objectLocalName);
            if (obj is null)
            {
                obj = new ResponseShapeType(objectLocalName, objectNamespaceUri);
                uluje.kytyd(obj);
            }

            return obj;
        }

        public ResponseShapeType(string localName, string namespaceUri) : base(localName, namespaceUri) { }

        public void WriteValue(XmlWriter writer, nhyxn value)
        {
            // The same flag guards both the start and end element, which keeps the writer's
            // nesting balanced.
            bool saveTypeAttrubute = base.ljved is object;
            if (saveTypeAttrubute)
                writer.WriteStartElement(ktcpa.dyktl(ngpmx), ljved, ngpmx);

            dkbka.xfeco(writer, value.buwrk, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", osmgu.dwbzi);

            if (saveTypeAttrubute)
                writer.WriteEndElement();
        }
    }
}
