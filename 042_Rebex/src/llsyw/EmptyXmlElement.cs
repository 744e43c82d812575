/*
 * Returns one shared empty element per namespace and name, fetching it from vfmpa or registering a
 * new one on a miss; WriteTo emits a start and end tag with nothing between.
 */
using System.Xml;

namespace llsyw
{
    internal class EmptyXmlElement : hjpof
    {
        public static EmptyXmlElement GetOrCreate(string name, string ns)
        {
            // The key joins ns and name with a slash, so ns "urn:a" and name "item" give
            // "urn:a/item".
            var element = vfmpa.lbpcw<EmptyXmlElement>(ns + "/" + name);
            if (element == null)
            {
                element = new EmptyXmlElement(name, ns);
                vfmpa.dguth(element);
            }

            return element;
        }

        public EmptyXmlElement(string name, string ns) : base(name, ns)
        {
        }

        // Methods

        public void WriteTo(System.Xml.XmlWriter writer, lmuii context)
        {
            if (dtbui != null)
                writer.WriteStartElement(zyzef.npqgo(jlafs), dtbui, jlafs);

            // Same dtbui test as the start tag, so tags are written as a matched pair or not at
            // all.
            if (dtbui != null)
                writer.WriteEndElement();
        }
    }
}
