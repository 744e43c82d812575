using Rebex;

// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Provides logging support.
	/// </summary>
	internal interface ILogSink
	{
		/// <summary>
		/// Level lets callers skip building messages that would not be written.
		/// </summary>
		LogLevel Level { get; }

		void Write(LogLevel level, string category, string message);

		/// <summary>
		/// Logs message text together with buffer[offset..offset+length].
		/// </summary>
		void WriteData(LogLevel level, string category, string message, byte[] buffer, int offset, int length);
	}
}
