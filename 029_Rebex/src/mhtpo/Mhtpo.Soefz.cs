using System.Text;

using Rebex.Security.Cryptography;
using Rebex.Utils;

namespace mhtpo
{
    /// <summary>
    /// Shared handshake constants and cached key-schedule labels.
    /// </summary>
    internal static class soefz
    {
        public const string wymyv = "Invalid (uninitialized) extension.";

        public const string dtipn = "Handshake messages MUST NOT span key changes.";

        /// <summary>
        /// Downgrade signal for TLS 1.2.
        /// </summary>
        public static readonly byte[] xecqy = { 0x44, 0x4F, 0x57, 0x4E, 0x47, 0x52, 0x44, 0x01 };

        /// <summary>
        /// Downgrade signal for TLS 1.1 and lower.
        /// </summary>
        public static readonly byte[] bfswq = { 0x44, 0x4F, 0x57, 0x4E, 0x47, 0x52, 0x44, 0x00 };

        /// <summary>
        /// The length of hash output used for the HelloRetryRequest restarting message processing.
        /// </summary>
        public const int xpxrs = 32;

        /// <summary>
        /// Kept separately from xpxrs even though both are 32, so the two can change independently.
        /// </summary>
        public const int qbktl = 32;
        public const byte ncvsv = 0x00;
        public const byte csivc = 0x00;
        public const byte crads = 0x01;
        /// <summary>
        /// Its SHA-256 digest is the HelloRetryRequest marker computed below; a hash is always 32
        /// bytes, matching xpxrs.
        /// </summary>
        public const string gagef = "HelloRetryRequest";

        /// <summary>
        /// HelloRetryRequest magic value.
        /// </summary>
        public static readonly byte[] twtvl = fpskv.mnzoq(HashingAlgorithmId.SHA256, Encoding.ASCII.GetBytes(et.fi(54495)));

        // HKDF-Expand-Label: HKDF label prefix.
        public const string hbuff = "tls13 ";

        // HKDF-Expand-Label/Derive-Secret: "first letter of client/server" + " " + "traffic"
        // - early secret for client authentication and early (0-RTT) application data
        public const string bipea = "c e traffic";
        // - handshake traffic secret
        public const string vikvw = "c hs traffic";
        /// <summary>
        /// Exact label text: any change in spelling or spacing derives different traffic secrets
        /// and breaks interoperability.
        /// </summary>
        public const string jwxun = "s hs traffic";
        // - application traffic secret 0
        public const string gotym = "c ap traffic";
        public const string qvgnr = "s ap traffic";

        // HKDF-Expand-Label: application traffic secret key update
        public const string qizgn = "traffic upd";

        // HKDF-Expand-Label/Derive-Secret: "derived" (RFC 8446 - 7.1. Key Schedule - Derive-Secret(., "derived", ""))
        public const string bxcqa = "derived";

        /// <summary>
        /// Insurance against repetitive calculation of label UTF8 conversion.
        /// </summary>
        [ReadOnlyField]
        private static kgtmy luguu = new kgtmy(et.fi(54505));

        /// <summary>
        /// Insurance against repetitive calculation of label UTF8 conversion.
        /// </summary>
        [ReadOnlyField]
        private static kgtmy esqbo = new kgtmy(et.fi(54523));

        /// <summary>
        /// Insurance against repetitive calculation of label UTF8 conversion.
        /// </summary>
        [ReadOnlyField]
        private static kgtmy ajxru = new kgtmy(et.fi(54550));

        /// <summary>
        /// Insurance against repetitive calculation of label UTF8 conversion.
        /// </summary>
        [ReadOnlyField]
        private static kgtmy rjrau = new kgtmy(et.fi(54561));

        /// <summary>
        /// Insurance against repetitive calculation of label UTF8 conversion.
        /// </summary>
        [ReadOnlyField]
        private static kgtmy tbjct = new kgtmy(et.fi(54588));

        /// <summary>
        /// Insurance against repetitive calculation of label UTF8 conversion.
        /// </summary>
        [ReadOnlyField]
        private static kgtmy raiuk = new kgtmy(et.fi(54607));

        /// <summary>
        /// Insurance against repetitive calculation of label UTF8 conversion.
        /// </summary>
        [ReadOnlyField]
        private static kgtmy omdnk = new kgtmy(et.fi(54617));

        /// <summary>
        /// Insurance against repetitive calculation of label UTF8 conversion.
        /// </summary>
        [ReadOnlyField]
        private static kgtmy csfna = new kgtmy(et.fi(54639));

        /// <summary>
        /// Insurance against repetitive calculation of label UTF8 conversion.
        /// </summary>
        [ReadOnlyField]
        private static kgtmy aquen = new kgtmy(et.fi(54641));

        /// <summary>
        /// Insurance against repetitive calculation of label UTF8 conversion.
        /// </summary>
        [ReadOnlyField]
        private static kgtmy wejtr = new kgtmy(et.fi(54650));

        /// <summary>
        /// Insurance against repetitive calculation of label UTF8 conversion.
        /// </summary>
        [ReadOnlyField]
        private static kgtmy dqcmb = new kgtmy(et.fi(54665));

        /// <summary>
        /// Insurance against repetitive calculation of label UTF8 conversion.
        /// </summary>
        [ReadOnlyField]
        private static kgtmy jkead = new kgtmy(et.fi(54682));

        /// <summary>
        /// Insurance against repetitive calculation of label UTF8 conversion.
        /// </summary>
        [ReadOnlyField]
        private static kgtmy ekwrz = new kgtmy(et.fi(54699));

        public const string thwto = "res binder";
        /// <summary>
        /// The properties hand out the shared cached instances; callers must not modify them.
        /// </summary>
        public static kgtmy vgfco => luguu;
        public const string gcbnj = "res master";
        public static kgtmy matxg => esqbo;
        public static kgtmy cnubp => ajxru;
        public static kgtmy bgiaq => rjrau;
        public static kgtmy qldiz => tbjct;
        public const string tbvdx = "key";
        public static kgtmy hmkcl => raiuk;
        public const string xpliw = "iv";
        public static kgtmy wfohc => omdnk;
        public const string wzzhf = "finished";
        public static kgtmy tynak => csfna;
        public const string nidhv = "resumption";
        public static kgtmy cthbs => aquen;
        public static kgtmy bfhrf => wejtr;
        public static kgtmy vzqrq => dqcmb;
        public static kgtmy kcwch => jkead;
        public static kgtmy zpqlj => ekwrz;
    }
}
