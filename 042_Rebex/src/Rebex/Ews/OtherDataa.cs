using System.Xml;

namespace Rebex.Ews
{
    internal class OtherDataa: TagRelatedBaa
    {
        /// <summary>
        /// Gets the stored <see cref="OtherDataa"/> object for the folder and key, creating and storing it when missing.
        /// </summary>
        public static OtherDataa GetDefault(string folderId, string key)
        {
            // The store key is key, slash, folder ID, so each key and folder pair gets its own
            // object.
            OtherDataa obj = GlobalObj.Get<OtherDataa>(key + "/" + folderId);
            if (obj == null)
            {
                obj = new OtherDataa(folderId, key);
                GlobalObj.Save(obj);
            }

            return obj;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OtherDataa" /> class.
        /// </summary>
        /// <param name="folder_id">The ID of the folder.</param>
        /// <param name="key">The key identifying the stored state.</param>
        public OtherDataa(string folder_id, string key) : base(folder_id, key) { }

        public void WriteElement(XmlWriter writer, EwsProtocol protocol)
        {
            // A null TypeId writes nothing; both checks share one condition so the empty element
            // stays balanced.
            if (TypeId != null)
            {
                // The prefix comes from Map for namespace Value; TypeId is the local name.
                writer.WriteStartElement(Map.GetValue(Value), TypeId, Value);
            }

            if (TypeId != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
