/*
 * Returns a FolderId for an id and change key, reusing one found by pokac.bbqqi or creating one
 * and passing it to pokac.ftzza; WriteTo writes one element only when qarpm is set.
 */
using System.Xml;

namespace kpocv
{
    internal class FolderId : fvppn
    {
        public static FolderId GetOrCreate(string id, string changeKey)
        {
            // Change key comes first: id "A1" with change key "C7" gives "C7/A1".
            var key = changeKey + "/" + id;

            FolderId folderId = pokac.bbqqi<FolderId>(key);

            if (folderId == null) {
                folderId = new FolderId(id, changeKey);
                pokac.ftzza(folderId);
            }
            return folderId;
        }

        public FolderId(string id, string changeKey) : base(id, changeKey) { }

        public void WriteTo(XmlWriter writer, kpayd response_namespace)
        {
            if (qarpm != null) {
                writer.WriteStartElement(fvdbg.nzycz(yimww), qarpm, yimww);
            }
            // Same test as the start, so the end element is written only when a start element was.
            if (qarpm != null) {
                writer.WriteEndElement();
            }
        }
    }
}
