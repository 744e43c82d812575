namespace idwzl
{
    using System;
    using Rebex;

    /// <summary>
    /// A message family deserializer base.
    /// </summary>
    /// <typeparam name="T0">
    /// A message type.
    /// </typeparam>
    internal abstract class wykeh<T0> : kuepy where T0 : yrfrw
    {
        /// <summary>
        /// Deserializer - invalid length of the extensions.
        /// </summary>
        private const string InvalidExtensionsLength = "Deserializer - invalid length of the extensions.";

        /// <summary>
        /// Deserializer - unexpected extension in message. {0}
        /// </summary>
        protected const string zxhzr = "Deserializer - unexpected extension in message. {0}";

        /// <summary>
        /// The extension messages rules.
        /// </summary>
        private readonly cdssu extensionMessagesRules;

        /// <summary>
        /// The big endian reader pool.
        /// </summary>
        private readonly gqqhs readerPool;

        /// <summary>
        /// Initializes a new instance of the <see cref="wykeh&lt;T0&gt;"/> class.
        /// </summary>
        /// <param name="extensionMessagesRules">
        /// The extension messages rules.
        /// </param>
        /// <param name="bigEndianReaderPool">
        /// The big endian reader pool.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// One of the arguments is a <b>null</b> reference.
        /// </exception>
        protected wykeh(
            cdssu extensionMessagesRules,
            gqqhs bigEndianReaderPool)
        {
            if (extensionMessagesRules == null)
                throw new System.ArgumentNullException("extensionMessagesRules");

            if (bigEndianReaderPool == null)
                throw new System.ArgumentNullException("bigEndianReaderPool");

            this.extensionMessagesRules = extensionMessagesRules;
            this.readerPool = bigEndianReaderPool;
        }

        public cdssu bgpoi
        {
            get
            {
                return this.extensionMessagesRules;
            }
        }

        /// <summary>
        /// Deserializes the specified data.
        /// </summary>
        /// <typeparam name="TMessage">
        /// The expected message type.
        /// </typeparam>
        /// <param name="unparsableData">
        /// The unparsable data.
        /// </param>
        public ukdvl<TMessage> xavxg<TMessage>(
            supgy<byte> unparsableData)
            where TMessage : yrfrw
        {
            // The cast below runs only on a message that is present; an empty result stays empty.
            ukdvl<yrfrw> entry = this.itavf(unparsableData);

            return new ukdvl<TMessage>(
                wqplh.kmqnm<yrfrw, TMessage>(entry.obpzo, CastMessage<TMessage>),
                entry.wovqo);
        }

        /// <summary>
        /// Deserializes the specified data.
        /// </summary>
        /// <param name="unparsableData">The unparsable data.</param>
        public virtual ukdvl<yrfrw> itavf(
            supgy<byte> unparsableData)
        {
            ukdvl<yrfrw> result;
            using (apdrh deserializer =
                this.readerPool.ghxnx(
                    unparsableData))
            {
                // get the raw packet header
                ukdvl<yrfrw> entry = this.euiww(
                    deserializer);

                // Without a complete 4-byte header no body is parsed, and the buffered bytes are
                // handed back for a later retry.
                result = entry.ocwej.znyfr ?
                    this.rahyr(deserializer, entry.ocwej.mfxef()) :
                    wykeh<T0>.DropMessage(entry);
            }

            return result;
        }

        /// <summary>
        /// Deserializes the specified data.
        /// </summary>
        /// <param name="unparsableData">
        /// The unparsable data.
        /// </param>
        /// <param name="header">
        /// The header of the unparsable data.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// header
        /// </exception>
        public virtual ukdvl<yrfrw> yhwps(
            supgy<byte> unparsableData,
            nrghw header)
        {
            if (header == null)
                throw new System.ArgumentNullException("header");

            using (apdrh deserializer =
                this.readerPool.ghxnx(
                    unparsableData))
            {
                // The reader from the pool is disposed when this block ends, so nothing that holds
                // it may outlive the call.
                return this.DeserializeBody(deserializer, header);
            }
        }

        /// <summary>
        /// Deserializes the specified data.
        /// </summary>
        /// <param name="rawData">
        /// The raw data.
        /// </param>
        /// <param name="header">
        /// The header of the unparsable data.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// rawData
        /// </exception>
        public virtual ukdvl<yrfrw> rahyr(
            apdrh rawData,
            nrghw header)
        {
            if (rawData == null)
                throw new System.ArgumentNullException("rawData");

            return this.DeserializeBody(
                rawData,
                header);
        }

        /// <summary>
        /// Deserializes the specified data.
        /// </summary>
        /// <typeparam name="TMessage">
        /// The expected message type.
        /// </typeparam>
        /// <param name="rawData">
        /// The unparsable data.
        /// </param>
        /// <param name="header">
        /// The header of the unparsable data.
        /// </param>
        public ukdvl<TMessage> riutl<TMessage>(
            apdrh rawData,
            nrghw header)
            where TMessage : yrfrw
        {
            ukdvl<yrfrw> entry = this.rahyr(
                rawData,
                header);

            return new ukdvl<TMessage>(
                wqplh.kmqnm<yrfrw, TMessage>(entry.obpzo, ConvertMessage<TMessage>),
                entry.wovqo);
        }

        /// <summary>
        /// Deserializes the header of the specified data.
        /// </summary>
        /// <param name="unparsableData">
        /// The unparsable data.
        /// </param>
        public virtual ukdvl<yrfrw> nrgep(
            supgy<byte> unparsableData)
        {
            using (apdrh deserializer =
                this.readerPool.ghxnx(
                    unparsableData))
            {
                // parse the header
                return this.euiww(
                    deserializer);
            }
        }

        /// <summary>
        /// Deserializes the handshake message header.
        /// </summary>
        /// <param name="deserializer">The unparsable data.</param>
        public virtual ukdvl<yrfrw> cvgfh(
            apdrh deserializer)
        {

            // parse the header
            return this.euiww(
                deserializer);
        }

        /// <summary>
        /// Deserializes the specified raw data.
        /// </summary>
        /// <param name="rawData">The raw data.</param>
        /// <param name="header">The message header.</param>
        /// <returns>The deserialized message.</returns>
        /// <exception cref="System.ArgumentNullException">rawData</exception>
        /// <exception cref="System.ArgumentNullException">header</exception>
        public virtual yrfrw bweuh(
            apdrh rawData,
            nrghw header)
        {
            if (rawData == null)
                throw new System.ArgumentNullException("rawData");

            if (header == null)
                throw new System.ArgumentNullException("header");
            
            return (yrfrw)this.lzozo(
                rawData,
                header);
        }

        /// <summary>
        /// Deserializes a common handshake message headers.
        /// </summary>
        /// <param name="unparsableData">
        /// The unparsable data.
        /// </param>
        protected virtual ukdvl<yrfrw> euiww(apdrh unparsableData)
        {
            // A handshake header is 1 type byte plus a 3-byte length; with fewer bytes available
            // nothing is consumed and everything is returned.
            if (unparsableData.rtcxf < 4)
            {
                supgy<byte> remains = dauak.hxgsy(unparsableData);
                return new ukdvl<yrfrw>(kfstl<nrghw>.oacfq, remains);
            }
            
            hbord ljasf = (hbord)unparsableData.xkfob();
            nzgya lpblv = dauak.duxpg(unparsableData);
            
            nrghw hdrg =
                new nrghw(ljasf, lpblv);

            // Moving back 4 bytes means the remaining data still starts at the header, as
            // DeserializeBody expects.
            unparsableData.vwtbl -= 4;
            supgy<byte> getDfszn = dauak.hxgsy(unparsableData);
            
            return new ukdvl<yrfrw>(
                (kfstl<nrghw>)hdrg,
                getDfszn);
        }

        /// <summary>
        /// Deserializes the extensions part of the handshake message.
        /// </summary>
        /// <param name="deserializer">
        /// The deserializer.
        /// </param>
        /// <param name="header">
        /// The message header.
        /// </param>
        /// <returns>
        /// The deserialized extensions.
        /// </returns>
        /// <exception cref="Rebex.Net.Tls13.Tls13SyntaxException">
        /// Deserializer - invalid length of the extensions.
        /// </exception>
        /// <exception cref="Rebex.Net.Tls13.Tls13SemanticException">
        /// Deserializer - unexpected extension in message. {0}
        /// </exception>
        protected virtual bfdpy tmcqa(
            apdrh deserializer,
            nrghw header)
        {
            // When no bytes are left, the extensions block is absent and the shared empty
            // collection is returned.
            if (dauak.ujszk(deserializer))
                return urmsg.lfryk;

            int extensionsLength =
                deserializer.cslix();

            // Check deserialization bounds.
            if (extensionsLength > deserializer.rtcxf)
                throw new Rebex.Net.Tls13.Tls13SyntaxException(
                    InvalidExtensionsLength);

            int offsR = 0;
            urmsg ms =
                urmsg.ruvmn();

            while (offsR < extensionsLength)
            {
                // Each extension takes at least 4 bytes: a 2-byte type and a 2-byte length.
                offsR += 4;
                if (offsR > extensionsLength)
                    throw new Rebex.Net.Tls13.Tls13SyntaxException(
                        InvalidExtensionsLength);

                hknxx type = (hknxx)deserializer.cslix();

                // ServerHello extensions are not checked against the rules here, because the same
                // type also carries HelloRetryRequest.
                if (header.ljdnk != hbord.ggfae &&
                    !this.bgpoi.uvgji(header, type))
                    throw new Rebex.Net.Tls13.Tls13SemanticException(
                        buqhy.hzwmp(
                            zxhzr,
                            type));

                ushort length =
                    deserializer.cslix();

                offsR += length;
                if (offsR > extensionsLength)
                    throw new Rebex.Net.Tls13.Tls13SyntaxException(
                        InvalidExtensionsLength);

                // Moving back 2 bytes keeps the length prefix inside extensionData, so each
                // extension is stored as length plus body.
                deserializer.vwtbl -= 2;
                supgy<byte> extensionData =
                    deserializer.grilc(
                        2 + length);

                alioc exto =
                    alioc.buchp(type, extensionData, header.ljdnk);

                ms.tumxb(exto);
            }

            return ms;
        }

        /// <summary>
        /// Creates a result without a message, keeping the remaining data.
        /// </summary>
        /// <param name="deserializationResult">
        /// The original deserialization result.
        /// </param>
        private static ukdvl<yrfrw> DropMessage(ukdvl<yrfrw> deserializationResult)
        {
            return new ukdvl<yrfrw>(
                kfstl<yrfrw>.oacfq,
                deserializationResult.wovqo);
        }

        /// <summary>
        /// Deserializes the message body described by the specified header.
        /// </summary>
        /// <param name="unparsableData">
        /// The unparsable data.
        /// </param>
        /// <param name="hdr">The message header.</param>
        private ukdvl<yrfrw> DeserializeBody(
            apdrh unparsableData,
            nrghw hdr)
        {
            // Store progress in deserialization.
            int původně = unparsableData.vwtbl;
            // offset is where the body starts, after the 4-byte header.
            int offset =
                unparsableData.vwtbl + 4;

            int bytesRemaining =
                unparsableData.rtcxf - offset;

            // A message that has not fully arrived is returned with its header and all of its
            // bytes, so it can be parsed again once more data arrives.
            if (bytesRemaining < (int)hdr.lpbvj)
            {
                // A flag on the header means more data cannot be waited for, so an incomplete
                // message is a fatal unexpected_message.
                if (hdr.sughf)
                    throw new Rebex.Net.Tls13.Tls13HandshakeException(
                        "Handshake messages MUST NOT span key changes.",
                        (kfstl<hmyfa>)new hmyfa(
                            whvgh.Fatal,
                            fjxam.UnexpectedMessage));

                // the message is only partially in the buffer. we have
                // no other option but to wait until more data arrives.

                // CAVEAT: The raw data must be returned in it's entierty.
                return new ukdvl<yrfrw>(
                    (kfstl<nrghw>)hdr,
                    dauak.hxgsy(unparsableData));
            }
            
            // The body is parsed from its own slice, so a bad inner length cannot read into the
            // next message.
            supgy<byte> handshakeData =
                dauak.wiguf(unparsableData, 4, (int)hdr.lpbvj);

            T0 message;
            using (apdrh deserializer =
                this.readerPool.ghxnx(
                    handshakeData))
            {

                // Parse the body.
                message =
                    this.lzozo(
                        deserializer,
                        hdr);
            }

            // The header is included: a 10-byte body takes 14 bytes.
            int totalLengthRead =
                (int)hdr.lpbvj + 4;

            supgy<byte> dupa =
                unparsableData.ekhdo();

            // The raw handshake message data must include
            // the handhshake protocol header data.
            message.cqdsn =
                dupa.jzetw(
                    původně,
                    totalLengthRead);

            // Create a slice to be returned.
            return new ukdvl<yrfrw>(
                (kfstl<yrfrw>)(yrfrw)message,
                dauak.kinoi(
                    unparsableData,
                    totalLengthRead));
        }

        /// <summary>
        /// Casts the message to the requested type.
        /// </summary>
        /// <param name="p0">The message.</param>
        /// <typeparam name="TMessage">The requested message type.</typeparam>
        /// <returns>The message as the requested type.</returns>
        private static TMessage ConvertMessage<TMessage>(yrfrw p0) where TMessage : yrfrw
        {
            return (TMessage)(object)p0;
        }

        /// <summary>
        /// Casts the message to the requested type.
        /// </summary>
        /// <param name="p0">The message.</param>
        /// <typeparam name="TMessage">The requested message type.</typeparam>
        /// <returns>The message as the requested type.</returns>
        private static TMessage CastMessage<TMessage>(yrfrw p0) where TMessage : yrfrw
        {
            return (TMessage)(object)p0;
        }

        /// <summary>
        /// Deserializes a handshake message with body specific to
        /// the actual handshake message type.
        /// </summary>
        /// <param name="deserializer">
        /// The deserializer.
        /// </param>
        /// <param name="header">
        /// The header of the message to be deserialized.
        /// </param>
        /// <returns>
        /// The deserialized message.
        /// </returns>
        protected abstract T0 lzozo(
            apdrh deserializer,
            nrghw header);
    }
}
