using System.Diagnostics.CodeAnalysis;
using System.Xml;
using Rebex.Mail.Xml;
using Rebex.Net;

namespace wvrtm
{
    /// <summary>
    /// Writes a field path element to XML.
    /// </summary>
    internal class FieldPathParser : ncnvr
    {

        private loigw indexedFieldParser;
        private nmfeu extendedFieldParser;
        private dbscm fieldParser;

        /// <summary>
        /// Gets a cached instance of the <see cref="FieldPathParser"/> class
        /// for the specified Xml tag name and namespace, creating it when missing.
        /// </summary>
        /// <param name="tagName">Specifies the Xml tag name for the object.</param>
        /// <param name="ns">Specifies the namespace for the specified Xml tag name</param>
        public static FieldPathParser GetTemplate(string tagName, string ns)
        {
            // Same key form as the other templates: namespace, slash, tag name.
            FieldPathParser parserTemplate = oqtuw.trnbg<FieldPathParser>(ns + "/" + tagName);
            if (parserTemplate == null)
            {
                parserTemplate = new FieldPathParser(tagName, ns);
                oqtuw.phrva(parserTemplate);
            }
            return parserTemplate;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FieldPathParser"/> class.
        /// </summary>
        /// <param name="tagName">The Xml tag name.</param>
        /// <param name="ns">The namespace of the Xml tag.</param>
        public FieldPathParser(string tagName, string ns) : base(tagName, ns)
        {
        }

        public void Write(System.Xml.XmlWriter wr, rijvo inst)
        {
            // The wrapper is written only when ecksa is set; the closing check below must match so
            // the tags pair up.
            if (ecksa != null)
                wr.WriteStartElement(vyxpf.hubki(ginua), ecksa, ginua);

            // A null fimyz leaves the wrapper empty, or writes nothing when ecksa is also null.
            if (inst.fimyz != null)
            {
                // Types are compared exactly, so a subclass of mavsl, xykkr or iokns matches no
                // branch and writes no child.
                if (inst.fimyz.GetType() == typeof(mavsl))
                {
                    // The child writer is fetched on each call and replaces the field; each kind
                    // gets its own element name.
                    indexedFieldParser = loigw.jprjs(@"IndexedFieldURI", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    this.indexedFieldParser.mfikv(wr, (mavsl)inst.fimyz);
                }

                if (inst.fimyz.GetType() == typeof(xykkr))
                {
                    extendedFieldParser = nmfeu.nekuj(@"ExtendedFieldURI", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    this.extendedFieldParser.mfikv(wr, (xykkr)inst.fimyz);
                }

                if (inst.fimyz.GetType() == typeof(iokns))
                {
                    fieldParser = dbscm.lbewu(@"FieldURI", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    this.fieldParser.mfikv(wr, (iokns)inst.fimyz);
                }

            }

            if (ecksa != null)
                wr.WriteEndElement();

        }
    }

}
