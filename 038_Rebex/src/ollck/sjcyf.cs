using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Rebex;

namespace ollck
{
    /// <summary>
    /// List of X509V3 certificates.
    /// </summary>
    public class sjcyf : liysd<ajmea>, nvzrp
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="sjcyf"/> class.
        /// </summary>
        public sjcyf() : base(nhxah.gnuxs)
        {
        }

        /// <summary>
        /// The flag picks one of two tag kinds for the encoded list.
        /// </summary>
        internal sjcyf(bool p0) : base(p0 ? nhxah.anana : nhxah.xcona)
        {
        }

        /// <summary>
        /// The decoder calls this for each nested element, so each encoded certificate is appended
        /// as an empty ajmea that is then filled in place.
        /// </summary>
        nvzrp nvzrp.zjxjt(nhxah tag, bool isConstructed, int length)
        {
            var c = new ajmea();
            bipdp.Add(c);
            return c;
        }
        /// <summary>
        /// Determines whether the <see cref="sjcyf"/> contains a specific certificate.
        /// </summary>
        /// <param name="certificate">The certificate to locate in the <see cref="sjcyf"/>.</param>
        /// <returns>
        /// <b>true</b> if the certificate is found in the <see cref="sjcyf"/>; otherwise, <b>false</b>.
        /// </returns>
        internal bool Contains(ajmea certificate)
        {
            if (certificate == null)
            {
                return false;
            }
            // Certificates are matched by comparing the byte arrays from bezau(), not by
            // reference; a null certificate is never contained.
            byte[] q = certificate.bezau();
            for (int i = 0; i < Count; i++)
            {
                if (wfnar.leixc(q, this[i].bezau()))
                    return true;
            }

            return false;
        }

    }
}
