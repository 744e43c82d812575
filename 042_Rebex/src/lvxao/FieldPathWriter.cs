/*
 * Writes one value as XML, optionally wrapped in an element named by base-class fields, with the
 * inner element chosen by the runtime type of value.eeull. GetInstance looks an instance up by a
 * namespace-slash-name key and creates and registers one when the lookup returns null.
 */
namespace lvxao
{
    using System.Xml;
    using System.Xml.Serialization;

    internal class FieldPathWriter: omdvo
    {
        /// <summary>
        /// Each of these fields holds the child writer most recently created by Write for its type,
        /// and is replaced on every match.
        /// </summary>
        private xwmvl indexedFieldWriter;
        private lxlhk extendedFieldWriter;
        private npolc fieldWriter;

        public static FieldPathWriter GetInstance(string elementName, string elementNamespace)
        {
            // The key joins namespace and name with a slash, so namespace "ns" and name "X" give
            // "ns/X".
            FieldPathWriter writer = (FieldPathWriter) xpast.rustw<FieldPathWriter>(elementNamespace + "/" + elementName);
            if (writer == null)
            {
                writer = new FieldPathWriter(elementName, elementNamespace);
                xpast.sqtpb<FieldPathWriter>(writer);
            }
            return writer;
        }

        public FieldPathWriter(string elementName, string elementNamespace) : base(elementName, elementNamespace)
        {
        }

        public void Write(XmlWriter writer, qfzps value)
        {
            // A null deqia means no wrapper element, and the same test before WriteEndElement
            // keeps start and end balanced.
            if (this.deqia != null)
            {
                writer.WriteStartElement(sphqa.nhaxu(this.ykwbj), this.deqia, this.ykwbj);
            }
            if (value.eeull != null)
            {
                // Types are compared exactly, so a subclass of any of the three matches none, and
                // an unmatched type writes nothing inside the wrapper.
                if (value.eeull.GetType() == typeof(qxddp))
                {
                    this.indexedFieldWriter = xwmvl.hsqkk("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.indexedFieldWriter.clxix(writer, (qxddp) (object) value.eeull);
                }
                if (value.eeull.GetType() == typeof(ksudv))
                {
                    this.extendedFieldWriter = lxlhk.mqmaq("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.extendedFieldWriter.clxix(writer, (ksudv) (object) value.eeull);
                }
                if (value.eeull.GetType() == typeof(jjbie))
                {
                    this.fieldWriter = npolc.meecg("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.fieldWriter.clxix(writer, (jjbie) (object) value.eeull);
                }
            }
            if (this.deqia != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
