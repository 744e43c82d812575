namespace idwzl
{
    /// <summary>
    /// A message family serializer base.
    /// </summary>
    /// <typeparam name="T0">
    /// A message type.
    /// </typeparam>
    internal abstract class zmqnl<T0> : dbzct where T0 : yrfrw
    {
        /// <summary>
        /// Writes the body of the message to the provided stream.
        /// </summary>
        /// <remarks>
        /// The stream position before the call is expected to be
        /// after the message's header.
        /// </remarks>
        /// <param name="stream">
        /// The output stream.
        /// </param>
        /// <param name="obj">
        /// The message to be written.
        /// </param>
        protected abstract void enbbx(
            hhquf stream,
            T0 obj);

        public supgy<byte> noarn(yrfrw obj)
        {
            if (obj == null)
                throw new System.ArgumentNullException("obj");

            // Only exact types are accepted; a subclass of T0 is rejected.
            if (obj.GetType() != typeof(T0))
                throw new System.ArgumentException("obj");

            using (hhquf stream =
                pdvwg.keyla.ezggz())
            {
                // The header is written from pdjqu, so its length field must already match what
                // enbbx writes.
                this.njodp(
                    stream,
                    obj.pdjqu);

                T0 message = (T0)obj;
                this.enbbx(
                    stream,
                    message);

                return stream.ppore();
            }
        }

        /// <summary>
        /// Serializes the header of a handshake message.
        /// </summary>
        /// <param name="stream">
        /// The output stream.
        /// </param>
        /// <param name="header">
        /// The message header.
        /// </param>
        protected virtual void njodp(
            hhquf stream,
            nrghw header)
        {
            stream.yqvca((byte)header.ljdnk);
            // The handshake length is a 3-byte field.
            pladd.fvnie(stream, header.lpbvj);
        }

        /// <summary>
        /// Serializes the extensions part of the handshake message.
        /// </summary>
        /// <param name="stream">
        /// The output stream.
        /// </param>
        /// <param name="extensionsOwner">
        /// The owner of the extensions.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// packetStream
        /// or
        /// extensionsOwner
        /// </exception>
        protected virtual void vtado(
            hhquf stream,
            bfdpy extensionsOwner)
        {
            if (stream == null)
                throw new System.ArgumentNullException("packetStream");

            if (extensionsOwner == null)
                throw new System.ArgumentNullException("extensionsOwner");

            int extensionsLength =
                extensionsOwner.wgwqz();

            // The total extension length is written as a ushort, so it must not exceed 65535.
            stream.mzeua((ushort)extensionsLength);

            foreach (alioc extZ in extensionsOwner.hlyrm)
            {
                extZ.oldsp(stream);
            }
        }
    }
}
