/*
 * Represents an out-of-office state value that is written to XML as an empty element, with the
 * value used as the element's name. Instances are shared through a cache keyed by namespace and
 * value.
 */
using System.Xml;

using Rebex.Ews.Collections;
using Rebex.Xml;
using Rebex.Helpers;

namespace Rebex.Ews
{
    internal class OofStateTypeEnum : XmlEnum
    {
        public static OofStateTypeEnum Create(string enumValue, string xmlNamespace)
        {
            // The key joins the namespace and the value with a slash, so namespace "ns" and value
            // "A" give "ns/A". A new instance is made and registered only when the lookup returns
            // null.
            OofStateTypeEnum instance = ReadOnlyInstances.GetInstance<OofStateTypeEnum>(xmlNamespace + "/" + enumValue);
            if (instance == null)
            {
                instance = new OofStateTypeEnum(enumValue, xmlNamespace);
                ReadOnlyInstances.AddInstance(instance);
            }
            return instance;
        }

        public OofStateTypeEnum(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public void WriteTo(XmlWriter writer, EwsVersion ewsVersion)
        {
            // A null value writes nothing at all.
            if (_enumValue != null)
            {
                // The value becomes the element's local name, and the prefix comes from the
                // namespace.
                writer.WriteStartElement(EwsElement.GetName(_xmlNamespace), _enumValue, _xmlNamespace);
                writer.WriteEndElement();
            }
        }
    }
}
