/*
 * Writes an optional wrapper element and, only when value.wuavy is true, a MaxEntriesReturned
 * child that holds value.qxjgy in the Exchange types namespace. GetInstance looks the writer up,
 * or creates it, by a namespace-slash-name key.
 */
namespace lvxao
{
    using System.Xml;
    using System.Xml.Serialization;

    internal class MaxEntriesWriter: omdvo
    {
        public static MaxEntriesWriter GetInstance(string elementName, string elementNamespace)
        {
            MaxEntriesWriter writer = (MaxEntriesWriter) xpast.rustw<MaxEntriesWriter>(elementNamespace + "/" + elementName);
            if (writer == null)
            {
                writer = new MaxEntriesWriter(elementName, elementNamespace);
                xpast.sqtpb<MaxEntriesWriter>(writer);
            }
            return writer;
        }

        public MaxEntriesWriter(string elementName, string elementNamespace) : base(elementName, elementNamespace)
        {
        }

        public void Write(XmlWriter writer, dohbh value)
        {
            if (this.deqia != null)
            {
                writer.WriteStartElement(sphqa.nhaxu(this.ykwbj), this.deqia, this.ykwbj);
            }
            // When wuavy is false, the wrapper, if any, is written empty.
            if (value.wuavy)
            {
                lalxf.lhzfs(writer, value.qxjgy, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", xdqmn.ksrjd);
            }
            // Closes the wrapper opened above; both steps test deqia, which Write does not change.
            if (this.deqia != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
