/*
 * Serializes handshake messages. The generic base writes the header's type byte and length, then
 * calls the subclass's WriteBody on the same writer and returns the writer's bytes.
 * HandshakeSerializer picks the per-type serializer by header type, mirroring
 * HandshakeDeserializer.
 */
using System;
using System.Collections.Generic;

namespace briletia
{
    internal abstract class HandshakeMessageSerializer<T> : etyhx where T : gzzfl
    {
        public ekhih<byte> nwomm(gzzfl value)
        {
            if (value == null)
                throw new ArgumentNullException("value");
            // This is an exact runtime type check, so an instance of a class derived from T is
            // also rejected.
            if (value.GetType() != typeof(T))
                throw new ArgumentException("value");
            using (var writer = hjglb.bcdhd.tojkz())
            {
                // The length written is header.ktntu as stored, not measured from the body, so the
                // header must already hold the body size.
                WriteHeader(writer, value.kkiex);
                var message = (T)value;
                this.WriteBody(writer, message);
                return writer.kydxu();
            }
        }

        protected virtual void WriteHeader(eduit writer, qiumx header)
        {
            writer.pgqqw((byte)header.cmlkj);
            twihr.nxbnn(writer, header.ktntu);
        }

        protected virtual void WriteExtensions(eduit writer, uiftc extensions)
        {
            if (writer == null)
                throw new ArgumentNullException("writer");
            if (extensions == null)
                throw new ArgumentNullException("value");

            // omjub() gives the list's total size. The ushort cast keeps only its low 16 bits.
            var length = extensions.omjub();
            writer.xkmyn((ushort)length);

            // Each extension writes itself, in enumeration order, after the length.
            foreach (var extension in extensions.pberh)
                extension.znaeu(writer);
        }

        protected abstract void WriteBody(eduit writer, T message);
    }

    internal class HandshakeSerializer : etyhx
    {
        private readonly Dictionary<ccgmz, etyhx> serializers;
        private readonly etyhx certificateRequestSerializer;
        private readonly etyhx certificateSerializer;
        private readonly etyhx certificateVerifySerializer;
        private readonly etyhx clientHelloSerializer;
        private readonly etyhx encryptedExtensionsSerializer;
        private readonly etyhx endOfEarlyDataSerializer;
        private readonly etyhx finishedSerializer;
        private readonly etyhx keyUpdateSerializer;
        private readonly etyhx newSessionTicketSerializer;
        private readonly etyhx serverHelloSerializer;

        /// <summary>
        /// The dictionary must hold all ten types looked up below, or KeyNotFoundException is
        /// thrown. Extra types are reached through the default branch of nwomm.
        /// </summary>
        public HandshakeSerializer(Dictionary<ccgmz, etyhx> serializers)
        {
            this.serializers = serializers;
            this.certificateRequestSerializer = this.serializers[ccgmz.hxuru];
            this.certificateSerializer = this.serializers[ccgmz.wmvll];
            this.certificateVerifySerializer = this.serializers[ccgmz.rhdig];
            this.clientHelloSerializer = this.serializers[ccgmz.mzjty];
            this.encryptedExtensionsSerializer = this.serializers[ccgmz.ryweo];
            this.endOfEarlyDataSerializer = this.serializers[ccgmz.tfmhv];
            this.finishedSerializer = this.serializers[ccgmz.figbb];
            this.keyUpdateSerializer = this.serializers[ccgmz.ljwce];
            this.newSessionTicketSerializer = this.serializers[ccgmz.jfdff];
            this.serverHelloSerializer = this.serializers[ccgmz.zaiky];
        }

        public ekhih<byte> nwomm(gzzfl value)
        {
            if (value == null)
                throw new ArgumentNullException("value");
            // Messages whose rnhpn is true are refused before any dispatch.
            if (value.rnhpn)
                throw new ArgumentException(Resources.ArgumentNotHandled);

            ccgmz messageType = value.kkiex.cmlkj;
            switch (messageType)
            {
                case ccgmz.figbb:
                    return this.finishedSerializer.nwomm(value);
                case ccgmz.mzjty:
                    return this.clientHelloSerializer.nwomm(value);
                case ccgmz.zaiky:
                    return this.serverHelloSerializer.nwomm(value);
                case ccgmz.jfdff:
                    return this.newSessionTicketSerializer.nwomm(value);
                case ccgmz.tfmhv:
                    return this.endOfEarlyDataSerializer.nwomm(value);
                case ccgmz.ryweo:
                    return this.encryptedExtensionsSerializer.nwomm(value);
                case ccgmz.wmvll:
                    return this.certificateSerializer.nwomm(value);
                case ccgmz.hxuru:
                    return this.certificateRequestSerializer.nwomm(value);
                case ccgmz.rhdig:
                    return this.certificateVerifySerializer.nwomm(value);
                case ccgmz.ljwce:
                    return this.keyUpdateSerializer.nwomm(value);
                default:
                    // A type not in the dictionary throws KeyNotFoundException here.
                    return serializers[value.kkiex.cmlkj].nwomm(value);
            }
        }
    }
}
