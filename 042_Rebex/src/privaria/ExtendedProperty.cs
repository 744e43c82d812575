using System.Xml;

namespace privaria {
    internal class ExtendedProperty : bgwro {
        #region Static methods

        //------------------------------------------------------------------------
        // static factory
        //------------------------------------------------------------------------

        /// <summary>
        /// Gets the cached <see cref="ExtendedProperty" /> with given name and set identifier, or creates and caches a new one.
        /// </summary>
        /// <param name="name">The name of the property.</param>
        /// <param name="setId">The identifier of the property set.</param>
        /// <returns>The cached or new <see cref="ExtendedProperty"/>.</returns>
        public static ExtendedProperty GetOrCreate (string name, string setId) {
            ExtendedProperty item;
            // The cache key joins set and name with a slash, so set "S" and name "N" give "S/N". A
            // null set or name concatenates as empty text, so a null set gives "/N".
            string identifier = setId + "/" + name;

            item = tdasu.ogado<ExtendedProperty>(identifier);
            // Only a lookup miss creates and registers a new instance; later calls with the same
            // key return that instance.
            if (null == item) {
                item = new ExtendedProperty(name, setId);
                tdasu.gnddd(item);
            }
            return item;
        }
        #endregion

        #region Constructor
        public ExtendedProperty(string name, string setId)
            : base(name, setId) {
        }
        #endregion

        #region XML serialization

        //------------------------------------------------------------------------
        // public methods
        //------------------------------------------------------------------------

        /// <summary>
        /// Serializes the current <see cref="ExtendedProperty"/> object into given <see cref="System.Xml.XmlWriter"/>.
        /// </summary>
        /// <param name="writer">A <see cref="System.Xml.XmlWriter"/> where the current <see cref="ExtendedProperty"/> object is serialized.</param>
        /// <param name="extendedProperties">A <see cref="muvfs"/> corresponding to the current extended property.</param>
        public void WriteTo(System.Xml.XmlWriter writer, muvfs extendedProperties) {
            // When tacyf is null, no wrapper element is opened, and the Format value goes directly
            // into the writer's current element.
            if (null != tacyf)
                writer.WriteStartElement(kfbev.fwghd(olzto), tacyf, olzto);

            wcriq.puchr(writer, extendedProperties.uosjo, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", kyzuj.jcoqx);

            // Same test as above, so the end element is written only when a start element was;
            // otherwise it would close an outer element.
            if (null != tacyf)
                writer.WriteEndElement();
        }
        #endregion

    }
}
