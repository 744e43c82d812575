/*
 * Reads and writes nested encoded key structures through the xlbgj callbacks: tsujt.xjvyx checks
 * an element's encoding, ecuha returns the child object for each tag number, hkgcg runs once the
 * children are read, and wgofq writes. SshSecretKey holds a version, the private key bytes,
 * optional curve parameters and an optional public key. When parameters are present, the private
 * key is resized to the curve's length, both after parsing and when built from raw bytes. The
 * other types collect child elements into lists, or keep two optional tagged lists that are
 * written only when non-empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace tzguv
{
    /// <summary>
    /// Built from a bffmj by passing item.dxclp() to the jqlpp base; after parsing it builds a new
    /// bffmj from the collected bytes in qnrnb.
    /// </summary>
    internal class PrivateKeyStructVisitor : jqlpp
    {
        /// <summary>
        /// Stays null after the parameterless constructor until hkgcg has run.
        /// </summary>
        private bffmj visitor;

        public PrivateKeyStructVisitor()
        {
        }

        public PrivateKeyStructVisitor(bffmj item)
            : base(item.dxclp())
        {
            this.visitor = item;
        }

        public bffmj Visitor
        {
            get { return visitor; }
        }

        public override xlbgj ecuha(xkjxt encoding, bool constructed, int tagnum)
        {
            // The expected encoding fcdgo is checked against the actual encoding and constructed
            // flag before the base creates the child.
            tsujt.xjvyx(xkjxt.fcdgo, encoding, constructed);
            return base.ecuha(encoding, constructed, tagnum);
        }

        public override void hkgcg()
        {
            // The base must finish first so that qnrnb holds the complete content before bffmj is
            // built from it.
            base.hkgcg();
            visitor = new bffmj(qnrnb);
        }
    }

    /// <summary>
    /// Every child element, whatever its tag, gets a new PublicKeyInfoPublicKeyBitStringVisitor
    /// appended to pnlnd, so repeated children are kept in the order they were read.
    /// </summary>
    internal class KeyInfoPrivateKeyStructVisitor : sjczh<PublicKeyInfoPublicKeyBitStringVisitor>, xlbgj
    {
        internal KeyInfoPrivateKeyStructVisitor()
            : base(xkjxt.fcdgo)
        {
        }

        xlbgj xlbgj.ecuha(xkjxt encoding, bool constructed, int tagnum)
        {
            PublicKeyInfoPublicKeyBitStringVisitor keyItem = new PublicKeyInfoPublicKeyBitStringVisitor();
            pnlnd.Add(keyItem);
            return keyItem;
        }
    }

    /// <summary>
    /// Same pattern one level down with base encoding thsgm: each child becomes a new
    /// PublicKeyStructVisitor added to pnlnd.
    /// </summary>
    internal class PublicKeyInfoPublicKeyBitStringVisitor : sjczh<PublicKeyStructVisitor>, xlbgj
    {
        internal PublicKeyInfoPublicKeyBitStringVisitor()
            : base(xkjxt.thsgm)
        {
        }

        xlbgj xlbgj.ecuha(xkjxt encoding, bool constructed, int tagnum)
        {
            PublicKeyStructVisitor publicKeyStructVisitor = new PublicKeyStructVisitor();
            pnlnd.Add(publicKeyStructVisitor);
            return publicKeyStructVisitor;
        }
    }

    /// <summary>
    /// Two-part structure: tag 0 is read into the xyhcm identifier, tag 1 into a jqlpp that keeps
    /// the parameters as raw bytes; other tags return null.
    /// </summary>
    internal class PublicKeyStructVisitor : xlbgj
    {
        private readonly xyhcm oid;
        private readonly jqlpp parameters;

        public PublicKeyStructVisitor()
        {
            oid = new xyhcm();
            parameters = new jqlpp();
        }

        public PublicKeyStructVisitor(wizuq oid, xlbgj value)
        {
            this.oid = new xyhcm(oid);
            // The value is encoded with nlmwj.iuimf at construction, and EncodedParameters returns
            // those bytes.
            this.parameters = new jqlpp(nlmwj.iuimf(value));
        }

        public wizuq Oid
        {
            get { return oid.tjnat; }
        }

        public byte[] EncodedParameters
        {
            get { return parameters.qnrnb; }
        }

        void xlbgj.nilog(xkjxt encoding, bool constructed, int tagnum)
        {
            tsujt.xjvyx(xkjxt.fcdgo, encoding, constructed);
        }

        xlbgj xlbgj.ecuha(xkjxt encoding, bool constructed, int tagnum)
        {
            switch (tagnum)
            {
                case 0:
                    return oid;
                case 1:
                    return parameters;
                default:
                    return null;
            }
        }

        void xlbgj.bgiyw(byte[] value, int totalLength, int remaining)
        {
        }

        void xlbgj.hkgcg()
        {
        }

        void xlbgj.wgofq(nlmwj writer)
        {
            // Written in the same order that ecuha maps to tags 0 and 1.
            writer.bybgd(new xlbgj[] { oid, parameters });
        }
    }

    /// <summary>
    /// A class representing an EC private key.
    /// </summary>
    internal class SshSecretKey : xlbgj
    {
        private readonly qrpxo version;
        /// <summary>
        /// Replaced by hkgcg when resizing changes its length.
        /// </summary>
        private bzbqi privateKeyItem;
        /// <summary>
        /// Null unless the element is present when parsed or a curve is given to the constructor.
        /// </summary>
        private xyhcm parameters;
        /// <summary>
        /// Null when absent; wgofq then leaves it out.
        /// </summary>
        private xhvib publicKeyItem;

        /// <summary>
        /// Gets the private key parameters.
        /// </summary>
        /// <value>Key parameters.</value>
        public xyhcm Parameters
        {
            get
            {
                return parameters;
            }
        }

        /// <summary>
        /// Gets private key binary data.
        /// </summary>
        /// <value>The private key.</value>
        public bzbqi PrivateKeyItem
        {
            get
            {
                return privateKeyItem;
            }
        }

        public xhvib PublicKeyItem
        {
            get
            {
                return publicKeyItem;
            }
        }

        /// <summary>
        /// Parse target: parameters and publicKeyItem stay null until ecuha meets their tags.
        /// </summary>
        public SshSecretKey()
        {
            this.version = new qrpxo();
            this.privateKeyItem = new bzbqi();
        }

        /// <summary>
        /// Sets version 1. The private key is resized only when a curve is given; a null publicKey
        /// leaves publicKeyItem null, so the encoded output omits it.
        /// </summary>
        public SshSecretKey(byte[] privateKey, byte[] publicKey, wizuq parameters)
        {
            if (privateKey == null)
                throw new ArgumentNullException("privateKey");

            version = new qrpxo(1);

            if (parameters != null)
            {
                privateKey = RemovePaddingFromPrivateKey(privateKey, parameters.xtwrs);
                this.parameters = new xyhcm(parameters);
            }
            if (publicKey != null)
                this.publicKeyItem = new xhvib(publicKey, 0);
            this.privateKeyItem = new bzbqi(privateKey);
        }

        /// <summary>
        /// Removes padding from private key.
        /// </summary>
        /// <param name="privateKey">Private key.</param>
        /// <param name="curve">Curve.</param>
        /// <returns>Private key without padding.</returns>
        private static byte[] RemovePaddingFromPrivateKey(byte[] privateKey, string curve)
        {
            // The curve name is turned into a length by uvwul.axxkz, and ebtac.ckobl gets the key,
            // that length and the error text to use for a size it rejects.
            int keylen = uvwul.axxkz(curve);
            return ebtac.ckobl(privateKey, keylen, "Unexpected private key size.");
        }

        /// <summary>
        /// Returns the raw private key bytes and the public key bytes, or null for the public key
        /// when the input has none.
        /// </summary>
        internal static void DecodeKeys(byte[] buf, out byte[] privateKey, out byte[] publicKey)
        {
            SshSecretKey reader = new SshSecretKey();
            tsujt.oofeq(reader, buf);

            privateKey = reader.PrivateKeyItem.egvkl;
            publicKey = reader.PublicKeyItem != null ? reader.PublicKeyItem.wqkeq : null;
        }

        internal static byte[] EncodeWithoutPublicKey(byte[] originalBlob)
        {
            SshSecretKey reader = new SshSecretKey();
            tsujt.oofeq(reader, originalBlob);
            // Clearing the field makes wgofq skip the public key element; everything else is
            // written as parsed, including any resizing done by hkgcg.
            reader.publicKeyItem = null;
            return nlmwj.iuimf(reader);
        }

        internal static SshSecretKey ParseEc(offxf keyInfo)
        {
            // The curve comes from keyInfo.xfksu; a null result from uvwul.zsjrt means the curve
            // is unsupported.
            string namedCurve = uvwul.zsjrt(keyInfo.xfksu);
            if (namedCurve == null)
                throw new CryptographicException("Unsupported curve.");
            if (keyInfo.ryhnz == null)
                throw new CryptographicException("Missing EC private key.");

            // The public key is derived by nrmfd.udykq from keyInfo and the curve, then passed on
            // with the private key so the constructor resizes it.
            byte[] publicKey = nrmfd.udykq(keyInfo, namedCurve);
            return new SshSecretKey(keyInfo.ryhnz, publicKey, (wizuq)namedCurve);
        }

        void xlbgj.nilog(xkjxt encoding, bool constructed, int tagnum)
        {
            tsujt.xjvyx(xkjxt.fcdgo, encoding, constructed);
        }

        xlbgj xlbgj.ecuha(xkjxt encoding, bool constructed, int tagnum)
        {
            switch (tagnum)
            {
                case 0:
                    return version;
                case 1:
                    return privateKeyItem;
                // Only these two tags create parameters and publicKeyItem, so absent optional
                // elements leave them null; wmozy wraps each with index 0 or 1.
                case 0x10000:
                    this.parameters = new xyhcm();
                    return new wmozy(this.parameters, 0);
                case 0x10001:
                    this.publicKeyItem = new xhvib();
                    return new wmozy(this.publicKeyItem, 1);
                default:
                    return null;
            }
        }

        void xlbgj.bgiyw(byte[] value, int totalLength, int remaining)
        {
        }

        void xlbgj.hkgcg()
        {
            // Runs after all children are read, so parameters is final. Example: if the resized
            // key's length equals khjwq, the existing item is kept; otherwise a new bzbqi replaces
            // it.
            if (this.parameters != null)
            {
                byte[] newKey = RemovePaddingFromPrivateKey(this.privateKeyItem.egvkl, this.parameters.tjnat.xtwrs);
                if (newKey.Length != privateKeyItem.khjwq)
                    this.privateKeyItem = new bzbqi(newKey);
            }
        }

        /// <summary>
        /// Writes version and private key, then parameters wrapped at index 0 and public key at
        /// index 1, each only when not null.
        /// </summary>
        public void wgofq(nlmwj writer)
        {
            List<xlbgj> list = new List<xlbgj>();
            list.Add(version);
            list.Add(privateKeyItem);

            if (this.parameters != null)
            {
                list.Add(new wmozy(this.parameters, 0));
            }

            if (this.publicKeyItem != null)
            {
                list.Add(new wmozy(this.publicKeyItem, 1));
            }

            writer.bybgd(list.ToArray());
        }

        /// <summary>
        /// Decodes an EC private key.
        /// </summary>
        /// <param name="privateKey">Encoded private key.</param>
        /// <param name="curve">Curve to use when the key does not specify one.</param>
        /// <returns>A SshSecretKey item.</returns>
        public static SshSecretKey Decode(byte[] privateKey, string curve)
        {
            SshSecretKey reader = new SshSecretKey();
            xhvib publicKeyItem;
            bzbqi privateKeyItem;

            try
            {
                tsujt.oofeq(reader, privateKey);
            }
            catch (CryptographicException ex)
            {
                throw new CryptographicException("Unable to parse the key.", ex);
            }

            publicKeyItem = reader.PublicKeyItem;
            privateKeyItem = reader.PrivateKeyItem;

            if (privateKeyItem == null)
                throw new CryptographicException("Missing EC private key.");

            // The fallback curve is used only when the key itself has no parameters. If the name
            // does not resolve, the parsed key is returned without parameters.
            if (curve != null && reader.Parameters == null)
            {
                string namedCurve = uvwul.zsjrt(curve);

                if (namedCurve != null)
                {
                    // Rebuilding through the constructor adds the parameters and resizes the
                    // private key to the fallback curve's length.
                    reader = new SshSecretKey(privateKeyItem.egvkl, publicKeyItem != null ? publicKeyItem.wqkeq : null, (wizuq)namedCurve);
                }
            }

            return reader;
        }

        public static byte[] Encode(byte[] privateKey, string curve)
        {
            // Decoding then re-encoding means a fallback curve from Decode is written into the
            // output, along with the resized private key.
            return nlmwj.iuimf(SshSecretKey.Decode(privateKey, curve));
        }
    }

    /// <summary>
    /// Holds two optional lists read from tags 0x10000 and 0x10001 and written back only when
    /// non-empty.
    /// </summary>
    internal class OptionalTaggedLists : xlbgj
    {
        private oiubl firstList = new oiubl();
        private qrvno secondList = new qrvno();

        public OptionalTaggedLists()
        {
        }

        public oiubl FirstList
        {
            get { return firstList; }
        }

        public qrvno SecondList
        {
            get { return secondList; }
        }

        /// <summary>
        /// True when firstList has no items and secondList is null or empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                if (firstList.Count > 0)
                {
                    return false;
                }

                return secondList == null || secondList.Count == 0;
            }
        }

        void xlbgj.nilog(xkjxt encoding, bool constructed, int tagnum)
        {
            // An fcdgo element is checked against fcdgo; any other encoding is checked against
            // rxdxi.
            if (encoding == xkjxt.fcdgo)
            {
                tsujt.xjvyx(xkjxt.fcdgo, encoding, constructed);
                return;
            }

            tsujt.xjvyx(xkjxt.rxdxi, encoding, constructed);
        }

        xlbgj xlbgj.ecuha(xkjxt encoding, bool constructed, int tagnum)
        {
            switch (tagnum)
            {
                // Each list is wrapped in a dltpa with index 0 or 1 and encoding thsgm, mirroring
                // what wgofq writes.
                case 0x10000:
                    return new dltpa(firstList, 0, xkjxt.thsgm);
                case 0x10001:
                    return new dltpa(secondList, 1, xkjxt.thsgm);
                default:
                    return null;
            }
        }

        void xlbgj.bgiyw(byte[] value, int totalLength, int remaining)
        {
        }

        void xlbgj.hkgcg()
        {
        }

        void xlbgj.wgofq(nlmwj writer)
        {
            ArrayList list = new ArrayList();

            // Empty or null lists are left out, so an object with IsEmpty true writes a structure
            // with no children.
            if (firstList != null && firstList.Count > 0)
            {
                list.Add(new dltpa(firstList, 0, xkjxt.thsgm));
            }

            if (secondList != null && secondList.Count > 0)
            {
                list.Add(new dltpa(secondList, 1, xkjxt.thsgm));
            }

            // Output always uses fcdgo, even if the input was read with rxdxi.
            writer.obqao(xkjxt.fcdgo, list);
        }
    }
}
