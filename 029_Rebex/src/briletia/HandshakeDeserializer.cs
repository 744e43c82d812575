/*
 * Picks the body deserializer for a handshake message by its header type. The base class reads the
 * header, cuts out the body and calls ReadMessage with a reader over just that body. ReadMessage
 * hands that reader to the per-type deserializer through usdah, which reads the body without
 * framing it again. Ten types are resolved from the dictionary once, in the constructor, and any
 * other type is looked up on each call.
 */
using System;
using System.Collections.Generic;

namespace briletia
{
    internal class HandshakeDeserializer : HandshakeMessageDeserializer<gzzfl>
    {
        private readonly Dictionary<ccgmz, nafcz> deserializers;
        private readonly nafcz certificateDeserializer;
        private readonly nafcz certificateRequestDeserializer;
        private readonly nafcz certificateVerifyDeserializer;
        private readonly nafcz clientHelloDeserializer;
        private readonly nafcz encryptedExtensionsDeserializer;
        private readonly nafcz endOfEarlyDataDeserializer;
        private readonly nafcz newSessionTicketDeserializer;
        private readonly nafcz keyUpdateDeserializer;
        private readonly nafcz serverHelloDeserializer;
        private readonly nafcz finishedDeserializer;

        /// <summary>
        /// The dictionary must contain all ten types looked up below, or KeyNotFoundException is
        /// thrown. Extra types are allowed and are reached through the default branch of
        /// ReadMessage. The base constructor has already checked the rules and the reader pool
        /// before the null check here runs.
        /// </summary>
        public HandshakeDeserializer(Dictionary<ccgmz, nafcz> deserializers, ExtensionMessagesRules extensionMessagesRules,
            vyxjf bigEndiandReaderPool) : base(extensionMessagesRules, bigEndiandReaderPool)
        {
            if (deserializers == null)
                throw new ArgumentNullException("deserializers");
            this.deserializers = deserializers;
            this.certificateDeserializer = this.deserializers[ccgmz.wmvll];
            this.certificateRequestDeserializer = this.deserializers[ccgmz.hxuru];
            this.certificateVerifyDeserializer = this.deserializers[ccgmz.rhdig];
            this.clientHelloDeserializer = this.deserializers[ccgmz.mzjty];
            this.encryptedExtensionsDeserializer = this.deserializers[ccgmz.ryweo];
            this.endOfEarlyDataDeserializer = this.deserializers[ccgmz.tfmhv];
            this.keyUpdateDeserializer = this.deserializers[ccgmz.ljwce];
            this.newSessionTicketDeserializer = this.deserializers[ccgmz.jfdff];
            this.serverHelloDeserializer = this.deserializers[ccgmz.zaiky];
            this.finishedDeserializer = this.deserializers[ccgmz.figbb];
        }

        protected override gzzfl ReadMessage(epwjl reader, qiumx header)
        {
            // Each case passes the same body reader and header to the delegate, so the delegate's
            // own ReadMessage decides how many body bytes it consumes.
            switch (header.cmlkj)
            {
                case ccgmz.figbb:
                    return this.finishedDeserializer.usdah(reader, header);
                case ccgmz.mzjty:
                    return this.clientHelloDeserializer.usdah(reader, header);
                case ccgmz.zaiky:
                    return this.serverHelloDeserializer.usdah(reader, header);
                case ccgmz.jfdff:
                    return this.newSessionTicketDeserializer.usdah(reader, header);
                case ccgmz.tfmhv:
                    return this.endOfEarlyDataDeserializer.usdah(reader, header);
                case ccgmz.ryweo:
                    return this.encryptedExtensionsDeserializer.usdah(reader, header);
                case ccgmz.wmvll:
                    return this.certificateDeserializer.usdah(reader, header);
                case ccgmz.hxuru:
                    return this.certificateRequestDeserializer.usdah(reader, header);
                case ccgmz.rhdig:
                    return this.certificateVerifyDeserializer.usdah(reader, header);
                case ccgmz.ljwce:
                    return this.keyUpdateDeserializer.usdah(reader, header);
                default:
                    // A header type with no dictionary entry makes this lookup throw
                    // KeyNotFoundException instead of returning a message.
                    return this.deserializers[header.cmlkj].usdah(reader, header);
            }
        }
    }
}
