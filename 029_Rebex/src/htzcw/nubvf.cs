namespace htzcw
{
    /// <summary>
    /// Constants from the <a href="http://tools.ietf.org/html/rfc7540">RFC 7540</a> denoting the HTTP/2 errors.
    /// </summary>
    internal enum nubvf
    {
        /// <summary>
        /// NO_ERROR - Graceful shutdown.
        /// </summary>
        itmgu,
        /// <summary>
        /// PROTOCOL_ERROR - Protocol error detected.
        /// </summary>
        cikvo,
        /// <summary>
        /// INTERNAL_ERROR - Implementation fault.
        /// </summary>
        tbfsk,
        /// <summary>
        /// FLOW_CONTROL_ERROR - Flow-control limits exceeded.
        /// </summary>
        rwsvg,
        /// <summary>
        /// SETTINGS_TIMEOUT - Settings not acknowledged.
        /// </summary>
        qflyw,
        /// <summary>
        /// STREAM_CLOSED - Frame received for closed stream.
        /// </summary>
        uybgn,
        /// <summary>
        /// FRAME_SIZE_ERROR - Frame size incorrect.
        /// </summary>
        rgcud,

    };
}
