using System.Xml;
using System.Xml.Serialization;

namespace ExchangeServices
{
    /// <summary>
    /// Reference to a distinguished folder
    /// </summary>
    internal class DistinguishedFolderId : FolderIdBase
    {
        /// <summary>
        /// Returns a cached <see cref="DistinguishedFolderId"/> instance or creates and caches a new one.
        /// </summary>
        public static DistinguishedFolderId GetOrCreate(string Id, string ChangeKey)
        {

            // The cache key is ChangeKey, a slash, then Id: Id "A" with ChangeKey "B" gives "B/A",
            // so one Id with different change keys gets separate instances.
            DistinguishedFolderId target = ObjectCache.Find<DistinguishedFolderId>(ChangeKey + "/" + Id);

            if (target == null)
            {
                target = new DistinguishedFolderId(Id, ChangeKey);
                ObjectCache.Add(target);
            }
            return target;
        }

        /// <summary>
        /// Initializes a new <see cref="DistinguishedFolderId"/>
        /// instance to provide the Id and ChangeKey values.
        /// </summary>
        public DistinguishedFolderId(string Id, string ChangeKey) : base(Id, ChangeKey)
        {
        }



        ///<summary>
        ///Writes the xml representation of the current instance into the given <see cref="XmlWriter"/>, using the given <see cref="ExchangeVersion"/>
        ///</summary>
        public void WriteXml(XmlWriter writer, ExchangeVersion version)
        {// DistinguishedFolderIdType
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }

            // Same check as the start, so an end element follows only a written start element;
            // with no ElementName nothing is written.
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }

    }
}
