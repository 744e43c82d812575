using System.Xml;

using Rebex;
using Rebex.IO;
using Rebex.Mail;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace Rebex.Ews.Internal
{
    /// <summary>
    /// Wrapper classes for property definitions.
    /// </summary>
    internal class SingleIdExtendedProperty : ExtendedPropertyDefinition
    {
        /// <summary>
        /// Returns the cached property identified by the property set and name, or creates and caches a new one.
        /// </summary>
        /// <param name="propertyName">Property name</param>
        /// <param name="propertySetId">Property set guid</param>
        public static SingleIdExtendedProperty GetOrCreate(string propertyName, string propertySetId)
        {
            // The key joins set id and name with a slash, e.g. "abc" and "Foo" give "abc/Foo", so
            // equal names in different sets stay separate.
            SingleIdExtendedProperty extendedProperty = PropertyDefinitionCache.Find<SingleIdExtendedProperty>(propertySetId + "/" + propertyName);

            // Only on a cache miss is an instance made and added; later calls with the same pair
            // get that instance.
            if (extendedProperty == null)
            {
                extendedProperty = new SingleIdExtendedProperty(propertyName, propertySetId);
                PropertyDefinitionCache.Add(extendedProperty);
            }

            return extendedProperty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SingleIdExtendedProperty"/> class.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        /// <param name="propertySetId">The property set id.</param>
        public SingleIdExtendedProperty(string propertyName, string propertySetId)
            : base(propertyName, propertySetId)
        {
        }

        /// <summary>
        /// Serializes extended property definition object to XML format
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="service">Exchange Service instance</param>
        public void WriteToXml(XmlWriter writer, ExchangeService service)
        {
            if (this.propertyName != null)
            {
                // The property name is the local name and tagName the namespace, with its prefix
                // looked up.
                writer.WriteStartElement(XmlNamespaceHelper.GetPrefix(this.tagName), this.propertyName, this.tagName);
            }
            // Same test as the start, keeping start and end paired; a null name writes nothing.
            if (this.propertyName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
