using System.Diagnostics.CodeAnalysis;
using System.Xml;
using Rebex.Mail.Xml;
using Rebex.Net;

namespace wvrtm
{
    /// <summary>
    /// Writes a sort order element to XML.
    /// </summary>
    internal class OrderElementParser : ncnvr
    {
        /// <summary>
        /// Gets a cached instance of the <see cref="OrderElementParser"/> class
        /// for the specified Xml tag name and namespace, creating it when missing.
        /// </summary>
        /// <param name="tagName">Specifies the Xml tag name for the object.</param>
        /// <param name="ns">Specifies the namespace for the specified Xml tag name</param>
        public static OrderElementParser GetTemplate(string tagName, string ns)
        {
            // The cache key joins namespace and tag name with a slash, e.g. namespace "t" and tag
            // "Order" give "t/Order".
            OrderElementParser parserTemplate = oqtuw.trnbg<OrderElementParser>(ns + "/" + tagName);
            if (parserTemplate == null)
            {
                parserTemplate = new OrderElementParser(tagName, ns);
                oqtuw.phrva(parserTemplate);
            }
            return parserTemplate;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OrderElementParser"/> class.
        /// </summary>
        /// <param name="tagName">The Xml tag name.</param>
        /// <param name="ns">The namespace of the Xml tag.</param>
        public OrderElementParser(string tagName, string ns) : base(tagName, ns)
        {
        }

        public void Write(System.Xml.XmlWriter wr, qihap inst)
        {
            // A wrapper element is opened only when ecksa is set; otherwise the content goes
            // straight into the caller's current element.
            if (ecksa != null)
                wr.WriteStartElement(vyxpf.hubki(ginua), ecksa, ginua);

            // The child is always named Order in the fixed types namespace, whatever tag this
            // template was created with.
            this.uxwrk.fsxvw(wr, inst.qowxe, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", this.yqwgd.vdrcr);

            // Same check as above, so start and end tags stay paired.
            if (ecksa != null)
                wr.WriteEndElement();

        }

    }

}
