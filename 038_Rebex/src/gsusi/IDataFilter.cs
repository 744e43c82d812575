namespace gsusi {
    /// <summary>
    /// A shared interface for data filters (encoders/decoders).
    /// <para>
    /// <b>Threading</b>
    /// </para>
    /// <para>
    /// Warning - the class is not designed to be thread-safe. You should always use 
    /// synchronization when using it in a multithreaded environment.
    /// </para>
    /// </summary>
    internal interface IDataFilter {
        int Mode { get; set; }
        /// <summary>
        /// offset and count select the part of buffer to work on, as in the usual .NET buffer
        /// methods.
        /// </summary>
        int Encode(byte[] buffer, int offset, int count);
        int Decode(byte[] buffer, int offset, int count);
        bool CanProcess(int value);
        void Close();
    }

}
