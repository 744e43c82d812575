namespace fhbfp {
    /// <summary>
    /// Plain state with no overrides; all of its handling comes from the base class under the
    /// qdjwr.zthpp tag it passes.
    /// </summary>
    internal class jqfhf : wlsfq {
        /// <summary>
        /// Creates a state with the specified <paramref name="handshakeConnectionStateFactory"/>,
        /// the specified <paramref name="handshakeSerializer"/> and the specified
        /// <paramref name="previousState"/>.
        /// </summary>
        /// <param name="handshakeConnectionStateFactory">
        /// State factory that is used to create the dependent state objects.
        /// </param>
        /// <param name="previousState">
        /// The previous state that the dependent state should be chained to.
        /// </param>
        /// <param name="handshakeSerializer">
        /// Serializer that is used to create <see title="handshake message"/>s.
        /// </param>
        public jqfhf(qcbiy handshakeConnectionStateFactory, wlsfq previousState, ivomw handshakeSerializer)
            : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, qdjwr.zthpp)
        { }
    }
}
