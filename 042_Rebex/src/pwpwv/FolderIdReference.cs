/*
 * Returns a shared reference for a folder id and change key, creating and registering one through
 * mutxe only when the lookup finds none; WriteTo emits it as an empty XML element.
 */
using System.Xml;
using pwpwv;
using pwpwv.yknvh;

namespace pwpwv
{
    internal class FolderIdReference : zomcf
    {
        public static FolderIdReference GetOrCreate(string folderId, string changeKey)
        {
            // The key joins change key then folder id, so folder "F1" with change key "C7" gives
            // "C7/F1".
            FolderIdReference item = mutxe.rgvev<FolderIdReference>(changeKey + "/" + folderId);
            if (item == null)
            {
                item = new FolderIdReference(folderId, changeKey);
                mutxe.lhxqt(item);
            }
            return item;
        }

        public FolderIdReference(string folderId, string changeKey) : base(folderId, changeKey)
        {
        }

        public void WriteTo(XmlWriter writer, zxhqo version)
        {
            if (ehwux != null)
            {
                writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
            }
            // Tests the same condition as the start, so the element is closed only when it was
            // opened.
            if (ehwux != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
