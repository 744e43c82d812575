/*
 * Parses a certificate message body into fvknb: first the request context, then a loop over
 * certificate entries checked against the declared list length. Each entry's length fields, data
 * and extensions are added to lengthRead before they are taken. An entry that would run past the
 * end of the list throws a syntax exception.
 */
namespace idwzl
{
    using Rebex;

    /// <summary>
    /// A Certificate message with deserialization functionality.
    /// </summary>
    internal class iheae : wykeh<fvknb>
    {
        /// <summary>
        /// Deserializer - invalid length of the certificate entry.
        /// </summary>
        private const string InvalidEntryLength = "Deserializer - invalid length of the certificate entry.";

        public iheae(
            cdssu extensionMessagesRules,
            gqqhs bigEndianReaderPool)
            : base(extensionMessagesRules, bigEndianReaderPool)
        {
        }

        /// <summary>
        /// Deserializes the certificate chain.
        /// </summary>
        protected override fvknb lzozo(
            apdrh deserializer,
            nrghw header)
        {
            // request_context
            byte contextSize = deserializer.xkfob();
            supgy<byte> requestContext = deserializer.grilc(contextSize);

            // certificate_list
            int certificateListLength = (int)dauak.duxpg(deserializer);
            int lengthRead = 0;

            var certificateList = zuerf.ufrew<dqxzw>(8);
            // The loop ends once lengthRead reaches the list length, so a list length of zero
            // yields no entries.
            while (lengthRead < certificateListLength)
            {
                // The entry's data length field is counted as three bytes before it is read.
                lengthRead += 3;
                if (lengthRead > certificateListLength)
                    throw new Rebex.Net.Tls13.Tls13SyntaxException(InvalidEntryLength);

                // CertificateEntry.cert_data
                nzgya certDataLength = dauak.duxpg(deserializer);
                lengthRead += (int)certDataLength;
                if (lengthRead > certificateListLength)
                    throw new Rebex.Net.Tls13.Tls13SyntaxException(InvalidEntryLength);

                // Current CertificateEntry
                supgy<byte> certData =
                    deserializer.grilc((int)certDataLength);

                // CertificateEntry.extensions.length
                lengthRead += 2;
                ushort extensionsLength = deserializer.cslix();
                lengthRead += extensionsLength;
                // Example: with a list length of 100 and a data length of 90, the count is 93,
                // then 95 after the extensions length field. An extensions length of 5 reaches
                // exactly 100 and passes, while 6 gives 101 and throws.
                if (lengthRead > certificateListLength)
                    throw new Rebex.Net.Tls13.Tls13SyntaxException(InvalidEntryLength);

                // Steps back over the two length bytes just read, so tmcqa can read the extensions
                // length itself, as it does for the other messages.
                deserializer.vwtbl -= 2;

                bfdpy extensions = this.tmcqa(
                    deserializer,
                    header);

                dqxzw entry =
                    new dqxzw(
                        cuqag.ifgih,
                        supgy<byte>.jyiin,
                        certData,
                        extensions);

                certificateList.crjud(entry);
            }

            dqxzw[] entries = 
                erubu.xctpa ?
                certificateList.ogzjj() :
                certificateList.ddhdo();

            fvknb cm =
                new fvknb(
                    header,
                    requestContext,
                    (supgy<dqxzw>)entries);

            return cm;
        }
    }
}
