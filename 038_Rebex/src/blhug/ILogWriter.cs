namespace blhug {
	/// <summary>
	/// Exposes a log level and writes messages tagged with a level and a source; one overload also
	/// takes a data, offset and count byte range.
	/// </summary>
	internal interface ILogWriter {
		Rebex.LogLevel Level { get; }

		void Write(Rebex.LogLevel level, string source, string message);

		void Write(Rebex.LogLevel level, string source, string message, byte[] data, int offset, int count);
	}
}
