namespace snsrg
{
    /// <summary>
    /// Channel contract with an id, a name and an open flag, plus asynchronous reads, writes,
    /// flush, EOF and close.
    /// </summary>
    internal interface IDataChannel
    {
        bool IsOpen { get; }

        int Id { get; }

        isnhw<int> WriteAsync(byte[] buffer, int offset, int count);

        /// <summary>
        /// Reads take a streamId and writes do not; the ookce overloads of both also have forms
        /// that take an xupvm.
        /// </summary>
        isnhw<int> ReadAsync(int streamId, byte[] buffer, int offset, int count);

        isnhw<int> ReadAsync(int streamId, ookce<byte> buffer);

        isnhw<int> ReadAsync(int streamId, ookce<byte> buffer, xupvm cancellationToken);

        isnhw<int> WriteAsync(ookce<byte> data);

        isnhw<int> WriteAsync(ookce<byte> data, xupvm cancellationToken);

        sfpwa FlushAsync();

        /// <summary>
        /// The exit code is nullable, so a channel can be closed without one.
        /// </summary>
        sfpwa CloseAsync(int? exitCode);

        sfpwa SendEofAsync();

        string Name { get; }
    }
}
