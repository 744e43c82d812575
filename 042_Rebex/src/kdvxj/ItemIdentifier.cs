/*
 * Looks up an identifier object by its id and change key and builds a new one on a miss, then
 * writes it to XML as one empty element when it has an element name.
 */
using System.Xml;

namespace kdvxj
{
    internal class ItemIdentifier : gtmwp
    {
        public static ItemIdentifier GetOrCreate(string id, string changeKey)
        {
            // The key puts the change key first, so changeKey "CK" and id "A1" give "CK/A1".
            ItemIdentifier result = qxixe.pkjiu<ItemIdentifier>(changeKey + "/" + id);
            if (result == null)
            {
                result = new ItemIdentifier(id, changeKey);
                qxixe.vsqbl(result);
            }
            return result;
        }

        /// <summary>
        /// <see cref="ItemIdentifier"/> constructor.
        /// </summary>
        public ItemIdentifier(string id, string changeKey)
          : base(id, changeKey)
        {
        }

        #region serialization/deserialization

        public void Serialize(XmlWriter writer, tpnal context)
        {
            if (this.wfsfa != null)
            {
                // Nothing is written between start and end, so the output is an empty element
                // whose prefix comes from sdppl.grrwr on the namespace; a null wfsfa writes
                // nothing.
                writer.WriteStartElement(sdppl.grrwr(this.xslyp), this.wfsfa, this.xslyp);
            }
            if (this.wfsfa != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion serialization/deserialization
    }
}
