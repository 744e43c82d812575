/*
 * Turns handshake bytes into messages in two steps. ReadHeader reads the 4-byte type and length
 * header. ReadMessageWithHeader then checks that the whole body is present, slices it out and
 * gives a reader over it to the subclass's ReadMessage. Results are uosie pairs of an optional
 * header or message plus the unread bytes, so a partial message yields its header and everything
 * unread. Readers come from the pool and are disposed by using blocks.
 */
using System;
using Rebex.Security.Certificates;
using Rebex.Net.Tls13.AlertProtocol;

namespace briletia
{
    // Deserializer for typed handshake messages (generic part).
    internal abstract class HandshakeMessageDeserializer<T> : nafcz where T : gzzfl
    {
        private const string InvalidLengthMessage = "Deserializer - invalid length of the extensions.";
        protected const string UnexpectedExtensionMessage = "Deserializer - unexpected extension in message. {0}";
        private readonly ExtensionMessagesRules rules;
        private readonly vyxjf readerPool;

        protected HandshakeMessageDeserializer(ExtensionMessagesRules extensionMessagesRules, vyxjf bigEndianReaderPool)
        {
            if (extensionMessagesRules == null)
                throw new ArgumentNullException("extensionMessagesRules");
            if (bigEndianReaderPool == null)
                throw new ArgumentNullException("bigEndianReaderPool");

            this.rules = extensionMessagesRules;
            this.readerPool = bigEndianReaderPool;
        }

        public ExtensionMessagesRules Rules { get { return this.rules; } }

        public uosie<TMessage> DeserializeAs<TMessage>(ekhih<byte> data) where TMessage : gzzfl
        {
            var result = ajeya(data);
            return new uosie<TMessage>(pyeqw.johvg<gzzfl, TMessage>(result.vlzmu, message => (TMessage)message), result.mheny);
        }

        public virtual uosie<gzzfl> ajeya(ekhih<byte> data)
        {
            using (var reader = readerPool.rieps(data))
            {
                var result = ReadHeader(reader);
                // With fewer than 4 bytes there is no header, and CreateEmpty returns an empty
                // message with the unread bytes. Otherwise the same reader, which ReadHeader
                // rewound to the header start, is parsed in full.
                return result.fjbju.lnbhc ? ychvb(reader, result.fjbju.scozr()) : CreateEmpty(result);
            }
        }

        /// <summary>
        /// data must still begin with the 4 header bytes, because ReadMessageWithHeader skips 4
        /// bytes from the reader position before reading the body.
        /// </summary>
        public virtual uosie<gzzfl> kfwnl(ekhih<byte> data, qiumx header)
        {
            if (header == null)
                throw new ArgumentNullException("header");

            using (var reader = this.readerPool.rieps(data))
                return ReadMessageWithHeader(reader, header);
        }

        public virtual uosie<gzzfl> ychvb(epwjl reader, qiumx header)
        {
            if (reader == null)
                throw new ArgumentNullException("reader");

            return ReadMessageWithHeader(reader, header);
        }

        public uosie<TMessage> DeserializeAs<TMessage>(epwjl reader, qiumx header) where TMessage : gzzfl
        {
            var result = this.ychvb(reader, header);
            return new uosie<TMessage>(pyeqw.johvg<gzzfl, TMessage>(result.vlzmu, message => (TMessage)message), result.mheny);
        }

        public virtual uosie<gzzfl> vwcqy(ekhih<byte> data)
        {
            using (var reader = this.readerPool.rieps(data))
                return this.ReadHeader(reader);
        }

        public virtual uosie<gzzfl> ayifr(epwjl reader)
        {
            return this.ReadHeader(reader);
        }

        /// <summary>
        /// Reads only the body through ReadMessage, with no header parsing, length check or
        /// leftover bytes. The reader must already be positioned at the body.
        /// </summary>
        public virtual gzzfl usdah(epwjl reader, qiumx header)
        {
            if (reader == null)
                throw new ArgumentNullException("reader");
            if (header == null)
                throw new ArgumentNullException("header");

            return this.ReadMessage(reader, header);
        }

        protected virtual uosie<gzzfl> ReadHeader(epwjl reader)
        {
            // message header is 4 bytes
            if (reader.hdvsz < 4)
            {
                var rest = xqsxn.evgei(reader);
                return new uosie<gzzfl>(oyrcz<qiumx>.fjkmq, rest);
            }

            var messageType = reader.qbnwb();
            var length = xqsxn.kmfvl(reader);

            var header = new qiumx((ccgmz)messageType, length);
            // Rewinds over the type and length so the reader points at the header start again.
            // ReadMessageWithHeader depends on this when it sets the body start to tnuso + 4.
            reader.tnuso -= 4;

            var remaining = xqsxn.evgei(reader);
            return new uosie<gzzfl>(header, remaining);
        }

        protected virtual uiftc ReadExtensions(epwjl reader, qiumx header)
        {
            var isEmpty = xqsxn.hutzf(reader);
            if (isEmpty)
                return ajrej.udsch;

            ushort length = reader.mhhkf();
            var listStartIndex = reader.hdvsz;
            if (length > listStartIndex)
                throw new ugzvj("Deserializer - invalid length of the extensions.");

            var sumLength = 0;
            var extensions = ajrej.wvdju();
            // Each pass consumes a 4-byte kind and length prefix, then the data, and the total is
            // checked after each part. Example: with length 10, an extension with 2 data bytes
            // takes the total to 4, then 6. A second extension with 1 data byte takes it to 10,
            // then 11, so ugzvj is thrown.
            while (sumLength < length)
            {
                sumLength += 4;
                if (sumLength > length)
                    throw new ugzvj("Deserializer - invalid length of the extensions.");
                gkhji extensionKind = (gkhji)reader.mhhkf();
                // ccgmz.zaiky messages skip the rule check here, because ServerHelloDeserializer
                // checks them itself after the message is built.
                if ((header.cmlkj != ccgmz.zaiky) && (!this.Rules.IsAllowed(header, extensionKind)))
                    throw new unbfd(abihk.qarlp("Deserializer - unexpected extension in message. {0}", extensionKind));

                ushort extensionLength = reader.mhhkf();
                sumLength += extensionLength;
                if (sumLength > length)
                    throw new ugzvj("Deserializer - invalid length of the extensions.");

                // Steps back over the length just read so the data passed to hbidj.ckqna starts
                // with that 2-byte length. That is why 2 is added to the count.
                reader.tnuso -= 2;
                var data = reader.pqbpl(2 + extensionLength);
                var extension = hbidj.ckqna(extensionKind, data, header.cmlkj);
                extensions.htgee(extension);
            }

            return extensions;
        }

        private static uosie<gzzfl> CreateEmpty(uosie<gzzfl> result)
        {
            return new uosie<gzzfl>(oyrcz<gzzfl>.fjkmq, result.mheny);
        }

        private uosie<gzzfl> ReadMessageWithHeader(epwjl reader, qiumx header)
        {
            var start = reader.tnuso;
            var bodyStart = reader.tnuso + 4;
            var available = reader.hdvsz - bodyStart;
            var length = (int)header.ktntu;

            // Example with the reader at position 0: a header length of 10 needs hdvsz of at least
            // 14. With hdvsz 12 only 8 body bytes are available, so the header and all unread
            // bytes are returned, or fdkzx is thrown if header.yfmze is set.
            if (available < length)
            {
                if (header.yfmze)
                    throw new fdkzx(Resources.Protocol_Tls13SerializerExtensionTooLong, new bghfk(gkwtk.zaiky, AlertDescription.UnexpectedMessage));

                var rest = xqsxn.evgei(reader);
                return new uosie<gzzfl>(header, rest);
            }

            var body = xqsxn.nyvnw(reader, 4, length);

            T message;
            using (var bodyReader = readerPool.rieps(body))
                message = ReadMessage(bodyReader, header);

            // end covers header plus body, so with length 10 the message keeps 14 raw bytes from
            // start, and the bytes after them are returned.
            var end = length + 4;
            message.xkvwz = reader.rvoot().itbid(start, end);

            var remaining = xqsxn.nytal(reader, end);
            return new uosie<gzzfl>((gzzfl)message, remaining);
        }

        protected abstract T ReadMessage(epwjl reader, qiumx header);
    }
}
