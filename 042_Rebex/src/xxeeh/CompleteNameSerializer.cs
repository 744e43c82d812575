/*
 * Writes a name value of type ftwqo as XML. The output is an optional wrapper element, whose local
 * name is zimpc and namespace xtwsz, holding ten string children from Title through YomiLastName,
 * all in the Exchange types namespace. Instances come from the static Create: it uses whatever
 * zisuh.wrqqn returns for the key namespace/elementName, or otherwise builds a new one and passes
 * it to zisuh.gbcdu. ContactSerializer gets its CompleteName writer this way.
 */
namespace xxeeh
{
    class CompleteNameSerializer : sqdeb<ftwqo>
    {
        public static CompleteNameSerializer Create(string elementName, string xmlNamespace)
        {
            // The key joins namespace and element name with a slash. For example,
            // Create("CompleteName", ns) looks up ns + "/CompleteName", so the same element name
            // under another namespace gives a different key.
            var cached = (CompleteNameSerializer) zisuh.wrqqn<CompleteNameSerializer>($"{xmlNamespace}/{elementName}");
            CompleteNameSerializer serializer;
            // When the lookup returns null, a new instance is built and handed to zisuh.gbcdu.
            // Otherwise the returned object is used as is and no constructor runs.
            if (cached == null)
            {
                serializer = new CompleteNameSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            else
            {
                serializer = cached;
            }
            return serializer;
        }

        public CompleteNameSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(global::System.Xml.XmlWriter writer, ftwqo value)
        {
            // With a null zimpc no wrapper is opened, so the name fields go straight into whatever
            // element the caller has open. The same test before WriteEndElement keeps start and
            // end paired.
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // Call order fixes the order of child elements in the output, and moving a call moves
            // its element. All ten pass the types namespace and psgpe.yshws.
            ylrii.zvqnb(writer, value.gefew, "Title", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.cddlm, "FirstName", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.txnyt, "MiddleName", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.ziazn, "LastName", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.qldrc, "Suffix", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.lcegh, "Initials", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.yvrxq, "FullName", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.kugou, "Nickname", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.cjixk, "YomiFirstName", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.hzrcz, "YomiLastName", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
