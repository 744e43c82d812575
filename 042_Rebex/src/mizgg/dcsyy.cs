/*
 * Serializes one field reference taken from an igbyh into XML, optionally wrapped in an element
 * named by the inherited dxtod in namespace obrqc. Instances come from wjubj, which reuses a
 * shared instance found through qosqf under the key namespaceUri + "/" + localName, and creates
 * and registers a new one only when that lookup returns null.
 */
namespace mizgg
{
    #region Using Directives

    using Rebex.Mime;
    using System.Xml;

    #endregion

    internal class dcsyy: xrmtg
    {
        /// <summary>
        /// These hold the last writer used for each field kind; gjsps replaces one each time it
        /// meets that kind.
        /// </summary>
        sjmvv indexedFieldWriter;
        zlwwk extendedFieldWriter;
        jywvw fieldWriter;
        
        public static dcsyy wjubj(string localName, string namespaceUri)
        {
            // Key example: localName "A" with namespace "urn:x" gives "urn:x/A", so the same pair
            // keeps yielding the same registered instance.
            dcsyy instance = qosqf.sxhwx<dcsyy>(namespaceUri + "/" + localName);

            if (instance == null)
            {
                instance = new dcsyy(localName, namespaceUri);
                qosqf.riodz(instance);
            }

            return instance;
        }
        public dcsyy(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        /// <summary>
        /// When fieldOrder.hsenp is null, no field element is written, and only the wrapper (if
        /// any) appears.
        /// </summary>
        public void gjsps(XmlWriter writer, igbyh fieldOrder)
        {
            if (dxtod != null)
            {
                writer.WriteStartElement(zkqhb.wgatd(obrqc), dxtod, obrqc);
            }

            if (fieldOrder.hsenp != null)
            {
                // Exact runtime type checks let at most one branch match; a subclass of hompq,
                // klfij or krumq matches none and writes no field element.
                if (fieldOrder.hsenp.GetType() == typeof(hompq))
                {
                    indexedFieldWriter = sjmvv.qhapd("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldWriter.gpbhe(writer, (hompq)(object)fieldOrder.hsenp);
                }
                if (fieldOrder.hsenp.GetType() == typeof(klfij))
                {
                    extendedFieldWriter = zlwwk.oufwj("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldWriter.gpbhe(writer, (klfij)(object)fieldOrder.hsenp);
                }
                if (fieldOrder.hsenp.GetType() == typeof(krumq))
                {
                    fieldWriter = jywvw.ueeqh("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldWriter.gpbhe(writer, (krumq)(object)fieldOrder.hsenp);
                }
            }

            if (dxtod != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
