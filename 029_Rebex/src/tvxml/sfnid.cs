/*
 * Reads message bodies from the reader p0 into message objects, one parser class per message type.
 * Each override of afngo reads fields in wire order and passes p1 into the result. The
 * certificate-list parser is the only one that checks entry sizes against a declared total before
 * reading them; the others read their length-prefixed fields straight through.
 */
using System;
using Rebex.Net.Tls13;

namespace tvxml
{
    class tpjcw : ikrdc<cknmx>
    {
        /// <summary>
        /// Thrown by each of the three bounds checks in the entry loop when the running byte total
        /// passes the declared list length.
        /// </summary>
        const string InvalidEntryLengthMessage = "Deserializer - invalid length of the certificate entry.";
        public tpjcw(ujzlj p0, exxno p1) : base(p0, p1) { }

		protected override cknmx afngo(gnlex p0, vwbwz p1)
		{
			var contextLength = p0.dcvlr();
			var context = p0.ykkqi(contextLength);
            var listLength = (int)qmmik.kwuys(p0);
            var remainingLength = 0;
            var substituteStoreCertificateEntries = ncylr.pqdkh<ugvph>(8);
            // The loop ends once remainingLength reaches listLength. Each entry adds 3 bytes for
            // its length prefix, the certificate bytes, 2 bytes for the extensions length, and the
            // extension bytes. With listLength 10, a 4-byte certificate and no extensions give 9;
            // the next entry's prefix makes 12 and throws.
            while (remainingLength < listLength)
            {
                remainingLength += 3;
                if (remainingLength > listLength)
                {
                    throw new Tls13SyntaxException(InvalidEntryLengthMessage);
                }

                var length = (int)qmmik.kwuys(p0);
                remainingLength += length;
                if (remainingLength > listLength)
                {
                    throw new Tls13SyntaxException(InvalidEntryLengthMessage);
                }

                mepqk<byte> serializedCertificate = p0.ykkqi(length);
                remainingLength += 2;
                var extensionsLength = p0.eewur();
                remainingLength += extensionsLength;
                if (remainingLength > listLength)
                {
                    throw new Tls13SyntaxException(InvalidEntryLengthMessage);
                }

                // The extensions length was read only for the bounds check; stepping back two
                // bytes lets uowsv start at that prefix again.
                p0.uptgn -= 2;
                var extensions = uowsv(p0, p1);
                var substituteStoreCertificateEntry = new ugvph(qxzmv.jbixl, mepqk<byte>.vgorb, serializedCertificate, extensions);
                substituteStoreCertificateEntries.hdmgw(substituteStoreCertificateEntry);
            }

			var entries = zbqdz.cxnes ? substituteStoreCertificateEntries.weeho() : substituteStoreCertificateEntries.itzym();
			return new cknmx(p1, context, entries);
        }
    }

    class accyp : ikrdc<kmqdk>
    {
        public accyp(ujzlj p0, exxno p1) : base(p0, p1) { }

        protected override kmqdk afngo(gnlex p0, vwbwz p1)
        {
            var contextLength = p0.dcvlr();
            var context = p0.ykkqi(contextLength);
            var extensions = uowsv(p0, p1);
            return new kmqdk(p1, context, extensions);
        }
    }

    class sychx : ikrdc<plezo>
    {
        public sychx(ujzlj p0, exxno p1) : base(p0, p1) { }

        protected override plezo afngo(gnlex p0, vwbwz p1)
        {
            var type = (puofs)p0.eewur();
            var dataLength = p0.eewur();
            var data = p0.ykkqi(dataLength);
            return new plezo(p1, type, data);
        }
    }

	class jrfrl : ikrdc<blxkw>
    {
        /// <summary>
        /// A cached delegate, so every parse reuses one instance.
        /// </summary>
        private static readonly Func<gnlex, ushort> UInt16Reader = new Func<gnlex, ushort>(ReadUInt16);

        public jrfrl(ujzlj p0, exxno p1) : base(p0, p1) { }

		protected override blxkw afngo(gnlex p0, vwbwz p1)
		{
			var version = (jqotm)p0.eewur();
			var random = p0.hnrid(32);
			var sessionIdLength = p0.dcvlr();
			var sessionId = p0.ykkqi(sessionIdLength);
			// The field gives a byte length and each suite is read as two bytes. A length of 6
			// yields 3 suites.
			var cipherSuiteCount = p0.eewur() / 2;
			var cipherSuites = qmmik.yhnxv<ushort>(p0, UInt16Reader, cipherSuiteCount);
			var compressionMethodsLength = p0.dcvlr();
			var compressionMethods = p0.ykkqi(compressionMethodsLength);
			var extensions = uowsv(p0, p1);
			return new blxkw(p1, version, random, sessionId, cipherSuites, compressionMethods, extensions);
		}

        private static ushort ReadUInt16(gnlex p0)
        {
            return p0.eewur();
        }
    }
}
