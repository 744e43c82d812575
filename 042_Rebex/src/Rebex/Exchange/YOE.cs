/*
 * Writes an object as XML inside an optional wrapper element. After the shared UZE serializer's
 * members come three optional parts: SE's strings as String elements inside
 * m:RequestedExtensionIds, RE written by IIE as UserParameters, and PE as IsDebug. IsDebug is
 * written only when the bool NE is true, and the other two parts are written only when they are
 * not null.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- YOE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a request with extension IDs, user parameters and a debug flag to XML.
    /// </summary>
    internal class YOE : UTE<BTW>
    {
        /// <summary>
        /// Created with a null element name; its members precede m:RequestedExtensionIds.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;
        /// <summary>
        /// Set to the IIE serializer fetched when RE is not null; it is not read elsewhere in this
        /// class.
        /// </summary>
        private Rebex.Exchange.IIE userParametersSerializer;

        public YOE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Key is xmlNamespace + "/" + elementName; a new instance is built and passed to HO.M only
        /// when HO.Q returns null.
        /// </summary>
        public static Rebex.Exchange.YOE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.YOE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.YOE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.YOE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.BTW value)
        {
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // A null SE skips the list; an empty SE still writes an empty m:RequestedExtensionIds.
            if (value.SE != null)
            {
                // Write element 'RequestedExtensionIds'
                writer.WriteStartElement("m", "RequestedExtensionIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                // Each string becomes one String element in the types namespace, in the
                // enumeration order of SE; for example, two IDs give two String children.
                foreach (string item in value.SE)
                {
                    // Write element 'String'.
                    Rebex.Exchange.ValueWriter.J(writer, item,
                        "String",
                        "http://schemas.microsoft.com/exchange/services/2006/types",
                        Rebex.Exchange.ZTE.D);
                }
                // Closes the list before UserParameters, so UserParameters is its sibling and not
                // its child.
                writer.WriteEndElement();
            }
            if (value.RE != null)
            {
                // IIE is asked for an element named UserParameters, so that is the name RE is
                // written under.
                this.userParametersSerializer = Rebex.Exchange.IIE.YB("UserParameters", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.userParametersSerializer.JB(writer, value.RE);
            }
            // PE is written only when NE is true; a false NE omits IsDebug entirely.
            if (value.NE)
            {
                // Write element 'IsDebug'
                Rebex.Exchange.ValueWriter.J(writer, value.PE,
                    "IsDebug",
                    "http://schemas.microsoft.com/exchange/services/2006/messages",
                    Rebex.Exchange.ZTE.D);
            }
            // Closes the wrapper only when ElementName opened one.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
