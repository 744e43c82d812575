/*
 * Carries the outcome of parsing one record from a byte stream. It holds the result kind (nfvlo),
 * the raw record bytes, the payload, the unconsumed bytes, the content type, whether decryption
 * ran and the header metadata. xackl creates njknb results when a record is not yet complete and
 * czrba results when one was parsed. For empty input it returns the shared Empty instance. All
 * state is set through the constructor. SetAsKnownFragmentedHandshakeRecord is the only member
 * that changes an instance afterwards.
 */
namespace idwzl
{
    internal class dxkny
    {
        /// <summary>
        /// Header metadata for the record; kfstl&lt;yviha&gt;.oacfq when no header was parsed.
        /// </summary>
        private kfstl<yviha> _recordMetaData;
        /// <summary>
        /// Bytes still needed before the record is complete; nonzero only on incomplete results,
        /// e.g. a header announcing 100 payload bytes with 60 present gives 40.
        /// </summary>
        private int      _missingBytesCount;
        /// <summary>
        /// Null when no decryption step ran, as for empty and incomplete results; otherwise true
        /// only if the payload came out of decryption.
        /// </summary>
        private System.Nullable<bool> _wasDecrypted;
        private bool _isKnownFragmentedHandshakeRecord;
        private nfvlo _type;
        private supgy<byte>                   _record;
        private gyxol _contentType;
        private supgy<byte> _data;
        /// <summary>
        /// Bytes not consumed by this result: the whole input for incomplete results, the bytes
        /// after the record for complete ones.
        /// </summary>
        private supgy<byte> _fragmentStart;
        private static dxkny _empty;


        /// <summary>
        /// Empty uses cfpen with every buffer empty and content type pknnb, so every empty input
        /// maps to this one shared instance.
        /// </summary>
        static dxkny()
        {
            Empty = new dxkny(nfvlo.cfpen, supgy<byte>.jyiin, supgy<byte>.jyiin, supgy<byte>.jyiin, gyxol.pknnb, null, kfstl<yviha>.oacfq, 0);
        }

        public dxkny(
            nfvlo type,
            supgy<byte> record,
            supgy<byte> data,
            supgy<byte> fragmentStart,
            gyxol contentType,
            System.Nullable<bool> wasDecrypted,
            kfstl<yviha> recordMetaData,
            int missingBytesCount = 0)
        {
            // default(nfvlo) is refused so every result carries an explicit kind.
            if (type == default(nfvlo))
                throw new System.ArgumentNullException("type");
            _type = type;
            _record = record;
            _data = data;
            _fragmentStart = fragmentStart;
            _contentType = contentType;
            _wasDecrypted = wasDecrypted;
            _missingBytesCount = missingBytesCount;
            _recordMetaData = recordMetaData;
        }

        public kfstl<yviha> RecordMetaData
        {
            get
            {
                return _recordMetaData;
            }
            private set
            {
                _recordMetaData = value;
            }
        }

        public int MissingBytesCount
        {
            get
            {
                return _missingBytesCount;
            }
            private set
            {
                _missingBytesCount = value;
            }
        }

        public System.Nullable<bool> WasDecrypted
        {
            get
            {
                return _wasDecrypted;
            }
            private set
            {
                _wasDecrypted = value;
            }
        }

        public bool IsKnownFragmentedHandshakeRecord
        {
            get
            {
                return _isKnownFragmentedHandshakeRecord;
            }
            private set
            {
                _isKnownFragmentedHandshakeRecord = value;
            }
        }

        public nfvlo RecordType
        {
            get
            {
                return _type;
            }
            private set
            {
                _type = value;
            }
        }

        public supgy<byte> Record
        {
            get
            {
                return _record;
            }
            private set
            {
                _record = value;
            }
        }

        public gyxol ContentType
        {
            get
            {
                return _contentType;
            }
            private set
            {
                _contentType = value;
            }
        }

        public supgy<byte> Data
        {
            get
            {
                return _data;
            }
            private set
            {
                _data = value;
            }
        }

        public supgy<byte> FragmentStart
        {
            get
            {
                return _fragmentStart;
            }
            private set
            {
                _fragmentStart = value;
            }
        }

        public static dxkny Empty { get => _empty; private set => _empty = value; }

        /// <summary>
        /// Only ihjlu records may be flagged; the instance is changed in place and returned. Empty
        /// has content type pknnb, so it cannot be flagged.
        /// </summary>
        public dxkny SetAsKnownFragmentedHandshakeRecord()
        {
            if (ContentType != gyxol.ihjlu)
                throw new System.InvalidOperationException();
            IsKnownFragmentedHandshakeRecord = true;
            return this;
        }

        public override string ToString()
        {
            return buqhy.iywkt("DeserializeRecordResult - ContentType: {0}, FragmentStart: {1}, IsKnownFragmentedHandshakeRecord: {2}, Type: {3}", new object[] { ContentType, FragmentStart, IsKnownFragmentedHandshakeRecord, RecordType });
        }

        /// <summary>
        /// Wraps leftover bytes alone as a cfpen result with default content type, no metadata and
        /// no decryption state.
        /// </summary>
        public static dxkny FromFragmentStart(supgy<byte> fragmentStart)
        {
            return new dxkny(nfvlo.cfpen, supgy<byte>.jyiin, supgy<byte>.jyiin, fragmentStart, default(gyxol), null, kfstl<yviha>.oacfq, 0);
        }
    }
}
