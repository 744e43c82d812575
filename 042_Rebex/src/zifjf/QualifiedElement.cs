/*
 * Fetches an element object keyed by namespace and name, creating and registering one when the
 * lookup returns null, and writes it to XML as an empty element.
 */
namespace zifjf
{
using System.Xml;
using zzaaz.fnddy.wztoh;

    internal class QualifiedElement: oapbu
    {
#region METHODS [Xml serialization]
        public static QualifiedElement GetOrCreate(string name, string namespaceUri)
        {
            // The key joins the URI and name with a slash, e.g. "urn:a" and "item" give
            // "urn:a/item".
            QualifiedElement model = xrpdl.objmg<QualifiedElement>(namespaceUri + "/" + name);
            if (null == model)
            {
                model = new QualifiedElement(name, namespaceUri);
                xrpdl.uexvo(model);
            }
            return model;
        }

        public QualifiedElement(string name, string namespaceUri): base(name, namespaceUri) {}

        public void ukakl(XmlWriter writer, kzicc context)
        {
            if (null != vylrz)
            {
                // The prefix comes from dclgd.adohi on hrgjn. Nothing is written before the
                // matching end, so the element stays empty.
                writer.WriteStartElement(dclgd.adohi(hrgjn), vylrz, hrgjn);
            }
            if (null != vylrz)
            {
                writer.WriteEndElement();
            }
        }
#endregion
    }
}
