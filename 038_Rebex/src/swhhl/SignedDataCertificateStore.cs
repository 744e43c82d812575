/*
 * Holds a Rebex certificate collection and a certificate revocation list collection and exposes
 * them through the qspwr interface. Both cvkbv and htbet wrap each collection in an xllkh, using
 * index 0 for certificates and 1 for CRLs. Calls to qxkve and fpofk leave the store unchanged.
 */
namespace swhhl {
    internal class SignedDataCertificateStore : qspwr {
        public Rebex.Security.Certificates.CertificateCollection Certificates {
            get {
                return _certificates;
            }
        }
        public Rebex.Security.Cryptography.Pkcs.CertificateRevocationListCollection Crls {
            get {
                return _crls;
            }
        }
        /// <summary>
        /// True only when there are no certificates and the CRL collection is null or empty; one
        /// certificate gives false even with no CRLs.
        /// </summary>
        public bool IsEmpty {
            get {
                if (_certificates.Count > 0) {
                    return false;
                }
                return _crls == null || _crls.Count == 0;
            }
        }
        /// <summary>
        /// Passes qbapg to jkxus when p0 is qbapg, and gygmn for any other tag.
        /// </summary>
        void qspwr.fzeuh(yttwy p0, bool p1, int p2) {
            if (p0 == yttwy.qbapg) {
                jewlp.jkxus(yttwy.qbapg, p0, p1);
                return;
            }
            jewlp.jkxus(yttwy.gygmn, p0, p1);
        }
        /// <summary>
        /// The child is chosen by p2 alone: 65536 gives the certificates, 65537 the CRLs, and any
        /// other value null.
        /// </summary>
        qspwr qspwr.cvkbv(yttwy p0, bool p1, int p2) {
            switch (p2) {
            case 65536:
                return new xllkh(_certificates, 0, yttwy.eobkf);
            case 65537:
                return new xllkh(_crls, 1, yttwy.eobkf);
            default:
                return null;
            }
        }
        void qspwr.qxkve(byte[] p0, int p1, int p2) {
        }
        void qspwr.fpofk() {
        }
        /// <summary>
        /// Empty collections are left out, so an empty store hands nopex an empty list.
        /// </summary>
        void qspwr.htbet(notaa p0) {
            System.Collections.ArrayList a = new System.Collections.ArrayList();
            if (_certificates != null && _certificates.Count > 0) {
                a.Add((object)new xllkh(_certificates, 0, yttwy.eobkf));
            }
            if (_crls != null && _crls.Count > 0) {
                a.Add((object)new xllkh(_crls, 1, yttwy.eobkf));
            }
            p0.nopex(yttwy.qbapg, a);
        }
        private Rebex.Security.Certificates.CertificateCollection _certificates = new Rebex.Security.Certificates.CertificateCollection();
        private Rebex.Security.Cryptography.Pkcs.CertificateRevocationListCollection _crls = new Rebex.Security.Cryptography.Pkcs.CertificateRevocationListCollection();
        public SignedDataCertificateStore() {
        }
    }
}
