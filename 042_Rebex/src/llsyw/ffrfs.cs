using System.Xml;
using llsyw;

namespace llsyw
{
    internal class ffrfs : llsyw.hjpof
    {
        #region Public methods
        /// <summary>
        /// Gets an element based on its name. A new instance will be created if not found.
        /// </summary>
        /// <param name="schemaName">Element name.</param>
        /// <param name="prefix">Namespace prefix for this element.</param>
        /// <returns>Returns an instance of element based on its name.</returns>
        public static ffrfs GetOrCreate(string schemaName, string prefix)
        {

            // The key joins prefix and name, e.g. "t" and "Item" give "t/Item"; other prefixes
            // give separate entries.
            ffrfs rElement = vfmpa.lbpcw<ffrfs>(prefix + "/" + schemaName);

            if (rElement == null)
            {
                rElement = new ffrfs(schemaName, prefix);
                // Registering makes later calls with this key return the same instance.
                vfmpa.dguth(rElement);
            }

            return rElement;
        }

        #endregion

        #region Constructors

        public ffrfs(string schemaName, string prefix)
                : base(schemaName, prefix)
        {
        }

        #endregion

        #region Internal methods

        #region Serialization

        public void Serialize(XmlWriter writer, yxvoe context)
        {
            // A null dtbui writes nothing; otherwise the element is always empty.
            if (dtbui != null)
            { writer.WriteStartElement(zyzef.npqgo(jlafs),dtbui,jlafs); }
            if (dtbui != null)
            { writer.WriteEndElement();}
        }

        #endregion

        #endregion
    }
}
