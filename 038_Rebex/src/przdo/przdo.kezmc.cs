/*
 * Decodes and re-encodes one encrypted-key entry whose recipient is named either by an
 * issuer-and-serial identifier or by a tagged KeyIdentifier. rledk fills whichever form appears.
 * qqtyr then turns a KeyIdentifier into the recipient id through nepnn. xshbp writes the same form
 * back, followed by the encrypted key bytes.
 */
namespace przdo;

using System.Collections;
using System.Security.Cryptography;
using SubjectIdentifierType = Rebex.Security.Cryptography.Pkcs.SubjectIdentifierType;

internal class kezmc : xhzls
{
    private ovqij recipientId;

    private KeyIdentifier keyIdentifier;

    private iwlcz encryptedKey;

    public ovqij xglio
    {
        get { return this.recipientId; }
    }

    public byte[] idzsy
    {
        get { return this.encryptedKey.ihtaf; }
    }

    /// <summary>
    /// Nested element holding a subject key id, an optional time and an optional trailing raw
    /// element; only the subject key id reaches nepnn.
    /// </summary>
    private class KeyIdentifier : xhzls
    {
        private const int SequenceTag = 16;
        private const int GeneralizedTimeTag = 24;

        private lwaal date;

        private readonly iwlcz subjectKeyId = new iwlcz();

        private mklxp other;

        public ovqij nepnn()
        {
            return new ovqij(this.subjectKeyId);
        }

        #region xhzls interface

        void xhzls.egoam(ydwri tag, bool includeTag, int length)
        {
            global::przdo.fcgca.jkthr(ydwri.ghauf, tag, includeTag);
        }

        xhzls xhzls.rledk(ydwri tag, bool isPrimitive, int index)
        {
            switch (index)
            {
                case 0:
                    return this.subjectKeyId;
                case 1:
                    // At position 1 the tag decides: 24 (GeneralizedTime) creates the date, 16
                    // (SEQUENCE) creates the raw other element, and any other tag is refused by
                    // returning null.
                    if ((int)tag == GeneralizedTimeTag)
                        return this.date = new lwaal();
                    if ((int)tag == SequenceTag)
                        return this.other = new mklxp();
                    return null;
                case 2:
                    // A third element is accepted only after a date was read, so the raw element
                    // may follow the date but cannot sit at position 2 without one.
                    if (this.date is not null && tag == ydwri.ghauf)
                        return this.other = new mklxp();
                    return null;
            }

            return null;
        }

        void xhzls.vszwr(byte[] buffer, int offset, int count)
        {
        }

        void xhzls.qqtyr()
        {
        }

        void xhzls.xshbp(qiytt writer)
        {
            System.Collections.ArrayList items = new System.Collections.ArrayList();

            items.Add(this.subjectKeyId);
            if (this.date is not null)
                items.Add(this.date);
            if (this.other is not null)
                items.Add(this.other);

            writer.zdqgz(ydwri.ghauf, items);
        }

        #endregion
    }

    #region xhzls interface

    void xhzls.egoam(ydwri tag, bool includeTag, int length)
    {
        global::przdo.fcgca.jkthr(ydwri.ghauf, tag, includeTag);
    }

    xhzls xhzls.rledk(ydwri tag, bool isPrimitive, int index)
    {
        // If the tagged key identifier (index 0x10000) was created first, index 0 is the encrypted
        // key and index 1 returns null; otherwise index 0 is the issuer-and-serial id and index 1
        // the key.
        switch (index)
        {
            case 0:
                if (this.keyIdentifier is not null)
                    return this.encryptedKey = new iwlcz();
                this.recipientId = new ovqij(SubjectIdentifierType.IssuerAndSerialNumber);
                return this.recipientId.jjobp();
            case 1:
                if (this.keyIdentifier is not null)
                    return null;
                return this.encryptedKey = new iwlcz();
            case 0x10000:
                return new hvhvh(this.keyIdentifier = new KeyIdentifier(), 0x00, ydwri.ghauf);
        }

        return null;
    }

    void xhzls.vszwr(byte[] buffer, int offset, int count)
    {
    }

    void xhzls.qqtyr()
    {
        if (this.keyIdentifier is not null)
            this.recipientId = this.keyIdentifier.nepnn();
    }

    void xhzls.xshbp(qiytt writer)
    {
        if (this.keyIdentifier is not null)
            writer.upmga(
                new hvhvh(this.keyIdentifier, 0x00, ydwri.ghauf),
                this.encryptedKey
                );

        else
            writer.upmga(
                this.recipientId.jjobp(),
                this.encryptedKey
                );
    }
    #endregion
}
