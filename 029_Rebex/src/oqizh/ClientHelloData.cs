/*
 * Holds a client hello's raw bytes together with a paired SHA-256 value, set once by the
 * constructor and read-only afterwards, plus static defaults read from japfw.
 */
using System;

namespace oqizh
{
    internal class ClientHelloData
    {
        private ReadOnlyMemory<byte> rawData;
        private ReadOnlyMemory<byte> rawDataSha256;

        public ClientHelloData(ReadOnlyMemory<byte> _clientHelloRawData, ReadOnlyMemory<byte> _clientHelloRawDataSha256)
        {
            // Only the raw bytes are checked, and an empty hash is accepted as given; empty raw
            // data throws ArgumentNullException rather than ArgumentException.
            if (_clientHelloRawData.IsEmpty)
            {
                throw new ArgumentNullException("clientHelloRawData");
            }

            RawData = _clientHelloRawData;
            RawDataSha256 = _clientHelloRawDataSha256;
        }

        public ReadOnlyMemory<byte> RawData
        {
            get
            {
                return rawData;
            }

            private set
            {
                rawData = value;
            }
        }

        public ReadOnlyMemory<byte> RawDataSha256
        {
            get
            {
                return rawDataSha256;
            }

            private set
            {
                rawDataSha256 = value;
            }
        }

        /// <summary>
        /// Read from japfw on every access, so this class caches no default value.
        /// </summary>
        public static ReadOnlyMemory<byte> DefaultRawData
        {
            get
            {
                return (ReadOnlyMemory<byte>)japfw.fkzdq;
            }
        }

        public static ReadOnlyMemory<byte> DefaultRawDataSha256
        {
            get
            {
                return (ReadOnlyMemory<byte>)japfw.fdwxy;
            }
        }
    }
}
