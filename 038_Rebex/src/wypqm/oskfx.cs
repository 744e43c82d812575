/*
 * Implements an envelope object that holds a version, originator certificates and revocation
 * lists, a list of recipients, encrypted content with its algorithm context, and unprotected
 * attributes. It can encrypt or decrypt that content in place with a symmetric content key, which
 * the constructor generates or which is recovered from the first recipient able to supply it, and
 * then cached. Loading resets the object through ihuek and writes bytes into a stream built over
 * the envelope. The hzowg members act as hooks: vyzcj supplies child objects, qfrvg finishes a
 * load and ubstq writes the parts. xiiud holds the originator certificates and lists, and xlozv
 * supplies the finders that locate certificate chains for recipients.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace wypqm
{
    /// <summary>
    /// Serializable through the cyeeg/fgseu overrides rather than by field, since every field is
    /// marked NonSerialized; the envelope is stored as its encoded bytes.
    /// </summary>
    [Serializable]
    public class oskfx : xezbj, hzowg
    {
        /// <summary>
        /// Finder used by recipients to locate certificate chains; it defaults to xlozv.rfxia.
        /// </summary>
        public tokcj hltor
        {
            get { return certificateFinder; }
            set
            {
                // Skipping an unchanged value avoids re-running the lookup for every recipient.
                if (certificateFinder == value)
                    return;

                certificateFinder = value;

                // Each recipient is re-bound with the new finder, using a store built from the
                // originator certificates so that certificates carried in the envelope are also
                // searched.
                using (vcsyd ctx = new vcsyd((ICollection)originatorInfo.muubt))
                using (IEnumerator<cjmmf> e = recipients.wywmn())
                {
                    while (e.MoveNext())
                        e.Current.ciqko(ctx, certificateFinder);
                }
            }
        }

        /// <summary>
        /// Flag passed to every recipient call that checks for or extracts the content key; the
        /// public constructor sets it to true.
        /// </summary>
        public bool imqxw
        {
            get { return privateKeyOption; }
            set { privateKeyOption = value; }
        }     

        public bool xglik
        {
            get { return encrypted; }
        }

        public pnedr bwkqm
        {
            get { return unprotectedAttributes; }
        }

        public cacsc snwnq
        {
            get { return originatorInfo.muubt; }
        }

        public dphsk hluuu
        {
            get { return originatorInfo.neobr; }
        }

        public zntva wpshw
        {
            get { return recipients; }
        }

        /// <summary>
        /// Built lazily from encryptedContent and cached in content; it is null when there is no
        /// encryptedContent, and TransformContent clears the cache so the next read reflects the
        /// transformed bytes.
        /// </summary>
        public ijpye kxjqa
        {
            get
            {
                if (encryptedContent == null)
                    return null;

                if (content == null)
                    content = new ijpye(encryptedContent.rwcjb.dzphw, encryptedContent.rdkik());

                return content;
            }

            // Only allowed while the content is not encrypted; the new value replaces
            // encryptedContent but keeps the existing algorithm context.
            set 
            {
                if (encrypted)
                    throw new CryptographicException(ax.bn(956));

                content = value;

                fukoc context = encryptedContent.xrzpl;
                encryptedContent = new ygdhi(content, context);
            }
        }

        /// <summary>
        /// Each call stores a fresh hmbwd result from the current context in contentEncryption and
        /// returns it.
        /// </summary>
        public fukoc liygn
        { 
            get
            { 
                if (encryptedContent == null)
                    return null; 

                if (encryptedContent.xrzpl == null)
                    return null;

                contentEncryption = encryptedContent.xrzpl.hmbwd(); 

                return contentEncryption; 
            } 
        }

        /// <summary>
        /// True as soon as any recipient reports rbaco; false for an empty recipient list.
        /// </summary>
        public bool dfino
        {
            get
            {
                using (IEnumerator<cjmmf> e = recipients.wywmn())
                {
                    while (e.MoveNext())
                    {
                        if (e.Current.rbaco)
                            return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Asks recipients in order whether they can yield the key with the current imqxw setting,
        /// stopping at the first yes.
        /// </summary>
        public bool wpxns()
        {
            using (IEnumerator<cjmmf> e = recipients.wywmn())
            {
                while (e.MoveNext())
                {
                    if (e.Current.wugwd(privateKeyOption))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Requires the key to be cached already, by the constructor, xswca or the copy
        /// constructor; otherwise it throws instead of querying recipients.
        /// </summary>
        internal int uogxj()
        {
            if (contentKey != null)
                return contentKey.Length;

            throw new InvalidOperationException(ax.bn(893));
        }

        /// <summary>
        /// Returns the cached key, or asks each recipient in turn and caches the first non-null
        /// key, so later calls skip the recipients; null when no recipient can supply one.
        /// </summary>
        public byte[] xswca()
        {
            if (contentKey != null)
                return contentKey;

            using (IEnumerator<cjmmf> e = recipients.wywmn())
            {
                while (e.MoveNext())
                {
                    byte[] key = e.Current.drpyl(privateKeyOption);

                    if (key != null)
                    {
                        contentKey = key;
                        return key;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Null when no content key can be obtained; otherwise the eiotb result of the keyed
        /// algorithm from dmtpb.
        /// </summary>
        public SymmetricAlgorithm ioelz()
        {
            mgpdh alg = dmtpb();

            if (alg == null)
                return null;

            return alg.eiotb();
        }

        /// <summary>
        /// Gets the key first, so a missing key yields null rather than an error, then creates the
        /// algorithm from encryptedContent and loads the key into it; callers own and dispose the
        /// result.
        /// </summary>
        internal mgpdh dmtpb()
        {
            byte[] key = xswca();

            if (key == null)
                return null;

            if (encryptedContent == null)
                throw new CryptographicException(ax.bn(859));

            mgpdh alg = encryptedContent.rmvpk();
            alg.cfafd(key);
            return alg;
        }

        public void kopzn()
        {
            cchgx(omnoa.rlzhc);
        }

        /// <summary>
        /// Order matters: recipients are checked before any key work, and encrypted is set only
        /// after TransformContent completes, so a failing transform leaves the flag unchanged.
        /// </summary>
        internal void cchgx(omnoa encryption)
        {
            if (encrypted)
                throw new CryptographicException(ax.bn(827));

            // Passing true only selects the wording of the error message.
            CheckRecipients(encryption, true);

            using (mgpdh alg = dmtpb())
            {
                if (alg == null)
                    throw new CryptographicException(ax.bn(793));

                using (ICryptoTransform transform = alg.vymti())
                {
                    TransformContent(transform);
                    encrypted = true;
                }
            }
        }

        public void hreoc()
        {
            vrlgd(omnoa.rlzhc);
        }

        /// <summary>
        /// Mirror of cchgx: requires encrypted content, uses the ppzmf transform and clears the
        /// flag only after a successful transform.
        /// </summary>
        internal void vrlgd(omnoa encryption)
        {
            if (!encrypted)
                throw new CryptographicException(ax.bn(196));

            CheckRecipients(encryption, false);

            using (mgpdh alg = dmtpb())
            {
                if (alg == null)
                    throw new CryptographicException(ax.bn(793));

                using (ICryptoTransform transform = alg.ppzmf())
                {
                    TransformContent(transform);
                    encrypted = false;
                }
            }
        }

        /// <summary>
        /// Mode sncbf skips checks entirely. Recipients without a certificate are ignored, and the
        /// method returns at the first recipient whose certificate passes the mode's test; it
        /// throws only when at least one certificate was seen and none passed, so an envelope with
        /// no recipient certificates is accepted.
        /// </summary>
        private void CheckRecipients(omnoa encryption, bool encrypt)
        {
            Func<cjmmf, exrir, bool> isUsable;
            switch (encryption)
            {
                case omnoa.sncbf:
                    return;
                case omnoa.rlzhc:
                    isUsable = (r, cert) => r.atwdd();
                    break;
                case omnoa.nnggj: 
                    // Stricter mode: besides atwdd, the certificate's ecwrz list must give a
                    // non-negative iztzo result against two fixed values; a null list counts as no
                    // restriction.
                    isUsable = (r, cert) =>
                    {
                        if (!r.atwdd())
                            return false;

                        string[] usages = cert.ecwrz();
                        if (usages == null)
                            return true;

                        return repij.iztzo<string>(usages, new string[] { ax.bn(388), ax.bn(16974) }) >= 0;
                    };
                    break;
                default:
                    throw new InvalidOperationException(ax.bn(162));
            }

            bool hasCertificate = false;
            using (IEnumerator<cjmmf> e = recipients.wywmn())
            {
                while (e.MoveNext())
                {
                    cjmmf recipient = e.Current;
                    exrir certificate = recipient.mygkv;
                    if (certificate == null)
                        continue;

                    hasCertificate = true;
                    if (isUsable(recipient, certificate))
                        return;
                }
            }

            if (hasCertificate)
                throw new CryptographicException(psggr.qfgze(ax.bn(128), encrypt ? ax.bn(86) : ax.bn(67)));
        }

        /// <summary>
        /// Streams the current encrypted content bytes through the transform into a new buffer
        /// stream, then swaps in a new ygdhi over that stream with the old context.
        /// </summary>
        private void TransformContent(ICryptoTransform transform)
        {
            int blockSize = transform.InputBlockSize;

            // there is an optimal buffer size for crypto stream 
            int blockCount = 32768 / blockSize;

            // Input buffer is a whole number of blocks; with a 16-byte block size, 32768 / 16 =
            // 2048 blocks give 32768 bytes, and encBuffer holds 2048 output blocks.
            byte[] buffer = new byte[blockCount * blockSize];
            byte[] encBuffer = new byte[blockCount * transform.OutputBlockSize];

            ofxyn tempStream = new ofxyn();

            fukoc tempContext;
            using (Stream stream = encryptedContent.rdkik().abzfo())
            {
                int count;
                while (true)
                {
                    // TransformBlock is used only for whole-block reads; an empty or partial read
                    // ends the loop and is handed to TransformFinalBlock.
                    count = awhtm.yzlpm(stream, buffer, 0, buffer.Length);
                    if (count == 0 || (count % blockSize) != 0)
                        break;

                    int encCount = transform.TransformBlock(buffer, 0, count, encBuffer, 0);
                    tempStream.Write(encBuffer, 0, encCount);
                }

                // The last read, possibly zero bytes, goes through TransformFinalBlock so padding
                // is added or removed; its output replaces encBuffer for the final write.
                encBuffer = transform.TransformFinalBlock(buffer, 0, count);

                tempStream.Write(encBuffer, 0, encBuffer.Length);
            }

            tempContext = encryptedContent.xrzpl;

            encryptedContent = new ygdhi(new ijpye(tempStream), tempContext);
            // Clearing the cached content makes kxjqa rebuild it from the transformed bytes.
            content = null;
        }

        /// <summary>
        /// Checks, through katze.xbhso, the tag of the element being read against the tag this
        /// object expects.
        /// </summary>
        void wypqm.hzowg.cwmbh(wypqm.ywptp desc, bool dummy, int options)
        {
            katze.xbhso(ywptp.obpwt, desc, dummy);
        }

        /// <summary>
        /// Returns the object that receives each child part while loading; option 2 also installs a
        /// new empty ygdhi, so encryptedContent is non-null once that part has been read, which
        /// qfrvg relies on.
        /// </summary>
        hzowg wypqm.hzowg.vyzcj(wypqm.ywptp desc, bool dummy, int options)
        {
            switch (options)
            {
                case 0:
                    return version;
                case 1:
                    return recipients;
                case 2:
                    return encryptedContent = new ygdhi();
                case 65536:
                    return originatorInfo;
                case 65537:
                    return new rmznn(unprotectedAttributes, 1, ywptp.nucox);
                default:
                    return null;
            }
        }

        void wypqm.hzowg.gotom(byte[] buffer, int index, int length)
        {
        }

        /// <summary>
        /// Runs after loading: it requires encrypted content, decodes the encryption state from the
        /// version, and attaches and re-binds every recipient.
        /// </summary>
        void wypqm.hzowg.qfrvg()
        {
            if (encryptedContent == null)
                throw new CryptographicException(ax.bn(93));

            // A stored tag t below zero means unencrypted with version -1 - t; for example t = -3
            // gives version 2, undoing the mapping in ubstq.
            int tagType = version.emqyn();

            // a negative value marks content that is not encrypted
            if (tagType >= 0)
                encrypted = true;
            else
            {
                version = new neeug(-1 - tagType);
                encrypted = false;
            }

            // Each recipient is linked back to this envelope and bound to the current finder with
            // a store of the originator certificates.
            using (vcsyd ctx = new vcsyd((ICollection)originatorInfo.muubt))
            using (IEnumerator<cjmmf> e = recipients.wywmn())
            {
                while (e.MoveNext())
                {
                    cjmmf attr = e.Current;
                    attr.lpvmm(this);
                    attr.ciqko(ctx, certificateFinder);
                }
            }
            
        }

        /// <summary>
        /// Picks the version to write: 3 when recipients report rfkrk; 0 when originator info is
        /// empty or there are no unprotected attributes; otherwise 2 if any recipient has a
        /// non-zero ckkka, else 0.
        /// </summary>
        void wypqm.hzowg.ubstq(wypqm.gmivr mgr)
        {
            int tagValue;
            if (recipients.rfkrk)
                tagValue = 3;
            else if (originatorInfo.jqvay || unprotectedAttributes.Count == 0)
                tagValue = 0;
            else
            {
                tagValue = 0;

                using (IEnumerator<cjmmf> e = recipients.wywmn())
                {
                    while (e.MoveNext())
                    {
                        if (e.Current.ckkka != 0)
                        {
                            tagValue = 2;
                            break;
                        }
                    }
                }
            }

            // a negative value marks content that is not encrypted

            if (!encrypted)
                tagValue = -1 - tagValue;

            // Unencrypted content is written as -1 - tag, so version 2 becomes -3 and 0 becomes
            // -1; qfrvg reverses this.
            version = new neeug(tagValue);

            ArrayList content = new ArrayList();

            content.Add(version);

            // Optional parts are written only when non-empty, with originator info under tag 0 and
            // unprotected attributes under tag 1.
            if (!originatorInfo.jqvay)
                content.Add(new rmznn(originatorInfo, 0, ywptp.obpwt));

            content.Add(recipients);

            content.Add(encryptedContent);

            if (unprotectedAttributes.Count > 0)
                content.Add(new rmznn(unprotectedAttributes, 1, ywptp.nucox));

            mgr.ohuzi(ywptp.obpwt, content);
        }

        /// <summary>
        /// Resets every field through ihuek before returning a stream over the fresh envelope, so
        /// whatever is written into it replaces any earlier state.
        /// </summary>
        private Stream CreateLoadStream()
        {
            ihuek(null);
            return new katze(envelope);
        }

        /// <summary>
        /// Loads the envelope from a byte array; closing the stream completes the load.
        /// </summary>
        public void bfuvn(byte[] data)
        {
            if (data == null)
                throw new ArgumentNullException(ax.bn(16));

            Stream s = CreateLoadStream();
            s.Write(data, 0, data.Length);
            s.Close();
        }

        /// <summary>
        /// Encodes into an in-memory buffer through fmnjy, so it throws in the same cases,
        /// including unencrypted content.
        /// </summary>
        public byte[] lkrgw()
        {
            cabwo result = new cabwo();

            fmnjy(result);

            return result.iopzd();
        }

        /// <summary>
        /// Checks whether the bytes look like an envelope of this type: after the katze.fymny
        /// pre-check, it reads the outer structure and compares its identifier with the one ihuek
        /// assigns.
        /// </summary>
        public static bool wlbyh(byte[] buffer, int index, int count)
        {
            if (!katze.fymny(buffer, index, count))
                return false;

            dekkg inner = new dekkg(true);
            katze.xdrdi(inner, buffer, index, count);

            return inner.rksqr.arxxe == ax.bn(483);
        }

        /// <summary>
        /// Loads from a stream through a wrapper from xezbj.lhsif, then closes both the load stream
        /// and the caller's stream.
        /// </summary>
        public void iwrno(Stream data)
        {
            if (data == null)
                throw new ArgumentNullException(ax.bn(25077));

            Stream s = CreateLoadStream();
            s = xezbj.lhsif(data, s, ax.bn(508));
            data.CopyTo(s);
            s.Close();
            data.Close();
        }

        /// <summary>
        /// Writing is refused for unencrypted content; fgseu has no such check and relies on the
        /// negative version marker instead.
        /// </summary>
        public void fmnjy(Stream data)
        {
            if (data == null)
                throw new ArgumentNullException(ax.bn(25045));

            if (!encrypted)
                throw new CryptographicException(ax.bn(504));

            gmivr mgr = new gmivr(data);
            mgr.nsyko(envelope);
            mgr.tvtle();
        }

        /// <summary>
        /// Restores imqxw and reloads the envelope from its stored bytes; any custom finder is not
        /// kept and is reset to the default xlozv.rfxia.
        /// </summary>
        internal override void cyeeg(rjpxh info)
        {
            imqxw = (bool)info.nipkv(ax.bn(445), typeof(bool));
            byte[] serialized = (byte[])info.nipkv(ax.bn(24612), typeof(byte[]));

            certificateFinder = xlozv.rfxia;

            bfuvn(serialized);
        }

        /// <summary>
        /// Stores imqxw and the full encoded envelope, written regardless of whether the content is
        /// currently encrypted.
        /// </summary>
        internal override void fgseu(rjpxh info)
        {
            info.fmcvi(ax.bn(445), imqxw);

            using (MemoryStream data = new MemoryStream())
            {
                gmivr mgr = new gmivr(data);

                mgr.nsyko(envelope);

                mgr.tvtle();

                byte[] serialized = data.ToArray();

                info.fmcvi(ax.bn(24612), serialized);
            }
        }

        /// <summary>
        /// Resets the object to an empty, unencrypted state; with a null argument it creates a new
        /// outer wrapper around this object. Old recipients are detached first so they no longer
        /// refer to this envelope, and recipients may still be null during construction.
        /// </summary>
        internal void ihuek(dekkg inner)
        {
            if (inner == null)
                inner = new dekkg((hzowg)this, new msmss(ax.bn(483)));

            zntva arrayCtx = recipients;
            if (arrayCtx != null)
            {
                for (int i = 0; i < recipients.Count; i++)
                {
                    cjmmf attr = recipients[i];
                    attr.lpvmm(null);
                }
            }

            // all variables are initialized locally and assigned into fields at once, not to have fields 
            //      partially initialized in case of exception

            neeug newVersion = new neeug(0);

            xiiud newOriginatorInfo = new xiiud();

            zntva newRecipients = new zntva(this);

            ygdhi newEncryptedContent = null;

            fukoc newContentEncryption = null;

            pnedr newUnprotectedAttributes = new pnedr();

            byte[] newContentKey = null;

            // commit local variables to fields

            version = newVersion;
            originatorInfo = newOriginatorInfo;
            recipients = newRecipients;
            encryptedContent = newEncryptedContent;
            contentEncryption = newContentEncryption;
            unprotectedAttributes = newUnprotectedAttributes;
            contentKey = newContentKey;

            encrypted = false;
            content = null;

            // Assigned last, so the wrapper is in place only after all parts have been reset.
            envelope = inner;
        }

        /// <summary>
        /// Returns an independent copy made by the private copy constructor.
        /// </summary>
        public oskfx nplmg()
        {
            return new oskfx(this);
        }

        /// <summary>
        /// Copies the state of source: certificate and revocation list entries are added by
        /// reference, while recipients, encrypted content and attributes are copied through itjhr,
        /// nincq and ihbdh, and the key array is cloned. The cached content and the context are
        /// left empty so they are rebuilt on demand.
        /// </summary>
        private oskfx(oskfx source)
        {
            // all variables are initialized locally and assigned into fields at once, not to have fields 
            //      partially initialized in case of exception

            neeug newVersion = new neeug(0);

            dekkg newEnvelope = new dekkg((hzowg)this, new msmss(ax.bn(483)));

            xiiud newOriginatorInfo = new xiiud();
            using (IEnumerator<exrir> e = source.originatorInfo.muubt.wywmn())
            {
                while (e.MoveNext())
                    newOriginatorInfo.muubt.Add(e.Current);
            }
            using (IEnumerator<uuytx> e = source.originatorInfo.neobr.wywmn())
            {
                while (e.MoveNext())
                    newOriginatorInfo.neobr.Add(e.Current);
            }

            zntva newRecipients = new zntva(this);
            using (IEnumerator<cjmmf> e = source.recipients.wywmn())
            {
                while (e.MoveNext())
                    newRecipients.Add(e.Current.itjhr());
            }

            ygdhi newEncryptedContent = null;
            if (source.encryptedContent != null)
                newEncryptedContent = source.encryptedContent.nincq();

            pnedr newUnprotectedAttributes = new pnedr();
            using (IEnumerator<khjjq> e = source.unprotectedAttributes.wywmn())
            {
                while (e.MoveNext())
                    newUnprotectedAttributes.Add(e.Current.ihbdh());
            }

            byte[] newContentKey = null;
            if (source.contentKey != null)
                newContentKey = (byte[])source.contentKey.Clone();

            // commit local variables to fields

            version = newVersion;
            unprotectedAttributes = newUnprotectedAttributes;
            originatorInfo = newOriginatorInfo;
            envelope = newEnvelope;
            recipients = newRecipients;

            encryptedContent = newEncryptedContent;
            contentEncryption = null;
            contentKey = newContentKey;

            // The encryption state and finder settings carry over unchanged.
            encrypted = source.encrypted;

            certificateFinder = source.certificateFinder;
            imqxw = source.privateKeyOption;

            content = null;
        }

        [NonSerialized]
        private neeug version;
        [NonSerialized]
        private xiiud originatorInfo;
        [NonSerialized]
        private zntva recipients;
        [NonSerialized]
        private ygdhi encryptedContent;
        [NonSerialized]
        private fukoc contentEncryption;
        [NonSerialized]
        private pnedr unprotectedAttributes;

        [NonSerialized]
        private byte[] contentKey;

        [NonSerialized]
        private bool encrypted;

        [NonSerialized]
        private ijpye content;
        [NonSerialized]
        private dekkg envelope;

        [NonSerialized]
        private tokcj certificateFinder;
        [NonSerialized]
        private bool privateKeyOption;

        /// <summary>
        /// Chains to the full constructor, so a default content object and the default algorithm
        /// are used.
        /// </summary>
        public oskfx()
            : this(null, null)
        {
        }

        public oskfx(ijpye contentInfo)
            : this(contentInfo, new msmss(ax.bn(11171)))
        {
        }

        public oskfx(ijpye contentInfo, msmss encryptionAlgorithm)
            : this(contentInfo, encryptionAlgorithm, 0)
        { }

        /// <summary>
        /// Sets the defaults, resets the fields, then creates the algorithm and keeps its generated
        /// key as the content key. keyLength is applied only for the one algorithm identifier
        /// compared below; otherwise a value of 0 or less leaves the algorithm's key size
        /// unchanged. The new envelope starts unencrypted.
        /// </summary>
        public oskfx(ijpye contentInfo, msmss encryptionAlgorithm, int keyLength)
        {
            imqxw = true;
            certificateFinder = xlozv.rfxia;

            ihuek(null);

            if (contentInfo == null)
                contentInfo = new ijpye();

            if (encryptionAlgorithm == null)
                encryptionAlgorithm = new msmss(ax.bn(11171));

            string algOid = encryptionAlgorithm.arxxe;

            using (mgpdh alg = new mgpdh(algOid))
            {
                if (algOid == ax.bn(11165) && keyLength > 0)
                    alg.blqub = keyLength;

                alg.outli();

                alg.hahwz();

                fukoc context = new fukoc(alg);

                // The key is read before the algorithm is disposed and is the same key dmtpb later
                // loads for kopzn.
                contentKey = alg.ycacd();

                content = contentInfo;

                encryptedContent = new ygdhi(content, context);
            }
        }
    }

    /// <summary>
    /// Holds the originator certificates and revocation lists; both are written only when
    /// non-empty, each in its own tagged wrapper.
    /// </summary>
    internal class xiiud : hzowg
    {
        public cacsc muubt
        {
            get { return certificates; }
        }

        public dphsk neobr
        {
            get { return revocationLists; }
        }

        /// <summary>
        /// True when there are no certificates and the revocation list is absent or empty; the
        /// envelope then omits this part and, in ubstq, picks version 0.
        /// </summary>
        public bool jqvay
        {
            get
            {
                if (certificates.Count > 0)
                    return false;

                if (revocationLists == null)
                    return true;

                return revocationLists.Count == 0;
            }
        }

        void wypqm.hzowg.cwmbh(wypqm.ywptp desc, bool dummy, int options)
        {
            katze.xbhso(ywptp.obpwt, desc, dummy);
        }

        hzowg wypqm.hzowg.vyzcj(wypqm.ywptp desc, bool dummy, int options)
        {
            switch (options)
            {
                case 65536:
                    return new rmznn(certificates, 0, ywptp.nucox);
                case 65537:
                    return new rmznn(revocationLists, 1, ywptp.nucox);
                default:
                    return null;
            }
        }

        void wypqm.hzowg.gotom(byte[] buffer, int index, int length)
        {
        }

        void wypqm.hzowg.qfrvg()
        {
        }

        void wypqm.hzowg.ubstq(wypqm.gmivr mgr)
        {
            ArrayList content = new ArrayList();

            if (certificates.Count > 0)
                content.Add(new rmznn(certificates, 0, ywptp.nucox));

            if (revocationLists != null)
            {
                if (revocationLists.Count > 0)
                    content.Add(new rmznn(revocationLists, 1, ywptp.nucox));
            }

            mgr.ohuzi(ywptp.obpwt, content);
        }

        private cacsc certificates = new cacsc();
        private dphsk revocationLists = new dphsk();
    }

    /// <summary>
    /// Static factory for chain finders; the private constructor means no instances exist.
    /// </summary>
    public abstract class xlozv
    {
        private xlozv()
        {
        }

        public static tokcj jnfvm(params pnine[] chains)
        {
            return new ChainListFinder(chains);
        }

        /// <summary>
        /// Default finder searching the given store and then the other common stores.
        /// </summary>
        public static readonly tokcj rfxia = new StoreChainFinder(false);

        /// <summary>
        /// Finder that searches only the store passed in and returns null otherwise.
        /// </summary>
        internal static readonly tokcj momls = new StoreChainFinder(true);

        private class ChainListFinder : tokcj
        {
            private readonly pnine[] chains;

            public ChainListFinder(pnine[] chains)
            {
                this.chains = chains;
            }

            /// <summary>
            /// Checks each certificate of each supplied chain against the signer identifier and
            /// returns the whole chain on the first match; if nothing matches, the search falls
            /// back to the default store finder.
            /// </summary>
            public pnine nyjyh(dvrew signerInfo, vcsyd ctx)
            {
                if (chains != null)
                {
                    for (int i = 0; i < chains.Length; i++)
                    {
                        for (int j = 0; j < chains[i].zvsux; j++)
                        {
                            pmsjb t = signerInfo.tffyw;
                            byte[] key, skid;
                            switch (t)
                            {
                                case pmsjb.afdbk:
                                    // CSP SID is SHA1(SubjectPublicKeyInfo) so we need to determine it
                                    key = chains[i][j].iayye();
                                    skid = signerInfo.ccmec;
                                    if (dacng.mjuul(skid, key))
                                        return chains[i];

                                    // When the certificate has no stored key identifier, two SHA-1
                                    // digests are compared in turn: one over umsdp() and one over
                                    // the hmrat() form of an fctxo built from the certificate's
                                    // jdczo(false, true) output.
                                    if (key == null)
                                    {
                                        xjgjj hg = new xjgjj(HashingAlgorithmId.SHA1);

                                        key = hg.xwvhs(chains[i][j].umsdp());
                                        if (dacng.mjuul(skid, key))
                                            return chains[i];

                                        fctxo ext22 = new fctxo(chains[i][j].jdczo(false, true));
                                        key = hg.xwvhs(ext22.hmrat());
                                        if (dacng.mjuul(skid, key))
                                            return chains[i];
                                    }
                                    break;
                                // Issuer-and-serial match: serials are compared as strings and
                                // issuers as raw bytes, and both must match.
                                case pmsjb.rwtua:
                                    if (signerInfo.zhizv.ToString() == chains[i][j].sepxh().ToString() && dacng.mjuul(signerInfo.ucbzp, chains[i][j].zqfbb())) 
                                        return chains[i];
                                    break;
                            }
                        }
                    }
                }

                return rfxia.nyjyh(signerInfo, ctx);
            }
        }

        private class StoreChainFinder : tokcj
        {
            private readonly bool additionalOnly;

            public StoreChainFinder(bool additionalOnly)
            {
                this.additionalOnly = additionalOnly;
            }

            /// <summary>
            /// Searches the given context store first; unless limited to it, it then tries three
            /// fixed stores, skipping any that vcsyd.vmgcb reports as unavailable. A null context
            /// skips straight to those stores.
            /// </summary>
            public pnine nyjyh(dvrew signerInfo, vcsyd ctx)
            {
                if (ctx != null)
                {
                    // first try primary store

                    pnine chain = FindInStore(ctx, signerInfo, ctx);
                    if (chain != null)
                        return chain;
                }

                if (additionalOnly)
                    return null;

                // then try other common stores

                lzjaj[] storeIds = new[] { lzjaj.rtjze, lzjaj.zldsd, lzjaj.vetpj };
                for (int i = 0; i < storeIds.Length; i++)
                {
                    if (!vcsyd.vmgcb(storeIds[i]))
                        continue;

                    // Each extra store is disposed after its search, while the original context is
                    // still used for chain building.
                    using (vcsyd alt = new vcsyd(storeIds[i]))
                    {
                        pnine chain = FindInStore(alt, signerInfo, ctx);
                        if (chain != null)
                            return chain;
                    }
                }

                return null;
            }

            /// <summary>
            /// Looks a certificate up by issuer and serial or by key identifier, depending on the
            /// signer's identifier type, and builds a chain from the first result only, with ctx as
            /// the extra store.
            /// </summary>
            private static pnine FindInStore(vcsyd store, dvrew signerInfo, vcsyd ctx)
            {
                retsl serial = signerInfo.zhizv;
                byte[] issuer = signerInfo.ucbzp;
                byte[] skid = signerInfo.ccmec;

                exrir[] results;
                if (signerInfo.tffyw == pmsjb.rwtua)
                    results = store.azocl(serial, issuer, ooizr.dtneq);
                else
                    results = store.hndsg(jnutu.jgqhh, skid, ooizr.dtneq);

                if (results.Length == 0)
                    return null;

                return yazzo.fjnnt().oygsz(results[0], ctx);
            }
        }
    }

}
