/*
 * Returns a cached model per model and scope identifier pair, creating and caching one on a miss,
 * and serializes it as an XML element with no content. The element uses the prefix looked up for
 * the namespace URI.
 */
namespace Rebex.Ews.Internal
{
    using System.Xml;

    internal class UnstableMethodCallModel : SpecificModel
    {
        public static UnstableMethodCallModel GetOrCreate(string scopeIdentifier, string modelIdentifier)
        {
            // The cache key joins the model identifier, a slash and the scope identifier, so model
            // "A" with scope "B" looks up "A/B".
            UnstableMethodCallModel unstableMethodCallModel = StrongTypesCache.Get<UnstableMethodCallModel>(modelIdentifier + "/" + scopeIdentifier);
            if (unstableMethodCallModel == null)
            {
                unstableMethodCallModel = new UnstableMethodCallModel(scopeIdentifier, modelIdentifier);
                StrongTypesCache.Add(unstableMethodCallModel);
            }
            return unstableMethodCallModel;
        }
        public UnstableMethodCallModel(string scopeIdentifier, string modelIdentifier) : base(scopeIdentifier, modelIdentifier) { }

        public void Serialize(XmlWriter xmlWriter, SerializationContext context)
        {
            // When ElementName is null nothing is written; otherwise the start and end calls run
            // back to back with nothing written between them.
            if (this.ElementName != null)
            {
                xmlWriter.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), this.ElementName, NamespaceUri);
            }
            if (this.ElementName != null)
            {
                xmlWriter.WriteEndElement();
            }
        }
    }
}
