/*
 * Writes an object as XML inside an optional wrapper element. The shared UZE serializer writes
 * first. Then each entry of value.AV is written as an ExtendedProperty element in the types
 * namespace through UDE, inside an m:ExtendedProperties element in the messages namespace. A null
 * AV leaves m:ExtendedProperties out; an empty AV writes it with no children.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- RAE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a request with extended properties to XML.
    /// </summary>
    internal class RAE : UTE<OEW>
    {
        /// <summary>
        /// Created with a null element name; its members precede m:ExtendedProperties.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;
        /// <summary>
        /// Reassigned to the UDE serializer for each AV entry; no other code in this class reads
        /// it.
        /// </summary>
        private Rebex.Exchange.UDE extendedPropertySerializer;

        public RAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Returns what HO.Q finds for xmlNamespace + "/" + elementName, or a new instance passed
        /// to HO.M when the lookup returns null.
        /// </summary>
        public static Rebex.Exchange.RAE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.RAE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.RAE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.RAE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.OEW value)
        {
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // Only null is tested: zero entries still yield an empty m:ExtendedProperties element.
            if (value.AV != null)
            {
                // Write element 'ExtendedProperties'
                writer.WriteStartElement("m", "ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/messages");
                // One ExtendedProperty element per entry, in the enumeration order of AV.
                foreach (Rebex.Exchange.TCT item in value.AV)
                {
                    // Write element 'ExtendedProperty'.
                    this.extendedPropertySerializer = Rebex.Exchange.UDE.YB("ExtendedProperty", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.extendedPropertySerializer.JB(writer, item);
                }
                // Closes the list element before the outer wrapper, so the nesting stays intact.
                writer.WriteEndElement();
            }
            // Closes the wrapper only when ElementName caused one to be opened.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
