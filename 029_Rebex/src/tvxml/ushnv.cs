/*
 * Holds the outcome of reading one record. That covers a result kind, the raw record bytes, the
 * fragment, the bytes left after it, and the content type. It also records whether decryption ran,
 * the header, and how many more bytes are needed. Setters are private, so instances are filled
 * once by the constructor, and xgwtf is the only later change.
 */
using System;

namespace tvxml
{

    internal class ushnv
    {
        private uhxue<xjhha> recordHeader;
        private int missingBytes;
        /// <summary>
        /// Null when no record was decoded, as in need-more-bytes and break results.
        /// </summary>
        private bool? wasDecrypted;
        private bool isKnownFragmentedHandshakeRecord;
        private dncxb resultType;
        private mepqk<byte> rawRecord; // raw record
        private tqftf contentType; // content type
        private mepqk<byte> fragment;
        private mepqk<byte> remaining;
        /// <summary>
        /// One shared instance returned for every empty input; anything that changes it changes it
        /// for all callers.
        /// </summary>
        private static ushnv breakResult;

        static ushnv() 
        {
            breakResult = new ushnv(dncxb.qdgfz, mepqk<byte>.vgorb, mepqk<byte>.vgorb, mepqk<byte>.vgorb, tqftf.nqins, null, uhxue<xjhha>.dygwr);
        }

        public ushnv(dncxb type, mepqk<byte> rawRecord, mepqk<byte> fragment, mepqk<byte> remaining, tqftf contentType, bool? decrypted, uhxue<xjhha> header, int missingBytes = 0)
        {
            // The default enum value is rejected so every result has an explicit kind.
            if (type == default(dncxb))
                throw new ArgumentNullException(nameof(type));

            this.htqhj = type;
            kjyji = rawRecord;
            twlpv = fragment;
            auajy = remaining;
            zuzza = contentType;
            gkwfc = decrypted;
            // Stays zero unless the payload was shorter than the header length.
            qfejb = missingBytes;
            limkp = header;
        }

        public uhxue<xjhha> limkp
        { 
            get => recordHeader;
            private set => recordHeader = value;
        }

        public int qfejb
        { 
            get => missingBytes;
            private set => missingBytes = value;
        }

        public bool? gkwfc
        {
            get => wasDecrypted;
            private set => wasDecrypted = value;
        }

        public bool vlhec
        {
            get => isKnownFragmentedHandshakeRecord;
            private set => isKnownFragmentedHandshakeRecord = value;
        }

        public dncxb htqhj
        {
            get => resultType;
            private set => resultType = value;
        }

        public mepqk<byte> kjyji
        {
            get => rawRecord;
            private set => rawRecord = value;
        }

        public tqftf zuzza
        {
            get { return contentType; }
            private set { contentType = value; }
        }

        public mepqk<byte> twlpv
        {
            get => fragment;
            private set => fragment = value;
        }

        public mepqk<byte> auajy
        {
            get => remaining;
            private set => remaining = value;
        }

        public static ushnv hesal
        { 
            get => breakResult;
            private set => breakResult = value;
        }

        /// <summary>
        /// Marks the result as a known fragmented record and returns the same object. It throws
        /// unless the content type is nrwif.
        /// </summary>
        public ushnv xgwtf()
        {
            if (zuzza != tqftf.nrwif)
                throw new InvalidOperationException();

            vlhec = true;
            return this;
        }

        public override string ToString() => shyef.ezmsr("DeserializeRecordResult - ContentType: {0}, FragmentStart: {1}, IsKnownFragmentedHandshakeRecord: {2}, Type: {3}", zuzza, auajy, vlhec, htqhj);

        /// <summary>
        /// Builds a qdgfz result that keeps the given bytes as remaining, with no header or
        /// decryption flag.
        /// </summary>
        public static ushnv xvoeb(mepqk<byte> data) => new(dncxb.qdgfz,  mepqk<byte>.vgorb,  mepqk<byte>.vgorb,  data, default, null, uhxue<xjhha>.dygwr);
    }

}
