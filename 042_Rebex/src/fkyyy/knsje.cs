using System.Xml;

namespace fkyyy {
    class knsje : uyiuc {
        // cache

        /// <summary>
        /// Returns the shared instance for the given name and namespace, creating and caching it when absent.
        /// </summary>
        public static knsje asgcz(string p0, string p1) {
            // Cache key is namespace, "/", then name.
            knsje cached = cqupn.wzbad<knsje>(p1 + "/" + p0);
            if (cached == null) {
                cached = new knsje(p0, p1);
                cqupn.eboan(cached);
            }
            return cached;
        }

        // constructor

        public knsje(string p0, string p1) : base(p0, p1) {
        }

        // methods

        /// <summary>
        /// Writes the element to an <see cref="XmlWriter"/> as an empty element when its name is set.
        /// </summary>
        public void qrnlt(System.Xml.XmlWriter p0, qxhjd p1) {
            // If frvwx is null, nothing is written.
            if (frvwx != null) {
                p0.WriteStartElement(gnmnk.wcjdf(tiyxf), frvwx, tiyxf);
            }
            // Matches the start check, so an end is written only for an opened element; no content
            // between makes it empty.
            if (frvwx != null) {
                p0.WriteEndElement();
            }
        }

    }
}
