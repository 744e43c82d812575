/*
 * Writes the strcc value of an mpkdh as an Order element in the Exchange types namespace, inside
 * an element named dxtod when that inherited field is set.
 */
namespace mizgg
{
    #region Using Directives

    using Rebex.Mime;
    using System.Xml;

    #endregion

    internal class frtht: xrmtg
    {
        
        /// <summary>
        /// Reuses the qosqf-registered instance for namespaceUri + "/" + localName, creating and
        /// registering one only when the lookup returns null.
        /// </summary>
        public static frtht onffu(string localName, string namespaceUri)
        {
            frtht instance = qosqf.sxhwx<frtht>(namespaceUri + "/" + localName);

            if (instance == null)
            {
                instance = new frtht(localName, namespaceUri);
                qosqf.riodz(instance);
            }

            return instance;
        }
        public frtht(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        public void vtbju(XmlWriter writer, mpkdh order)
        {

            // Start and end both test dxtod, keeping the written elements balanced.
            if (dxtod != null)
            {
                writer.WriteStartElement(zkqhb.wgatd(obrqc), dxtod, obrqc);
            }

            zvive.nrsaj(writer, order.strcc, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", dhgad.yfxyd);

            if (dxtod != null)
            {
                writer.WriteEndElement();
            }
        }

    }
}
