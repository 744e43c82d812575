#if CLR_35 || TRIAL_FULL

namespace Rebex
{
	/// <summary>
	/// Provides mechanisms for routing log entries to custom destination.
	/// </summary>
	internal interface IFormatingLogWriter : ILogWriter
	{
		/// <summary>
		/// Writes a formatted message to a default area.
		/// </summary>
		void WriteFormat(LogLevel level, string format, params object[] args);

		/// <summary>
		/// Writes a formatted message to a specific area.
		/// </summary>
		void WriteFormat(LogLevel level, string area, string format, params object[] args);

		/// <summary>
		/// Writes a message to a default area.
		/// </summary>
		void Write(LogLevel level, string message);

		/// <summary>
		/// Writes a message to a specific area.
		/// </summary>
		void Write(LogLevel level, string area, string message);
		
		/// <summary>
		/// Writes a buffer to a default area.
		/// </summary>
		void Write(LogLevel level, string message, byte[] buffer, int offset, int length);

		/// <summary>
		/// Writes a buffer to a specific area.
		/// </summary>
		void Write(LogLevel level, string area, string message, byte[] buffer, int offset, int length);
	}

}

#endif
