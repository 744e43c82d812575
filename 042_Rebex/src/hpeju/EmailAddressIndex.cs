/*
 * Writes the value's hmmic field as XML, optionally wrapped in an element named by this instance,
 * and reuses one instance per namespace-and-name key.
 */
namespace hpeju
{
    using System.Xml;
    
    
    internal class EmailAddressIndex : ofyfp
    {

        public static EmailAddressIndex GetOrCreate(string name, string namespaceUri)
        {
            // The key joins namespace and name with a slash, so namespace "urn:a" and name "Email"
            // give "urn:a/Email".
            EmailAddressIndex @as = rjlga.yrtoc<EmailAddressIndex>(namespaceUri + "/" + name);
            if ((@as == null))
            {
                @as = new EmailAddressIndex(name, namespaceUri);
                rjlga.ffmgj(@as);
            }
            return @as;
        }
        
        public EmailAddressIndex(string name, string namespaceUri) : 
                base(name, namespaceUri)
        {
        }
        
        public void WriteTo(XmlWriter writer, rqsdo value)
        {
            // The wrapper element is written only when gsdeo is non-null; the matching check below
            // keeps start and end elements balanced.
            if ((this.gsdeo != null))
            {
                writer.WriteStartElement(ikdmv.bxteb(this.govdu), this.gsdeo, this.govdu);
            }
            luswg.jjdxq(writer, value.hmmic, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", rwkiv.uddmq);
            if ((this.gsdeo != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
