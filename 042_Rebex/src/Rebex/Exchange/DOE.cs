/*
 * Writes an object as XML. Inside an optional wrapper, the shared UZE serializer writes first.
 * Then each entry of value.BE is written as an Action element in the types namespace, all inside
 * an m:Actions element in the messages namespace. A null BE skips m:Actions; an empty one still
 * writes it, with no children.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- DOE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a request with rule actions to XML.
    /// </summary>
    internal class DOE : UTE<FTW>
    {
        /// <summary>
        /// Created with a null element name; its members come before m:Actions.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;
        /// <summary>
        /// Reassigned to the XIE serializer fetched for each list entry; nothing else in this class
        /// reads it.
        /// </summary>
        private Rebex.Exchange.XIE actionSerializer;

        public DOE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Looks up an instance under xmlNamespace + "/" + elementName. On a null result it builds
        /// an instance, passes it to HO.M and returns that instance.
        /// </summary>
        public static Rebex.Exchange.DOE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.DOE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.DOE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.DOE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.FTW value)
        {
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // Only null is tested, so a BE with zero entries still produces an empty m:Actions
            // element.
            if (value.BE != null)
            {
                // Write element 'Actions'
                writer.WriteStartElement("m", "Actions", "http://schemas.microsoft.com/exchange/services/2006/messages");
                // Action elements follow the enumeration order of BE; three entries give three
                // Action children.
                foreach (Rebex.Exchange.EKW item in value.BE)
                {
                    // Write element 'Action'.
                    this.actionSerializer = Rebex.Exchange.XIE.YB("Action", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.actionSerializer.JB(writer, item);
                }
                // Closes m:Actions before the outer wrapper is closed below, which keeps the
                // nesting intact.
                writer.WriteEndElement();
            }
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
