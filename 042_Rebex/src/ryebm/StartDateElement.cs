/*
 * Returns a StartDateElement looked up through rzkcu by namespace and name, creating one when none
 * is found, and writes a value's tmxgq as StartDate in the Exchange types namespace, optionally
 * inside an outer element.
 */
namespace ryebm
{
    // <summary>
    // Represents &lt;StartDate&gt; element.
    // </summary>
    class StartDateElement : zhnmx
    {
        /// <summary>
        /// Key example: ns "urn:a" and name "StartDate" give "urn:a/StartDate"; on a null lookup a
        /// new element is built and passed to rzkcu.kofnn.
        /// </summary>
        public static StartDateElement GetInstance(string name, string ns) { StartDateElement element = rzkcu.djmqq<StartDateElement>(ns + "/" + name); if (element == null) { element = new StartDateElement(name, ns); rzkcu.kofnn(element); } return element; }
        public StartDateElement(string name, string ns)
            : base(name, ns)
        {
        }
        public void Write(System.Xml.XmlWriter writer, sbxbj value)
        {
            // Both wrapper calls check uuadb, so start and end tags stay balanced.
            if (uuadb != null) writer.WriteStartElement(xlhnr.trxjy(xvyjy), uuadb, xvyjy);
            oqoqy.puwbm(writer, value.tmxgq, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ojdgm.pskfp);
            if (uuadb != null) writer.WriteEndElement();
        }
    }
}
