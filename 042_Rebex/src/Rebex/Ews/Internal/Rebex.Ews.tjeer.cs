/*
 * Writes a paging element whose only possible child is MaxEntriesReturned in the Exchange types
 * namespace, carrying the integer count from the paging options. Instances are shared through the
 * same cache lookup, keyed by namespace, slash and name.
 */
namespace Rebex.Ews.Internal
{
    internal class MaxEntriesElementSerializer : Rebex.Ews.Internal.ElementSerializer
    {
        public static MaxEntriesElementSerializer GetInstance(System.String name, System.String ns)
        {
            Rebex.Ews.Internal.MaxEntriesElementSerializer instance = Rebex.Ews.Internal.SerializerCache.Get<Rebex.Ews.Internal.MaxEntriesElementSerializer>(ns + "/" + name);
            if (instance == default(Rebex.Ews.Internal.MaxEntriesElementSerializer))
            {
                instance = new Rebex.Ews.Internal.MaxEntriesElementSerializer(name, ns);
                Rebex.Ews.Internal.SerializerCache.Add(instance);
            }
            return instance;
        }

        public MaxEntriesElementSerializer(string name, string ns)
                : base(name, ns)
        {
        }

        public void Write(System.Xml.XmlWriter writer, Rebex.Ews.Internal.PagingOptions options)
        {
            // With a null ElementName no wrapper is written, and the child, if any, goes straight
            // into whatever element the writer currently has open.
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);
            }
            // The child is written only when HasMaxEntries is set. Without it the output is an
            // empty wrapper, or nothing when ElementName is null.
            if (options.HasMaxEntries)
            {
                Rebex.Ews.Internal.XmlWriterHelper.WriteValueElement(writer, options.MaxEntries, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ValueFormat.Integer);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
