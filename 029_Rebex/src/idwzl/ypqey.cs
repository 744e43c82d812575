namespace idwzl
{
    /// <summary>
    /// Represents a message containing parameters to be used for the server-side handshake.
    /// </summary>
    /// <remarks>
    /// This message is not part of TLS-1.3 and is used to transfer server side parameters from the <b>TLS</b> draterior
    /// to the <b>TLS-1.3</b> protocol implementation.
    /// </remarks>
    internal class ypqey : yrfrw
    {
        /// <summary>
        /// Name of the message.
        /// </summary>
        private const string MessageName = "ServerHandshakeStart";

        /// <summary>
        /// Handshake settings.
        /// </summary>
        private readonly zszws handshakeSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="ypqey"/> class.
        /// </summary>
        /// <param name="handshakeSettings">The handshake settings.</param>
        public ypqey(zszws handshakeSettings)
        {
            // The settings are required because every later query, including the client
            // certificate checks, reads them through xmovl without a null check.
            if (handshakeSettings == null)
                throw new System.ArgumentNullException("handshakeSettings");

            this.handshakeSettings = handshakeSettings;
        }

        /// <summary>
        /// Gets the handshake settings.
        /// </summary>
        /// <value>The handshake settings.</value>
        public zszws xmovl
        {
            get
            {
                // Each accessor calls fmozl first, so a disposed message cannot be read.
                this.fmozl();
                return this.handshakeSettings;
            }
        }

        /// <summary>
        /// Returns name of the message.
        /// </summary>
        /// <returns>The name of the message.</returns>
        public override string pmzww()
        {
            this.fmozl();
            return MessageName;
        }

        /// <summary>
        /// Always <c>true</c> for this message.
        /// </summary>
        public override bool yrmwd
        {
            get
            {
                this.fmozl();
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance may require client certificate.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [may require client certificate]; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool becsq()
        {
            this.fmozl();
            // When opbtk holds no parameters the fallback yields false, so a missing policy never
            // asks for a client certificate.
            return
                this.xmovl.opbtk.vgzup(
                    parameters =>
                    parameters.CertificatePolicy == Rebex.Net.TlsCertificatePolicy.AllowClientCertificate ||
                    parameters.CertificatePolicy == Rebex.Net.TlsCertificatePolicy.RequireClientCertificate,
                    () => false);
        }

        /// <summary>
        /// Gets a value indicating whether this instance requires client certificate.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [requires client certificate]; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool jtckj()
        {
            this.fmozl();
            // Only RequireClientCertificate counts here; AllowClientCertificate is accepted by
            // becsq but not by this check.
            return
                this.xmovl.opbtk.vgzup(
                    parameters => parameters.CertificatePolicy == Rebex.Net.TlsCertificatePolicy.RequireClientCertificate,
                    () => false);
        }

        /// <summary>
        /// Gets the length of the message body.
        /// </summary>
        /// <returns>The length of the message body in bytes.</returns>
        protected override int rbgor()
        {
            // The message is never written to the wire, so its body is empty.
            return 0;
        }

        /// <summary>
        /// Returns the handshake message type.
        /// </summary>
        /// <returns>The handshake message type.</returns>
        protected override hbord dfoae()
        {
            return hbord.zxumm;
        }

        /// <summary>
        /// Dispatches this message to the specified dispatcher.
        /// </summary>
        /// <param name="dispatcher">Dispatcher object.</param>
        /// <returns>The result of the dispatcher.</returns>
        protected override pkmnu<cahte> zdibl(xdgzd dispatcher)
        {
            return dispatcher.uandq(this);
        }

        /// <summary>
        /// Releases resources used by the message.
        /// </summary>
        /// <param name="disposing"><c>true</c> when called from <c>Dispose</c>.</param>
        protected override void czpuq(bool disposing)
        {
        }
    }
}
