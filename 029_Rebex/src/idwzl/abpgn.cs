/*
 * Holds the bytes written by one serialization call together with the number of records they
 * contain, which lazxm computes as the write-counter difference.
 */
namespace idwzl
{
    internal struct abpgn
    {
        [oasrs]
        private supgy<byte> _data;
        [oasrs]
        private ulong _recordsSentCount;

        public abpgn(supgy<byte> data, ulong recordsSendCount)
        {
            _data = data;
            _recordsSentCount = recordsSendCount;
        }

        public supgy<byte> SerializeResultData
        {
            get
            {
                return _data;
            }
        }

        public ulong RecordsSentCount
        {
            get
            {
                return _recordsSentCount;
            }
        }
    }
}
