/*
 * Writes an optional wrapper element around a single Order child built from the enum value
 * value.cvwal. GetInstance finds the instance through xpast by a namespace-slash-name key, or
 * creates it.
 */
namespace lvxao
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    internal class SortOrderWriter: omdvo
    {
        public static SortOrderWriter GetInstance(string elementName, string elementNamespace)
        {
            SortOrderWriter writer = (SortOrderWriter) xpast.rustw<SortOrderWriter>(elementNamespace + "/" + elementName);
            if (writer == null)
            {
                writer = new SortOrderWriter(elementName, elementNamespace);
                xpast.sqtpb<SortOrderWriter>(writer);
            }
            return writer;
        }

        public SortOrderWriter(string elementName, string elementNamespace) : base(elementName, elementNamespace)
        {
        }

        public void Write(XmlWriter writer, rslyv value)
        {
            if (this.deqia != null)
            {
                // The prefix comes from sphqa.nhaxu applied to the namespace in ykwbj.
                writer.WriteStartElement(sphqa.nhaxu(this.ykwbj), this.deqia, this.ykwbj);
            }
            // Unlike MaxEntriesWriter, this child has no presence check and is written on every
            // call. The cast to Enum boxes cvwal for the lalxf helper.
            lalxf.lehnv(writer, (Enum) value.cvwal, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", xdqmn.ksrjd);
            if (this.deqia != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
