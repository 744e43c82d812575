/*
 * Parses a certificate message into a yjtgy. It reads a context with a one-byte length, then a
 * three-byte total list length, then entries that each hold a three-byte data length, the data,
 * and extensions.
 */
using System.Collections.Generic;

namespace mhtpo
{
    internal class spkap : mfozw<yjtgy>
    {
        private const string InvalidEntryLengthMessage = "Deserializer - invalid length of the certificate entry.";

        public spkap(exzwv extensionMessagesRules, jpxwd bigEndianReaderPool) : base(extensionMessagesRules,
            bigEndianReaderPool)
        {
        }

        protected override yjtgy drvrx(xoyzy reader, mryot header)
        {
            byte id = reader.wrbzi();

            byte certificateRequestContextLen = id;
            didvb<byte> certificateRequestContext = reader.ucups(certificateRequestContextLen);
            int length = (int)rdgsj.jzpjz(reader);

            int valueLength = 0;
            List<cljxa> certificateList = new List<cljxa>();

            // valueLength counts the bytes the entries claim against the declared total, checked
            // after each length field, so an overrun throws kxmuw. For example, a total of 10 fits
            // one entry of 3 + 3 data + 2 + 2 extension bytes; valueLength then equals 10 and the
            // loop ends.
            while (valueLength < length)
            {
                // 3 bytes for the certificate entry length ("cert_data").
                valueLength += 3;
                if (valueLength > length)
                    throw new kxmuw(et.fi(51795));

                cnowe certificateDataLength = rdgsj.jzpjz(reader);
                valueLength += (int)certificateDataLength;
                if (valueLength > length)
                    throw new kxmuw(et.fi(51795));

                didvb<byte> certificateData = reader.ucups((int)certificateDataLength);

                // 2 bytes for the certificate entry extensions length.
                valueLength += 2;

                ushort extensionLength = reader.oyihk();
                valueLength += extensionLength;
                if (valueLength > length)
                    throw new kxmuw(et.fi(51795));

                // Steps lenfv back over the two bytes oyihk just read, so qgeuq reads the
                // extension block from its length prefix.
                reader.lenfv -= 2;

                didvb<bekqw> extensions = qgeuq(reader, header);

                cljxa certificate =
                    new cljxa(ksgop.ghmtn, didvb<byte>.agtgg, certificateData, extensions);

                certificateList.Add(certificate);
            }

            return new yjtgy(header, certificateRequestContext, (didvb<cljxa>)certificateList.ToArray());
        }
    }
}
